using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using System.Web.UI;
using System.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region DoughnutChartAppearance
	/// <summary>
	/// A further appearance customization for pie charts where the pie is hollow in the center and has a fixed thickness which does not work with the PieChartAppearance -> PieThickness property.
	/// </summary>
	public class DoughnutChartAppearance : PieChartAppearance
	{
		/// <summary>
		/// Initializes a new <see cref="DoughnutChartAppearance"/> instance.
		/// </summary>
		public DoughnutChartAppearance () : base()
		{

		}

		/// <summary>
		/// Initializes a new <see cref="DoughnutChartAppearance"/> instance.
		/// </summary>
		/// <param name="component">The chart component.</param>
		public DoughnutChartAppearance(IChartComponent component) : base(component)
		{

		}

		/// <summary>
		/// Default 50, the inner circle as a percentage of the outer radius. For example, 50 gives
		/// an inner radius of half the outer radius and a ring thickness of half the radius.
		/// </summary>
		private int innerRadius = 50;
		/// <summary>
		/// The percentage of the radius where the inner circle breaks towards the outer thickness, a number such as 50 would leave the inner circle be half the size of the outer circle. Further, such a number would leave the thickness to be half the radius.
		/// </summary>
		[LocalizedDescription("SR_109")]
		[NotifyParentProperty(true)]
		public int InnerRadius
		{
			get
			{
				return this.innerRadius;
			}
			set
			{
				// Accepts 0 through 99. The inner circle therefore never reaches the outer edge,
				// so the ring always has some thickness.
				ValidatePropertyInt("InnerRadius", value, 0, 99);

				this.innerRadius = value;
				this.UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Indicates whether the InnerRadius property should be serialized.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeInnerRadius()
		{
			return this.innerRadius != 50;
		}

		/// <summary>
		/// Resets the InnerRadius property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetInnerRadius()
		{
			// Writes the field directly, so no validation or UpdateAll runs here.
			this.innerRadius = 50;
		}

		/// <summary>
		/// Indicates whether the properties of this instance have values assigned.
		/// </summary>
		/// <returns>True if serialization is required.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Boolean ShouldSerialize()
		{
			// The base check is evaluated first, and InnerRadius is only checked if the base
			// returns false.
			return base.ShouldSerialize() ||
				this.ShouldSerializeInnerRadius();
		}
	}
		#endregion // End DoughnutChartAppearance
}
