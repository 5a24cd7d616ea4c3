namespace Infragistics.UltraChart.Resources.Appearance
{
	#region Using directives

	using System;

	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;

	using System.ComponentModel;
	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Resources;
	using System.Drawing;

	#endregion //Using directives

	/// <summary>
	/// Base class responsible for defining the behaviors that an AxisLabelLayoutBehavior must implement.
	/// </summary>
	[TypeConverter( typeof( ChartCollectionObjectConverter ) )]
	public abstract class AxisLabelLayoutBehavior : IProvideChartComponent, ICloneable
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of AxisLabelLayoutBehavior.
		/// </summary>
		/// <param name="chartComponent"></param>
		public AxisLabelLayoutBehavior( IChartComponent chartComponent )
		{
			// The component may be null; Invalidate checks for that and skips the refresh.
			this._ChartComponent = chartComponent;
		}

		/// <summary>
		/// Creates a new instance of AxisLabelLayoutBehavior.
		/// </summary>
		public AxisLabelLayoutBehavior()
			: this( null )
		{
		}

		#endregion //Constructor	

		#region EnableRollback

		private bool _EnableRollback = true;

		/// <summary>
		/// This boolean indicates if the acting upon the collision or changes needs to be rolled back.
		/// </summary>
		[LocalizedDescription("SR_20062_7")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual bool EnableRollback
		{
			get
			{
				return this._EnableRollback;
			}
			set
			{
				this._EnableRollback = value;

				// Behavior setters invalidate only the layer-level cache, which is narrower than
				// the appearance's UpdateAll.
				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeEnableRollback()
		{
			return this.EnableRollback != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetEnableRollback()
		{
			this.EnableRollback = true;
		}

		#endregion //EnableRollback

		#region ChartComponent

		private IChartComponent _ChartComponent = null;

		/// <summary>
		/// Only available at design-time. This allows you to specify the component that this object will be associated with at design-time.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual IChartComponent ChartComponent
		{
			get
			{
				return this._ChartComponent;
			}
			set
			{
				this._ChartComponent = value;
			}
		}

		#endregion //ChartComponent	

		#region UseOnlyToPreventCollisions

		/// <summary>
		/// The default is true; the default pre and post behaviors turn it off in their
		/// constructors so that they always run.
		/// </summary>
		private bool _UseOnlyToPreventCollisions = true;

		/// <summary>
		/// Indicates if the behavior should only be used to prevent occurs that occur because of collisions.
		/// </summary>
		[LocalizedDescription("SR_20062_8")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public virtual bool UseOnlyToPreventCollisions
		{
			get
			{
				return this._UseOnlyToPreventCollisions;
			}
			set
			{
				this._UseOnlyToPreventCollisions = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeUseOnlyToPreventCollisions()
		{
			return this.UseOnlyToPreventCollisions != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetUseOnlyToPreventCollisions()
		{
			this.UseOnlyToPreventCollisions = true;
		}

		#endregion //UseOnlyToPreventCollisions	

		#region Enabled

		private bool _Enabled = true;

      /// <summary>
      /// Specifies whether the behavior is to be applied.
      /// </summary>
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[NotifyParentProperty( true )]
		[LocalizedDescription("SR_20062_9")]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[DefaultValue( true )]
		public virtual bool Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				this._Enabled = value;

				this.Invalidate( );
			}
		}

		/// <summary>
		/// Used by designers to determine whether to serialize this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeEnabled()
		{
			return this.Enabled != true;
		}

		/// <summary>
		/// Used by designers to reset the property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetEnabled()
		{
			this.Enabled = true;
		}

		#endregion //Enabled

		#region Utility Methods

		#region Invalidate

		/// <summary>
		/// Invalidates the item's parent collection.
		/// </summary>
		protected virtual void Invalidate()
		{
			if ( _ChartComponent != null )
			{
				// Nothing happens when there is no component, so behaviors built for the default
				// collection with a null component change silently.
				this._ChartComponent.Invalidate( CacheLevel.LayerLevelCache );
			}
		}

		#endregion //Invalidate

		#region GetAxisNumber

		/// <summary>
		/// Returns the axisnumber for the specified axislayer. Usually the axis number is retrieved from the axis layer's AxisNumber
		/// property, however if the the specified reference for the axis is null, the axis number constant Z2_Axis will be returned.
		/// </summary>
		/// <param name="axisLayer"></param>
		/// <returns></returns>
		protected virtual AxisNumber GetAxisNumber( Axis axisLayer )
		{
			if ( axisLayer == null )
			{
				// A null layer maps to Z2_Axis, so callers can pass the result of an "as Axis"
				// cast without checking it.
				return AxisNumber.Z2_Axis;
			}

			return axisLayer.AxisNumber;
		}

		#endregion //GetAxisNumber	
	
		#region GetIdealLabelSize

		/// <summary>
		/// Returns the ideal size of a label for the specified axis. The size is calculated based on the bounds and the # of
		/// labels.
		/// </summary>
		/// <param name="vertical"></param>
		/// <param name="axisLayer"></param>
		/// <param name="labels"></param>
		/// <param name="bounds"></param>
		/// <returns></returns>
		protected virtual Size GetIdealLabelSize( bool vertical, Axis axisLayer, AxisLabelInfoCollection labels, Rectangle bounds )
		{
			// An empty or null label set yields Size.Empty, which avoids the division by the label
			// count below.
			if ( labels == null || labels.Count == 0 )
			{
				return Size.Empty;
			}

			int labelCount;

			// For a set-label axis that is not showing series labels, the slot count comes from
			// the axis Maximum rather than from the labels themselves. Continuous data adds one
			// slot, so a Maximum of 4 gives 5 slots.
			if ( !labels.ForSeries && axisLayer is SetLabelAxis )
			{
				if ( ( (SetLabelAxis)axisLayer ).axisType == SetLabelAxisType.ContinuousData )
				{
					// A slot count of 0 here would make the division below fail or produce an
					// infinite height.
					labelCount = Convert.ToInt32( axisLayer.Maximum ) + 1;

				}
				else
				{
					labelCount = Convert.ToInt32( axisLayer.Maximum );
				}
			
			}
			else
			{
				labelCount = labels.Count;
			}

			if ( vertical )
			{
				// For a vertical layout the height is divided and rounded up; a 100 px height with
				// 3 labels gives slots of 34 px.
				Size returnSize = new Size( bounds.Width, (int)Math.Ceiling( (double)bounds.Height / (double)labelCount ) );

				return returnSize;
			}
			
			// For a horizontal layout the span comes from the axis end points and uses integer
			// division, which truncates: a span of 100 px over 3 labels gives 33 px. This path
			// dereferences axisLayer, so it needs a non-null Axis.
			Size returnSize1 = new Size( ( axisLayer.endPoint.X - axisLayer.startPoint.X ) / labelCount, bounds.Height );

			return returnSize1;
		}
	
		#endregion //GetIdealLabelSize	
	
		#region GetLabelBounds

		/// <summary>
		/// Returns a label bound based on the dimensions provided.
		/// </summary>
		/// <param name="pixelMid"></param>
		/// <param name="vertical"></param>
		/// <param name="labelAreaBounds"></param>
		/// <param name="idealWidth"></param>
		/// <param name="idealHeight"></param>
		/// <returns></returns>
		protected virtual Rectangle GetLabelBounds( int pixelMid, bool vertical, Rectangle labelAreaBounds, int idealWidth, int idealHeight )
		{
			int x;
			int y;
			int width;
			int height;

			if ( vertical )
			{
				x = labelAreaBounds.Left;
				// The label box is centred on the mapped pixel; an ideal height of 20 at pixelMid
				// 50 gives y = 40.
				y = pixelMid - ( idealHeight / 2 );
				width = labelAreaBounds.Width;
				height = idealHeight;	
			}
			else
			{
				// An odd width rounds toward the left: a width of 21 at pixelMid 50 gives x = 40.
				x = pixelMid - ( idealWidth / 2 );
				y = labelAreaBounds.Top;
				width = idealWidth;
				height = labelAreaBounds.Height;	
			}

			return new Rectangle( x, y, width, height );
		}
	
		#endregion //GetLabelBounds

		#endregion //Utility Methods	
	
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.OnClone( );
		}

		/// <summary>
		/// Abstract method responsible for creating a copy of the behavior.
		/// </summary>
		/// <returns></returns>
		protected abstract AxisLabelLayoutBehavior OnClone();

		#endregion //ICloneable Members

		#region Apply

		/// <summary>
		/// The method that determines what to do with the labels when there are collisions. This method 
		/// is called before the labels are drawn. A boolean is returned to indicate if the behavior handled everything
		/// and the labels will not collide.
		/// </summary>
		/// <param name="bounds">The area where the axis labels should be drawn.</param>
		/// <param name="axis">The axis which the labels represent.</param>
		/// <param name="axisApp">The axis extent that can utilized by the axis UI and layout classes.</param>
		/// <param name="labels">The all the labels that should be drawn for the axes.</param>
		/// <param name="boundsUsed">If the behavior was able to apply succeed, this rectangle can be used to specify the bounds the labels actually need. This should be passed back to be used during the second phase.</param>
		/// <returns>True if the labels will not collide.</returns>
		public virtual bool Apply(Rectangle bounds, IAdvanceAxis axis, AxisAppearance axisApp, AxisLabelInfoCollection labels, out Rectangle boundsUsed )
		{
			// Each label gets its slot along the axis (GetIdealLabelSize, GetLabelBounds); the
			// layout succeeds when no two labels then collide.
			Rectangle box = this.GetBoundingRectangle( bounds, axis );
			Axis axisLayer = axis as Axis;
			bool vertical = axisLayer != null && ( axisLayer.drawingStyle & Axis.DrawingStyle.HorizontalText ) > 0;
			Size ideal = this.GetIdealLabelSize( vertical, axisLayer, labels, box );
			for ( int i = 0; i < labels.Count; i++ )
			{
				if ( labels[i].TextPrimitive == null )
					continue;
				int mid = (int)Math.Round( axis.Map( labels[i].ValueToMap ) );
				labels[i].TextPrimitive.bounds = this.GetLabelBounds( mid, vertical, box, ideal.Width, ideal.Height );
			}
			boundsUsed = bounds;
			return !labels.FindCollisions();
		}
	
		#endregion //Apply	
   
		#region GetBoundingRectangle

		/// <summary>
		/// Returns a rectangle that can be used to determine where the axis bounds are located.
		/// </summary>
		/// <param name="bounds"></param>
		/// <param name="axis"></param>
		/// <returns></returns>
		protected virtual Rectangle GetBoundingRectangle( Rectangle bounds, IAdvanceAxis axis )
		{
			Axis axisLayer = axis as Axis;

			if ( axisLayer != null )
			{
				// The HorizontalText drawing flag marks an axis whose labels stack vertically,
				// such as a y axis with horizontal text.
				bool vertical = ( axisLayer.drawingStyle & Axis.DrawingStyle.HorizontalText ) > 0;

				if ( vertical )
				{
					// The box takes the axis's outer bound along the axis direction and the
					// caller's bounds across it.
					return new Rectangle( bounds.Left, axisLayer.OuterBound.Top, bounds.Width, axisLayer.OuterBound.Height );
				}

				return new Rectangle( axisLayer.OuterBound.Left, bounds.Top, axisLayer.OuterBound.Width, bounds.Height );
			}

			// If the axis is not an Axis layer, the caller's bounds are returned unchanged.
			return bounds;
		}

		#endregion //GetBoundingRectangle	
	}
}
