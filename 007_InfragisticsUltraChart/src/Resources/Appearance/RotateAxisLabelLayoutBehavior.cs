using System;
using System.ComponentModel;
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
	/// and provide the label rotation feature.
	/// </summary>
	public class RotateAxisLabelLayoutBehavior : AxisLabelLayoutBehavior
	{
		#region Member variables

		/// <summary>
		/// Default rotation in degrees; the DefaultValue attribute and ShouldSerializeRotationAngle
		/// both compare against this constant, so changing it changes what the designer persists.
		/// </summary>
		private const float ROTATION_ANGLE_DEFAULT = 45f;
		private float _RotationAngle = ROTATION_ANGLE_DEFAULT;

		#endregion Member variables

		#region Constructor

		/// <summary>
		/// Creates an instance of the RotateAxisLabelLayoutBehavior class.
		/// </summary>
		/// <param name="chartComponent">The IChartcomponent that it is attached too</param>
		public RotateAxisLabelLayoutBehavior( IChartComponent chartComponent ) : base( chartComponent )
		{}

		#endregion Constructor

		#region Constructor - Parameterless

		/// <summary>
		/// Creates an instance of the RotateAxisLabelLayoutBehavior class.
		/// </summary>
		public RotateAxisLabelLayoutBehavior( ) : this(null)
		{}

		#endregion Constructor - Parameterless

		#region Method - RotationAngle

		/// <summary>
		/// Gets or sets the number of degrees that the labels will be rotated if the RotateAxisLabelLayoutBehavior is used.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_20062_15")]
		[DefaultValue(ROTATION_ANGLE_DEFAULT)]
		[NotifyParentProperty(true)]
		public virtual float RotationAngle
		{
			get
			{
				return _RotationAngle;
			}
			set
			{
				_RotationAngle = value;
			}
		}

		/// <summary>
		/// This function returns true if the value of the property 'RotationAngle' differs from its default.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeRotationAngle() 
		{
			// Exact float comparison is enough here because the default is assigned from the same
			// constant, never computed.
			return !( this.RotationAngle == ROTATION_ANGLE_DEFAULT );
		}
		/// <summary>
		///  Resets the 'RotationAngle' property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public virtual void ResetRotationAngle()
		{
			this.RotationAngle = ROTATION_ANGLE_DEFAULT;
		}


		#endregion Method - RotationAngle

		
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
			// With no labels there is nothing to test, so the full bounds are reported as used and
			// the behavior counts as successful.
			if ( labels == null )
			{
				boundsUsed = bounds;
				return true;
			}

			bool bValid = true;

			
			// create an array that will contain a set of temporary labels
			RectangleF[] testBounds = new RectangleF[labels.Count];

			for ( int i=0; i<labels.Count; i++ )
			{
				// we need to test this theory with the follow logic:

				// * Rotate all the labels by the Rotation Amount
				// * Check to see if any two labels hit...
				// * Also check to see if any labels are out of bounds
				// * If they are, then do not return go, do not collect $200.

				if (labels[i].TextPrimitive != null)
				{
					// Bounds are captured before the style changes below, so the collision test at
					// the end works on the unrotated rectangles together with the rotation angle.
					testBounds[i] = labels[i].TextPrimitive.bounds;


					// use a copy of the label style
					labels[i].TextPrimitive.labelStyle = labels[i].TextPrimitive.labelStyle.Clone();

					// force the orientation to custom
					labels[i].TextPrimitive.labelStyle.Orientation = TextOrientation.Custom;

					// apply the rotation angle
					labels[i].TextPrimitive.labelStyle.RotationAngle = (int)this.RotationAngle;
					// Clipping is turned off so a rotated label is drawn whole; whether it fits is
					// judged by the bounds tests instead.
					labels[i].TextPrimitive.labelStyle.ClipText = false;

					// Every label must lie inside the label area; a single label outside makes the
					// whole behavior fail.
					bValid &= bounds.Contains(labels[i].TextPrimitive.GetActualBounds());

					// only check if the label is rotated
					if ( labels[i].TextPrimitive.labelStyle.Orientation == TextOrientation.Custom )
					{
						// The label rectangle rotated by the angle leaves a smaller upright box;
						// the unrotated string size must fit inside it in both dimensions or the
						// label would overflow.
						RectangleF innerBoundingBox = Geometry.InnerBoundingBox(labels[i].TextPrimitive.bounds, 
							labels[i].TextPrimitive.labelStyle.RotationAngle);

						Rectangle textBounds = labels[i].TextPrimitive.GetStringBounds();

						// make sure they are the same
						bValid &= innerBoundingBox.Height >= textBounds.Height;
						bValid &= innerBoundingBox.Width >= textBounds.Width;
					}
				}
			} // end loop

			// Rotated labels that overlap each other, or any overflowing text, also fail the
			// behavior even when each label fits the area on its own.
			bValid &= !Geometry.RectanglesCollide(this.RotationAngle, testBounds) && !labels.FindTextOverflow();

			// Rotation does not change the space taken, so the given bounds are always reported as
			// used.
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
			return "Rotate Behavior";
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
		public virtual RotateAxisLabelLayoutBehavior Clone()
		{
			// Only the shared flags and the angle are copied; the chart component reference is
			// passed to the new instance, not cloned.
			RotateAxisLabelLayoutBehavior retVal = new RotateAxisLabelLayoutBehavior( this.ChartComponent );

			retVal.Enabled = this.Enabled;
			retVal.EnableRollback = this.EnableRollback;
			retVal.UseOnlyToPreventCollisions = this.UseOnlyToPreventCollisions;

			retVal.RotationAngle = this.RotationAngle;

			return retVal;
		}

		#endregion Method - Clone
	}
}
