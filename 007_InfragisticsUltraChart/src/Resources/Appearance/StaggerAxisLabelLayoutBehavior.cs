using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Infragistics.Win;
using Infragistics.UltraChart.Core.Primitives;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;



namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Class that will implements the AxisLabelLayoutBehavior interface 
	/// and provide the label staggering feature.
	/// </summary>
	public class StaggerAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Overrides

		/// <summary>
		/// Returns a string that is the text description of the class.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return "Stagger Behavior";
		}

		#endregion Overrides

		#region Constructor

		/// <summary>
		/// Creates an instance of the StaggerAxisLabelLayoutBehavior class.
		/// </summary>
		/// <param name="chartComponent">The IChartcomponent that it is attached too</param>
		public StaggerAxisLabelLayoutBehavior( IChartComponent chartComponent ) : base( chartComponent ) { }
		#endregion Constructor

		#region Constructor - Parameterless

		/// <summary>
		/// Creates an instance of the StaggerAxisLabelLayoutBehavior class.
		/// </summary>
		public StaggerAxisLabelLayoutBehavior( ) : this(null) { }
		#endregion Constructor - Parameterless

		#region GetIdealLabelSize

		/// <summary>
		/// Internal helper function to determine the ideal size for a label, given a bounds and a set of labels.
		/// </summary>
		/// <remarks>
		/// This method will return the largest size that any label could be.
		/// </remarks>
		/// <param name="vertical">Flag indicating if the labels are stacked vertically, or displayed horizontally.</param>
		/// <param name="axisLayer">The Axis that needs the AxisLabelInfos adjusted.</param>
		/// <param name="labels">The AxisLabelInfoCollection that describes all of the labels that need to be drawn on this axis.</param>
		/// <param name="bounds">The bounding region for all of the labels</param>
		/// <returns>A Size that is the idealized size that a label should be.</returns>
		protected override Size GetIdealLabelSize( bool vertical, Axis axisLayer, AxisLabelInfoCollection labels, Rectangle bounds )
		{
			// Staggering places labels on two rows (or columns), so each label gets half the space
			// along one axis and double along the other.
			Size retVal = base.GetIdealLabelSize( vertical, axisLayer, labels, bounds );

			// if this is a vertical axis, then the labels are displayed horizontally
			if ( vertical )
				return new Size( retVal.Width / 2, retVal.Height * 2 );

			// else, the labels are displayed horizontally, so it is the opposite
			return new Size( retVal.Width * 2, retVal.Height / 2 );
		} 

		#endregion GetIdealLabelSize

		#region GetLabelBounds

		/// <summary>
		/// This function will return the bouding box for a label that is caluculated based on the ideal width and height passed into
		/// are funct and the labelAreaBounds passed in. This function is used to determine what the Rectangles bounds should be
		/// for each axis label.
		/// </summary>
		/// <param name="pixelMid">Where the label gets drawn from</param>
		/// <param name="vertical">Bool indicating whether or not this is a vertical axis.</param>
		/// <param name="labelAreaBounds">Region for all of the labels that need to be drawn</param>
		/// <param name="idealWidth">The maximum width of all the label in the label collection axis.</param>
		/// <param name="idealHeight">The maximum height of all the label in the label collection axis.</param>
		/// <returns>An Rectangle that describes the location where the given Label should be drawn.</returns>
		protected override Rectangle GetLabelBounds( int pixelMid, bool vertical, Rectangle labelAreaBounds, int idealWidth, int idealHeight )
		{

			// this overriden base function, will half the size of the ideal label.
			int left, top, width, height;
			if ( vertical )
			{
				// when this is vertical then we are stacking the labels..
				left = labelAreaBounds.Left;
				top = pixelMid - idealHeight / 2;
				// On a vertical axis the labels alternate between two columns, so a label may use
				// at most half the area width.
				width = System.Math.Min( idealWidth, labelAreaBounds.Width / 2 );
				height = idealHeight;

			}
			else
			{
				// when it is horizontal, then we are stacking the label containers
				left = pixelMid - idealWidth / 2;
				top = labelAreaBounds.Top;
				width = idealWidth;
				// On a horizontal axis the labels alternate between two rows, so a label may use
				// at most half the area height. Example: a 40 px tall area with an ideal height of
				// 30 gives 20.
				height = System.Math.Min( idealHeight, labelAreaBounds.Height / 2 );
			}
			
			return new Rectangle(left,top,width,height);
		}
		#endregion GetLabelBounds

		#region Method - Clone

		/// <summary>
		/// Returns a cloned reference to this AxisLabelLayoutBehavior object.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns a cloned reference of this object.
		/// </summary>
		public virtual StaggerAxisLabelLayoutBehavior Clone()
		{
			// This behavior has no settings of its own, so only the base flags are copied.
			StaggerAxisLabelLayoutBehavior retVal = new StaggerAxisLabelLayoutBehavior( this.ChartComponent );

			retVal.Enabled = this.Enabled;
			retVal.EnableRollback = this.EnableRollback;
			retVal.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			return retVal;
		}

		#endregion Method - Clone
	}
}
