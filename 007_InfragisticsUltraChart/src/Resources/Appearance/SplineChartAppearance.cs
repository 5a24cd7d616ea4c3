using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Details the appearance of series and related valid only to SPLINE CHARTS.
	/// </summary>
	public class SplineChartAppearance : LineChartAppearance
	{
		/// <summary>
		/// Default tension of 0.3, matched by ShouldSerializeSplineTension and ResetSplineTension.
		/// </summary>
		private float splineTension = 0.3f;

		/// <summary>
		/// Constructor.
		/// </summary>
		public SplineChartAppearance() {}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SplineChartAppearance(IChartComponent component) : base(component) { }

		/// <summary>
		/// Returns or sets the degree of spline tension, between 0 and 0.5. Note that a degree of 0.3 is the default value.
		/// </summary>
		[LocalizedDescription("SR_213")]
		[NotifyParentProperty(true)]
		public float SplineTension
		{
			get { return this.splineTension; }
			set
			{
				// Tension is limited to 0.0 to 0.5; anything outside that range is rejected before
				// assignment.
				this.ValidatePropertyDouble("SplineTension", value, 0.0d, 0.5d);
				this.splineTension = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Returns if the property value has been changed from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSplineTension()
		{
			return (this.splineTension != 0.3f);
		}

		/// <summary>
		/// Resets the property value to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSplineTension()
		{
			// Writes the field directly, so unlike the setter this reset skips validation and does
			// not redraw the chart.
			this.splineTension = 0.3f;
		}

		/// <summary>
		/// Returns true if a related property value has been modified from default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new bool ShouldSerialize()
		{
			// Declared with new rather than override, so a caller holding a base-class reference
			// gets the base result without the tension check.
			return (base.ShouldSerialize() || this.ShouldSerializeSplineTension());
		}
	}
}
