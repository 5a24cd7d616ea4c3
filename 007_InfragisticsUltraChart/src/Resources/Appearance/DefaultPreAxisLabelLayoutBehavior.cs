/*
 * Lays out axis labels before other behaviors run. Each label with text and a value gets a slot
 * centred on the pixel the axis maps its value to, trimmed to the axis outer bound. Its text
 * alignment is then set from the orientation angle. Apply returns true and hands back the incoming
 * bounds unchanged.
 */
namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives


	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;	

	using System.Drawing;

	#endregion //Using directives

	/// <summary>
	/// The default behavior that should presists at the start of the behaviors collection.
	/// </summary>
	internal class DefaultPreAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of DefaultPreAxisLabelLayoutBehavior.
		/// </summary>
		public DefaultPreAxisLabelLayoutBehavior()
			: this( null )
		{
		}

		/// <summary>
		/// Creates a new instance of DefaultPreAxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="chartComponent"></param>
		public DefaultPreAxisLabelLayoutBehavior( IChartComponent chartComponent )
			: base( chartComponent )
		{
			// Differs from the base default of true; Clone later overwrites it with the source's
			// value.
			this.UseOnlyToPreventCollisions = false;
		}
	
		#endregion //Constructor	

		#region Apply

		/// <summary>
		/// Initially positions the labels at the ideal positions along the axes.
		/// </summary>
		/// <param name="bounds"></param>
		/// <param name="axis"></param>
		/// <param name="axisApp"></param>
		/// <param name="labels"></param>
		/// <param name="boundsUsed"></param>
		/// <returns></returns>
        public override bool Apply(Rectangle bounds, IAdvanceAxis axis, AxisAppearance axisApp, AxisLabelInfoCollection labels, out Rectangle boundsUsed)
		{
            // An out parameter must be assigned before returning; the input bounds are passed
            // through as-is.
            boundsUsed = bounds;

			bool success = true;

			Axis axisLayer = axis as Axis;

			bool vertical = axisLayer != null && ( axisLayer.drawingStyle & Axis.DrawingStyle.HorizontalText ) > 0;
			
			AxisNumber number = this.GetAxisNumber( axisLayer );
			
			// Sized from the full bounds, not the outer bound. For example, a vertical axis with
			// height 100 and 3 labels gives slots of ceil(100/3) = 34 pixels. This call runs
			// before the null check because it returns Size.Empty for null or empty labels.
			Size idealLabelSize = this.GetIdealLabelSize( vertical, axisLayer, labels, bounds );

			if ( labels != null )
			{
				for ( int labelIndex = 0; labelIndex < labels.Count; labelIndex++ )
				{
					AxisLabelInfo labelInfo = labels[ labelIndex ];

					// Labels missing either part are skipped, so their bounds and style are left
					// as they were.
					if ( labelInfo.TextPrimitive != null && labelInfo.ValueToMap != null )
					{
						// The cast truncates toward zero, so 10.7 maps to 10.
						int pixelMid = (int)axis.Map( labelInfo.ValueToMap );

						Rectangle outerBound = this.GetBoundingRectangle( bounds, axis );

						// On a horizontal axis with pixelMid 50 and ideal width 34, the slot gets
						// x = 50 - 17 = 33 and width 34, and spans the full height of bounds.
						labelInfo.TextPrimitive.bounds = GetLabelBounds( pixelMid, vertical, bounds, idealLabelSize.Width, idealLabelSize.Height );
						
						// Whichever branch runs, the slot is intersected with the outer bound from
						// GetBoundingRectangle.
						if ( labelIndex == 0 ||
							 labelIndex == labels.Count - 1 )
						{
							labelInfo.TextPrimitive.bounds.Intersect( outerBound );

						}
						else
						{
							labelInfo.TextPrimitive.bounds.Intersect( outerBound );
						}


						int anchorAngle;
						switch ( labelInfo.TextPrimitive.labelStyle.Orientation )
						{
							case TextOrientation.VerticalLeftFacing:
								anchorAngle = 90;
								break;

							case TextOrientation.VerticalRightFacing:
								anchorAngle = -90;
								break;

							case TextOrientation.Horizontal:
								anchorAngle = 0;
								break;

							// Any other orientation takes its angle from RotationAngle.
							default:

								anchorAngle = labelInfo.TextPrimitive.labelStyle.RotationAngle;
								break;
						}

                        // The alignment edits below go to this clone, not to the style object the
                        // label held before.
                        labelInfo.TextPrimitive.labelStyle = labelInfo.TextPrimitive.labelStyle.Clone();

						// The C# remainder keeps the sign, so 450 becomes 90 and -270 stays -270.
						// An angle such as 45 matches no case and keeps the cloned alignment.
						switch ( anchorAngle % 360 )
						{
							case 0:

                                
								// Unrotated text on a vertical axis keeps its existing alignment.
								if ( vertical )
								{
                                    
									continue;
								}

								labelInfo.TextPrimitive.labelStyle.HorizontalAlign = StringAlignment.Center;
								labelInfo.TextPrimitive.labelStyle.VerticalAlign = StringAlignment.Near;
                                
								continue;

							case 90:
							
							case -270:
								
								// On a vertical axis, text turned 90 degrees is centred and pushed
								// to the far edge. Otherwise it is centred vertically and placed
								// at the far horizontal edge.
								if ( vertical )
								{
									labelInfo.TextPrimitive.labelStyle.HorizontalAlign = StringAlignment.Center;
									labelInfo.TextPrimitive.labelStyle.VerticalAlign = StringAlignment.Far;
								
								}
								else
								{
                                    labelInfo.TextPrimitive.labelStyle.VerticalAlign = StringAlignment.Center;
                                    
                                    labelInfo.TextPrimitive.labelStyle.HorizontalAlign = StringAlignment.Far;
								}		
								
								continue;

							case -90:
							case 270:

								if ( vertical )
								{
									labelInfo.TextPrimitive.labelStyle.HorizontalAlign = StringAlignment.Center;
									labelInfo.TextPrimitive.labelStyle.VerticalAlign  = StringAlignment.Near;
								}
								else
								{
									labelInfo.TextPrimitive.labelStyle.VerticalAlign = StringAlignment.Center;
									labelInfo.TextPrimitive.labelStyle.HorizontalAlign = StringAlignment.Near;
								}
                                
								continue;
						}
					}
				}
			}

			return success;
		}
	
		#endregion //Apply
	
		#region OnClone

		/// <summary>
		/// Returns a copy of this DefaultPreAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		protected override AxisLabelLayoutBehavior OnClone()
		{
			return this.Clone();
		}

		#endregion //OnClone

		#region Clone

		/// <summary>
		/// Returns a copy of this DefaultPreAxisLabelLayoutBehavior.
		/// </summary>
		/// <returns></returns>
		public virtual DefaultPreAxisLabelLayoutBehavior Clone()
		{
			// Constructing from the source's component and then copying the three base flags
			// reproduces the source's settings.
			DefaultPreAxisLabelLayoutBehavior newBehavior = new DefaultPreAxisLabelLayoutBehavior( this.ChartComponent );

			newBehavior.Enabled = this.Enabled;

			newBehavior.EnableRollback = this.EnableRollback;

			newBehavior.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			return newBehavior;
		}

		#endregion //Clone

		
	
	}
}
