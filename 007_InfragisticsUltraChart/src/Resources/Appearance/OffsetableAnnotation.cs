using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// OffsetableAnnotation provides a means to specify an offset point in which to display some other object.
	/// </summary>
	public abstract class OffsetableAnnotation : Annotation
	{
		#region Private Members

		/// <summary>
		/// Automatic is the default; ShouldSerializeOffsetMode keeps this value out of serialised
		/// output.
		/// </summary>
		private LocationOffsetMode _offsetMode = LocationOffsetMode.Automatic;
		private Location _offset;

		#endregion //Private Members
		
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the 'OffsetableAnnotation' class.
		/// </summary>
		protected OffsetableAnnotation( )
		{
			// instantiate the offset
			// 
			Offset = new Location( );
		}

		#endregion //Constructor

		#region Public Methods

		#region RenderAnnotation

		/// <summary>
		/// Renders this object.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="parent">The parent <see cref="Primitive"/>.</param>
		/// <param name="offsetParent">An offset <see cref="Primitive"/>.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Primitive parent, Primitive offsetParent );

		/// <summary>
		/// Renders this object.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="parent">The parent <see cref="Primitive"/>.</param>
		/// <param name="offsetPoint">The offset <see cref="System.Drawing.Point"/>.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Primitive parent, Point offsetPoint );

		/// <summary>
		/// Renders this object.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> at which to render the annotation.</param>
		/// <param name="offsetParent">An offset <see cref="Primitive"/>.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Point renderPoint, Primitive offsetParent );
		
		/// <summary>
		/// Renders this object.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> at which to render the annotation.</param>
		/// <param name="offsetPoint">The offset <see cref="System.Drawing.Point"/>.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Point renderPoint, Point offsetPoint );

		#endregion //RenderAnnotation

		#endregion //Public Methods

		#region Public Properties

		#region Offset

		/// <summary>
		/// By default, any annotation is rendered at that data point a given annotation is attached to.
		/// However, in some cases, you may not want to see the annotation directly at a given data point, 
		/// in which case the annotation can should be offset by specifying this Offset property.
		/// </summary>
		[BrowsableForOffsetMode( LocationOffsetMode.Manual )]
		[NotifyParentProperty( true )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("SR_328")]
		public Location Offset
		{
			// Created in the constructor; ShouldSerializeOffset and SetComponent throw if this is
			// set to null.
			get { return _offset; }
			set 
			{ 
				// Reset the value.
				_offset = value; 

				// Make sure to set the component back to here.
				if ( value != null )
					value.SetComponent( this.Component );

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Serializes this object's property. Called by the property browser to determine whether the property should be persisted.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeOffset( )
		{
			// The Offset is persisted only when the Location reports non-default content.
			return this.Offset.ShouldSerialize( );
		}

		/// <summary>
		/// Resets this object's property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetOffset( )
		{
			// Assigning through the property re-owns the new Location and invalidates the chart.
			Offset = new Location( );
		}
		#endregion //Offset

		#region OffsetMode

		/// <summary>
		/// Determines how the location offset property is computed. 
		/// If <see cref="LocationOffsetMode">set to 'Manual',</see> then it uses the Location 
		/// property ('absolute') end point to refer to an x point and a y range (0-255) 
		/// to refer to the axis y range (a smaller range means a smaller offset from bottom-most or 
		/// right-most value of that axis) along the y-Axis. 
		/// If <see cref="LocationOffsetMode">set to 'Automatic',</see> then the BoxAnnotation end point will be moved to an x and y location will 
		/// be placed as close as possible to where that Offset property indicates along the axis' primary direction.
		/// Thus, a y range of 0 means bottom most and a y range of 255 means top most along the y-Axis.
		/// </summary>
		[DefaultValue(LocationOffsetMode.Automatic)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[PersistenceMode( PersistenceMode.Attribute )]
		[LocalizedDescription("SR_329")]
		public LocationOffsetMode OffsetMode
		{
			get
			{
				return this._offsetMode;
			}
			set
			{
				this._offsetMode = value;

				// Make sure to refresh the chart.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Serializes this object's property. Called by the property browser to determine whether the property should be persisted.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeOffsetMode( )
		{
			// Must agree with the DefaultValue attribute and ResetOffsetMode, so that Automatic is
			// never written out.
			return (OffsetMode != LocationOffsetMode.Automatic);
		}

		/// <summary>
		/// Resets this object's property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetOffsetMode( )
		{
			OffsetMode = LocationOffsetMode.Automatic;
		}
		#endregion //OffsetMode
		
		#endregion //Public Properties
		
		#region Protected Members
		
		#region SetComponent

		/// <summary>
		/// Used internally to set the <see cref="UltraChart"/> on this object.
		/// </summary>
		/// <param name="chartComponent">The <see cref="UltraChart"/> that owns this object.</param>
		protected override  internal void SetComponent(IChartComponent chartComponent)
		{
			// Set the value.
			base.SetComponent( chartComponent );

			// Propogate the ownership (if needed.)
			//
			Offset.SetComponent( chartComponent );
		}
		#endregion //SetComponent
		
		#endregion //Protected Members
	}
}
