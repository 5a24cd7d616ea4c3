using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Details the appearance of series related to CHARTS that have the StackPlot or PercentStackPlot property set to True.
	/// </summary>
	public class StackAppearance : ChartTypeAppearance
	{
		/// <summary>
		/// Normal is the default that ShouldSerializeStackStyle and ResetStackStyle compare
		/// against.
		/// </summary>
		private StackStyle stackStyle = StackStyle.Normal;

		/// <summary>
		/// Constructor.
		/// </summary>
		public StackAppearance() {}

		/// <summary>
		/// Constructor.
		/// </summary>
		public StackAppearance(IChartComponent component) : base(component) {}

		/// <summary>
		/// Returns or sets how stacked data plots are layered on the chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public StackStyle StackStyle
		{
			get { return this.stackStyle; }
			set
			{
				// Every StackStyle value is accepted; there is no range check as there is for the
				// numeric settings.
				this.stackStyle = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStackStyle()
		{
            return (this.stackStyle != StackStyle.Normal);
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStackStyle()
		{
			// Writes the field directly, so a reset does not redraw the chart the way the setter
			// does.
			this.stackStyle = StackStyle.Normal;
		}
		/// <summary>
		/// Indicates if should serialize the property values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			return this.ShouldSerializeStackStyle();
		}
	}
}
