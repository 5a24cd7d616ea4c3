using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// IAnnotation provides an interface for rendering annotations.
	/// </summary>
	[TypeConverter( typeof( Infragistics.UltraChart.Resources.Editor.ChartCollectionObjectConverter ) )]
	public abstract class Annotation : IAnnotation, ICloneable
	{
		#region Private Members

		private IChartComponent _component;
		private bool _Visible = true;
		private Location _location;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the 'Annotation' class.
		/// </summary>
		protected Annotation( )
		{
			// instantiate the location
			// 
			this.Location = new Location( );
		}

		#endregion //Constructor

		#region IAnnotation Members

		#region RenderAnnotation

		/// <summary>
		/// Renders the Annotation.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="parent">The parent primitive.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Primitive parent );

		/// <summary>
		/// Renders the Annotation.
		/// </summary>
		/// <param name="scene">The SceneGraph.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> at which to render the annotation.</param>
		public abstract void RenderAnnotation( SceneGraph scene, Point renderPoint );

		#endregion //RenderAnnotation

		#region GetRenderPointFromParent

		/// <summary>
		/// Returns the <see cref="System.Drawing.Point"/> at which the specified <see cref="Primitive"/> should be rendered.
		/// </summary>
		/// <param name="parent">The <see cref="Primitive"/> containing the point array.</param>
		/// <returns>A <see cref="System.Drawing.Point"/>.</returns>
		public static Point GetRenderPointFromParent( Primitive parent )
		{
			// Stays (-1, -1) for a null parent or any primitive type not matched below, so callers
			// get an off-chart point rather than an exception.
			int x = -1;
			int y = -1;

			// The first matching type wins, so a primitive that derives from two of these types is
			// anchored by the earlier branch.
			if ( parent is Box )
			{
				Box box = (Box)parent;
				// Integer centre of the box; for rect (10, 20, 31, 9) this gives x = 10 + 15 = 25
				// and y = 20 + 4 = 24.
				x = box.rect.Left + box.rect.Width / 2;
				y = box.rect.Top + box.rect.Height / 2;
			}
			else if ( parent is Ellipse )
			{
				Ellipse ellipse = (Ellipse)parent;
				// p2 is halved and added to p1, so the result is p1 plus half of p2; with p1 (10,
				// 10) and p2 (40, 20) this gives (30, 20).
				x = ellipse.p1.X + ( ellipse.p2.X / 2 );
				y = ellipse.p1.Y + ( ellipse.p2.Y / 2 );
			}
			else if ( parent is DataPoint )
			{
				DataPoint dataPoint = (DataPoint)parent;
				x = dataPoint.point.X;
				y = dataPoint.point.Y;
			}
			else if ( parent is Polyline )
			{
				Polyline polyLine = (Polyline)parent;

				if ( polyLine.points != null && polyLine.points.Length > 0 )
				{
					// A polyline is anchored on its first point; the coordinates are truncated
					// toward zero by the int cast.
					x = (int)polyLine.points[ 0 ].point.X;
					y = (int)polyLine.points[ 0 ].point.Y;
				}
			}
			else if ( parent is Polygon )
			{
				Polygon polygon = (Polygon)parent;

				// A null or empty point array leaves the anchor at (-1, -1).
				if ( polygon.Points != null && polygon.Points.Length > 0 )
				{
					// Seeded with the opposite extremes so the first point always replaces all
					// four bounds.
					int minX = Int32.MaxValue;
					int maxX = Int32.MinValue;
					int minY = Int32.MaxValue;
					int maxY = Int32.MinValue;
					foreach ( Point point in polygon.Points )
					{
						minX = Math.Min( minX, point.X );
						maxX = Math.Max( maxX, point.X );
						minY = Math.Min( minY, point.Y );
						maxY = Math.Max( maxY, point.Y );
					}

					// Centre of the bounding box, not the centroid; for points (0,0), (10,0) and
					// (0,20) this gives (5, 10).
					x = ( minX + maxX ) / 2;
					y = ( minY + maxY ) / 2;
				}
			}
			else if ( parent is Wedge )
			{
				Wedge wedge = (Wedge)parent;
				// Anchors halfway out along the middle of the sweep; start 30 and sweep 60 aim at
				// 60 degrees, and the angle is truncated to whole degrees before conversion.
				Point retPoint = Geometry.AngularToCartesian( wedge.Center, wedge.Radius / 2, Geometry.DegreeToRadian( (int)( wedge.startAngle + wedge.angleSweep / 2f ) ) );
				x = retPoint.X;
				y = retPoint.Y;
			}
			else if ( parent is Line )
			{
				Line line = (Line)parent;
				Point midPoint = line.MidPoint;
				x = midPoint.X;
				y = midPoint.Y;
			}

			return new Point( x, y );
		}

		#endregion //GetRenderPointFromParent

		/// <summary>
		/// Forces a refidraw of the resource if the <see cref="Component"/> is valid.
		/// </summary>
		public virtual void Invalidate( )
		{
			// If it has a chart set the IsDirty flag.
			//
			if ( this.Component != null )
				this.Component.Invalidate( CacheLevel.LayerLevelCache );
		}

		#endregion //IAnnotation Members
	
		#region Public Properties

		#region Component

		/// <summary>
		/// Returns or sets the <see cref="IChartComponent"/> to which the resource to which the resource belongs.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual IChartComponent Component
		{
			get
			{
				return _component;
			}
			set
			{
				_component = value;
			}
		}

		#endregion //Component

		#region Visible

		/// <summary>
		/// /// Determines whether a href, or a map area is generated. The default value is true.
		/// </summary>
		[LocalizedDescription("SR_20062_2")]
		[NotifyParentProperty( true )]
		[DefaultValue( true )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[PersistenceMode( PersistenceMode.Attribute )]
		public virtual bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{				
				// The field is stored before Invalidate so the redraw reads the new value; without
				// a Component the change is kept but nothing redraws.
				_Visible = value;

				// Make sure to refresh the chart.
				this.Invalidate( );
			}
		}

		#endregion //Visible

		#region Location

		/// <summary>
		/// Refers to the annotation <see cref="Location"/> coordinates.
		/// </summary>
		/// <remarks>
		/// <para class="body">The x,y pair in this property mimics an <b>absolute</b> x-y pair in the x and y Axis coordinates. 
		/// In case of the DateTime x-Axis, the x axis supplies the appropriate numeric serial date number.
		/// <see cref="Location"/>.
		/// </para>
		/// </remarks>
		[LocalizedDescription("SR_295")]
		[NotifyParentProperty(true)]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content ) ]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public virtual Location Location
		{
			// The constructor assigns a new Location, so this is never null unless a caller sets
			// null, which ShouldSerializeLocation and SetComponent do not guard against.
			get { return _location; }
			set { 

				// Reset the value.
				_location = value;

				// Make sure to set the component back to here.
				if ( value != null )
					value.SetComponent( this.Component );

				// Make sure to refresh the chart.
				this.Invalidate( );
			}
		}

		/// <summary>
		/// Serializes this object's property. Called by the property browser to determine whether the property should be persisted.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLocation( )
		{
			// Throws if Location has been set to null.
			return this.Location.ShouldSerialize( );
		}

		/// <summary>
		/// Resets this object's property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetLocation( )
		{
			this.Location = new Location( );
		}

		#endregion //Location

		#endregion //Public Properties

		#region Protected

		/// <summary>
		/// Used internally to set the <see cref="UltraChart"/> on this object.
		/// </summary>
		/// <param name="chartComponent">The <see cref="UltraChart"/> that owns this object.</param>
		protected internal virtual void SetComponent( IChartComponent chartComponent )
		{
			// The owner is set on this object first so that property setters invoked later see it.
			this.Component = chartComponent;

			// Propogate the ownership (if needed.)
			//
			this.Location.SetComponent( chartComponent );
		}
		#endregion //Protected

		#region ICloneable Members

		object ICloneable.Clone( )
		{
			return this.Clone( );
		}

		#endregion //ICloneable Members

		#region ToString
		/// <summary>
		/// Returns the string representation of the annotation.
		/// </summary>
		/// <returns>A string representing this annotation.</returns>
		public override string ToString()
		{
			return this.GetType( ).Name;
		}
		#endregion //ToString

		#region AddRotatedPrimitives

		/// <summary>
		/// Adds a primitive to the scene and rotates it.
		/// </summary>
		/// <param name="rotationAngle">The degrees by which to rotate the primitive.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> around which to rotate the primitive.</param>
		/// <param name="primitive">The <see cref="Primitive"/> to add to the <see cref="SceneGraph"/>.</param>
		/// <param name="scene">The <see cref="SceneGraph"/> to which to add the primitive.</param>
		protected void AddRotatedPrimitive( int rotationAngle, Point renderPoint, Primitive primitive, SceneGraph scene )
		{
			// The rotation is applied around renderPoint, so the primitive turns in place about
			// the anchor.
			scene.AddRotatedPrimitive( rotationAngle, renderPoint, primitive );
		}
		
		
		/// <summary>
		/// Adds primitives to the scene and rotates them.
		/// </summary>
		/// <param name="rotationAngle">The degrees by which to rotate the primitives.</param>
		/// <param name="renderPoint">The <see cref="System.Drawing.Point"/> around which to rotate the primitives.</param>
		/// <param name="primitives">An array of <see cref="Primitive"/> objects to add to the <see cref="SceneGraph"/>.</param>
		/// <param name="scene">The <see cref="SceneGraph"/> to which to add the primitives.</param>
		protected void AddRotatedPrimitives( int rotationAngle, Point renderPoint, Primitive[] primitives, SceneGraph scene )
		{
			scene.AddRotatedPrimitives( rotationAngle, renderPoint, primitives );
		}

		#endregion //AddRotatedPrimitives

		#region Clone

		/// <summary>
		/// Performs a deep copy of this object and returns that copy.
		/// </summary>
		/// <returns>A new Annotation that has the identical value and property state as this one but is a different instance.</returns>
		public abstract Annotation Clone( );

		#endregion //Clone
	}
}
