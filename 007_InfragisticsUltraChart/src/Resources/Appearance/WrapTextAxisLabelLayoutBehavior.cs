using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Infragistics.Win;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Util;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Class that will implements the AxisLabelLayoutBehavior interface 
	/// and provide the text wrapping feature.
	/// </summary>
	public class WrapTextAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Constructor

		/// <summary>
		/// Creates an instance of the WrapTextAxisLabelLayoutBehavior class.
		/// </summary>
		/// <param name="chartComponent">The IChartcomponent that it is attached too</param>
		public WrapTextAxisLabelLayoutBehavior( IChartComponent chartComponent ) : base( chartComponent ) { }

		/// <summary>
		/// Creates an instance of the WrapTextAxisLabelLayoutBehavior class.
		/// </summary>
		public WrapTextAxisLabelLayoutBehavior( ) : this(null) { }
		#endregion Constructor

		#region Method - Apply

		/// <summary>
		/// This method is called to have the behavior run its logic. The behavior should encapsulate all of the logic
		/// to modify the AxisLabelInfo and Axis objects passed into this function if it needs to in order to be successful.
		/// </summary>
		/// <param name="bounds">The bounding region for all of the labels</param>
		/// <param name="axis">The Axis that needs the AxisLabelInfos adjusted.</param>
		/// <param name="axisApp">The AxisAppearance</param>
		/// <param name="labels">The AxisLabelInfoCollection that describes all of the labels that need to be drawn on this axis.</param>
		/// <param name="boundsUsed">
		/// This rectangle should describe the bounds that are actually utilized by the labels. 
		/// This will be used to allow the chart allocate the extra Bounds.
		/// </param>
		/// <Returns> Boolean indicating whether the bahvior has successfully
		/// performed it's task.</Returns>
		public override bool Apply( Rectangle bounds, IAdvanceAxis axis, AxisAppearance axisApp, AxisLabelInfoCollection labels, out Rectangle boundsUsed )
		{
			bool bValid = true;

			// Labels are tested against the bounding rectangle derived for this axis rather than
			// the raw bounds passed in.
			Rectangle newBounds = GetBoundingRectangle( bounds, axis );
			
			// Unlike the rotate behavior, a null label collection is not checked here.
			for ( int i=0; i<labels.Count; i++ )
			{
				if (labels[i].TextPrimitive != null)
				{
					// The style is cloned before it is changed so wrapping does not alter a style
					// shared with other labels.
					labels[i].TextPrimitive.labelStyle = labels[i].TextPrimitive.labelStyle.Clone();

					labels[i].TextPrimitive.labelStyle.WrapText = true;
					// Wrapping and clipping together keep text inside its box;
					// TextFitsInsideBounds then reports whether the wrapped text still fits
					// without being cut off.
					labels[i].TextPrimitive.labelStyle.ClipText = true;

					bValid &= newBounds.Contains(labels[i].TextPrimitive.GetActualBounds()) && labels[i].TextPrimitive.TextFitsInsideBounds();
				}
			} // end loop

			// Wrapped labels that collide with each other make the whole behavior fail even when
			// each label fits on its own.
			bValid &= !labels.FindCollisions();

			// The given bounds are always reported as used, not the derived rectangle.
			boundsUsed = bounds;
			return bValid;
		}
		#endregion Method - Apply

		#region Overrides

		/// <summary>
		/// Returns a string that is the text description of the class.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "WrapText Behavior";
		}

		/// <summary>
		/// Returns a cloned reference to this AxisLabelLayoutBehavior object.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			return this.Clone();
		}

		#endregion Overrides

		#region Method - Clone

		/// <summary>
		/// Returns a cloned reference of this object.
		/// </summary>
		public virtual WrapTextAxisLabelLayoutBehavior Clone()
		{
			WrapTextAxisLabelLayoutBehavior retVal = new WrapTextAxisLabelLayoutBehavior( this.ChartComponent );

			retVal.Enabled = this.Enabled;
			retVal.EnableRollback = this.EnableRollback;
			retVal.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			return retVal;
		}

		#endregion Method - Clone
	}
}
