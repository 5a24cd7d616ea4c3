using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;


using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;

using Infragistics.UltraChart.Data;

using Infragistics.UltraChart.Data.Series;

using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

using Infragistics.UltraChart.Render;

using Infragistics.Win.UltraWinChart.WinChartHelper;
using Infragistics.Win.UltraWinChart.WinChartHelper.Shared;

namespace Infragistics.Win.UltraWinChart
{
	#region ReverseHitTest Class
	public class ReverseHitTest 
	{
		private System.Drawing.Point[] _Hull;
		private Infragistics.UltraChart.Core.Primitives.Primitive _Primitive;
		private System.Drawing.Point _Center;
		private System.Drawing.Point _ExclusivePoint;
		
		public ReverseHitTest(System.Drawing.Point[] hull, Infragistics.UltraChart.Core.Primitives.Primitive p)
		{
			this.Primitive = p;
			this.Hull = hull;
		}
		
		/// <summary>
		/// Returns an array of points that form the underlying primitive
		/// </summary>
		public System.Drawing.Point[] Hull
		{
			get
			{
				return _Hull;
			}
			set
			{
				// Center is accumulated into its current value and never reset, so setting Hull a
				// second time adds the new sum onto the old centre.
				this._Hull = value;
				if ( this._Hull != null )
				{
					foreach (System.Drawing.Point p in this._Hull)
					{
						this._Center.X += p.X;
						this._Center.Y += p.Y;
					}
					// Integer division truncates toward zero. Example: hull (0,0), (3,0), (3,3)
					// gives Center (2, 1). An empty non-null array throws DivideByZeroException
					// here.
					this._Center.X /= this._Hull.Length;
					this._Center.Y /= this._Hull.Length;
				}
			}
		}

		/// <summary>
		/// Returns the primitive that matched the reverse selection request
		/// </summary>
		public Infragistics.UltraChart.Core.Primitives.Primitive Primitive
		{
			get
			{
				return _Primitive;
			}
			set
			{
				this._Primitive = value;
			}
		}

		/// <summary>
		/// This could have been passed to us, but it's really just the average of the 
		/// points in the Hull
		/// </summary>
		public System.Drawing.Point Center
		{
			get
			{
				return _Center;
			}
			set
			{
				_Center = value;
			}
		}

		/// <summary>
		/// Returns the point used as a reverse hit test to identify a chart item.  Since the
		/// center could lay on top of other primitives, some additional analysis is made
		/// to identify a point guaranteed to test true within the Active Chart Area
		/// </summary>
		public System.Drawing.Point ExclusivePoint
		{
			get
			{
				return this._ExclusivePoint;
			}
			set
			{
				this._ExclusivePoint = value;
			}
		}
	}
	#endregion ReverseHitTest Class


	#region UltraChart
	public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, ISupportInitialize, ISupportPresetSerialization, IUltraLicensedComponent
	{
		#region Properties

		/// <summary>
		/// Returns /Sets the ParetoChartAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the ParetoChartAppearance, which gives you access to the methods and
		/// properties, such as the LineAppearance, used for customizing the ParetoChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="ParetoChartAppearance"/>
		[LocalizedDescription("Win_SR_54")]
		[LocalizedCategory("Win_SR_1")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public ParetoChartAppearance ParetoChart
		{
			get
			{
				// Each chart type keeps its appearance in a fixed slot of chartTypeAppearance.
				// This getter and setter must use the same index, here 29.
				return (ParetoChartAppearance)this.chartTypeAppearance[29];
			}
			set
			{
				// Assigning null installs a new default appearance, so the getter never returns
				// null after a set.
				if ( value == null )
				{
					value = new ParetoChartAppearance(this);
				}

				this.chartTypeAppearance[29] = value;
				// The appearance is re-bound to this chart so a value created for another chart
				// reports its changes here.
				this.chartTypeAppearance[29].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public bool ShouldSerializeParetoChart()
		{
			// Used by the designer's serializer; the appearance itself decides whether it differs
			// from its defaults.
			return this.ParetoChart.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public void ResetParetoChart()
		{
			this.ParetoChart.Reset();
		}
		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Given a primitive, attempt to locate the row and column, then translate it to a chart coordinate.
		/// </summary>
		/// <param name="primitive">The primitive to perform a reverse hit test on.</param>
		/// <returns>A ReverseHitTest object</returns>
		public ReverseHitTest HitTest( Primitive primitive )
		{
			// Passes the primitive's own row, column and value, so the match is made against the
			// same item.
			return this.HitTest( primitive.Row, primitive.Column, primitive, primitive.Value );
		}

		[Browsable(false)]
		public ReverseHitTest HitTest( int row1, int column1 ) 
		{
			return this.HitTest( row1, column1, null, null );
		}

		public ReverseHitTest HitTest( int row1, int column1, object val ) 
		{
			return this.HitTest( row1, column1, null, val );
		}

		public ReverseHitTest HitTest( int row1, int column1, Primitive prim )
		{
			// Throws NullReferenceException if prim is null, because prim.Value is read before the
			// call.
			return this.HitTest( row1, column1, prim, prim.Value );
		}

		public ReverseHitTest HitTest( int row1, int column1, Type primitiveType )
		{
			return this.HitTest( row1, column1, null, null, primitiveType );
		}

		#region Private Methods

		private ReverseHitTest HitTest( int row1, int column1, Primitive prim, object val )
		{
			return this.HitTest( row1, column1, prim, val, typeof(Primitive) );
		}
		#endregion Private Methods

		private void ResolveExclusivePoint(ReverseHitTest hit)
		{
			// Composite charts recompute the clip bounds for this primitive's layer first; the
			// clamp below reads those bounds, so this call must come before it.
			if ( this.ChartType == ChartType.Composite )
				this.adornmentLayer.RefreshClipBoundsForCompositeChart(hit.Primitive);

			hit.ExclusivePoint = hit.Center;
			// ExclusivePoint starts at Center; every later step only replaces it when a probe
			// resolves to hit.Primitive, so a failed search leaves the centroid.
			if ( hit.Hull != null && hit.Hull.Length == 1 && !Geometry.PointInsideRectangle( hit.Center, this.adornmentLayer.ClipBounds ) )
			{
				// ClipBounds rectangle and therefore the ActiveChartRegion rectangle for pie chart
				// is  the whole rectangle in which the pie chart is drawn. However, only the 
				// center is drawn within the ClipBounds. So using the ClipBounds here as in
				// PlotArea is completely wrong. 
				// Basically we need to check if the result of coordinates is within the
				// primitive region. If it is not, then we need to clip result into the bounds
				// of the primitive region.
				//
				System.Drawing.Point tmpPt = new System.Drawing.Point( Math.Min( Math.Max( hit.Center.X, this.adornmentLayer.ClipBounds.Left + 1 ) , this.adornmentLayer.ClipBounds.Right - 1), Math.Min( Math.Max( hit.Center.Y, this.adornmentLayer.ClipBounds.Top + 1 ) , this.adornmentLayer.ClipBounds.Bottom - 1) );
				hit.ExclusivePoint = tmpPt;
			} 
			
			// Not the top most primitive (i.e. not at the hit.ExclusivePoint,  so iteratively 
			// search around it (i.e. determined by hit.ExclusivePoint) until we find a point which
			// does belong to hit.Primitive.
			if ( this.chartCore.GetChartPrimitiveFromPoint( hit.ExclusivePoint ) != hit.Primitive ) 
			{
				// for an Ellipse, since we know the mathematical model, we will examine four tangent points
				if ( hit.Primitive is Infragistics.UltraChart.Core.Primitives.Ellipse ) 
				{
					Infragistics.UltraChart.Core.Primitives.Ellipse ellipse = (Infragistics.UltraChart.Core.Primitives.Ellipse)hit.Primitive;
					System.Drawing.Point ellpsCenter = ellipse.GetCenterPoint();

					// Half of p2 minus one pixel, so each probe sits just inside the edge rather
					// than on the outline. Example: p2 of (40, 20) gives probes 19 pixels left and
					// right and 9 pixels up and down from the centre.
					int yTmpRadius = ellipse.p2.Y/2 - 1;
					int xTmpRadius = ellipse.p2.X/2 - 1;

					// The four probes run top, right, bottom, left, and a later match overwrites
					// an earlier one, so the left probe wins whenever it resolves.
					System.Drawing.Point tmp = new System.Drawing.Point( ellpsCenter.X, ellpsCenter.Y - yTmpRadius);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive) 
					{
						hit.ExclusivePoint = tmp;
					} 
			
					tmp = new System.Drawing.Point( ellpsCenter.X + xTmpRadius, ellpsCenter.Y);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new System.Drawing.Point( ellpsCenter.X, ellpsCenter.Y + yTmpRadius);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new System.Drawing.Point( ellpsCenter.X - xTmpRadius, ellpsCenter.Y);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}
				}
					// handle border points
				if (hit.Primitive is Infragistics.UltraChart.Core.Primitives.Path) 
				{   
					Infragistics.UltraChart.Core.Primitives.Path p = hit.Primitive as Infragistics.UltraChart.Core.Primitives.Path;

					// A point cached by an earlier search is reused at once, skipping the search
					// over all the path points.
					if (p.ExclusivePoint != Point.Empty)
					{
						hit.ExclusivePoint = p.ExclusivePoint;
						return;
					}

					// Take into account the outline path in the same group as this path.
					// Basically loop thru all the paths in the same group and examine their
					// points and take the points that resolve to the points of an inner 
					// region primitive.
					// 
					ArrayList paths = this.FindHighlightedPrimitives( p );
					foreach ( Infragistics.UltraChart.Core.Primitives.Path path in paths ) 
					{
						PointF[] pathPoints = path.GraphicsPath.PathPoints;

						for ( int i = 0; i < pathPoints.Length; i++ ) 
						{
							Point point = this.RoundCoordinates( pathPoints, i );
							Primitive overP = this.chartCore.GetChartPrimitiveFromPoint(point);
							// overP is null where no primitive is under the point, so the null
							// check comes before the Row and Column compare.
							if ( overP != null && overP.Column == p.Column && overP.Row == p.Row )
							{
								hit.ExclusivePoint = point;
								// Since we are here, it means we found a point which the inner path
								// and therefore exclusive. We should update the exclusive point of all
								// the other primitives in our new active list of primitives. We do that
								// by iterating thru then and setting the hte.ExclusivePoint property.
								//
								foreach ( Infragistics.UltraChart.Core.Primitives.Path p1 in paths ) 
									p1.ExclusivePoint = point;
								return;
							}
						}
					}
				}
				else if ( hit.Primitive is Box ) 
				{ 
					// handle border points
					Box b = (Box)hit.Primitive;
					// Corners are moved one pixel inward so the probes fall inside the rectangle
					// and off its border. The probes run clockwise from the top-left, and the last
					// one that resolves wins.
					Point tmp  = new Point( b.rect.Left + 1, b.rect.Top + 1 );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point( b.rect.Right - 1, b.rect.Top + 1 );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point( b.rect.Right - 1, b.rect.Bottom - 1 );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point( b.rect.Left + 1, b.rect.Bottom - 1 );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}
				} 
				else if ( hit.Primitive is DataPoint ) 
				{
					DataPoint d = (DataPoint)hit.Primitive;
					
					// Corners of the square of side 2 * hitTestRadius around the data point; the
					// last corner that resolves wins.
					Point tmp  = new Point(d.point.X - d.hitTestRadius, d.point.Y - d.hitTestRadius);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point(d.point.X + d.hitTestRadius, d.point.Y - d.hitTestRadius);
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point( d.point.X + d.hitTestRadius, d.point.Y + d.hitTestRadius );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					tmp = new Point( d.point.X - d.hitTestRadius, d.point.Y + d.hitTestRadius );
					if ( this.chartCore.GetChartPrimitiveFromPoint( tmp ) == hit.Primitive ) 
					{
						hit.ExclusivePoint = tmp;
					}

					// We do a last check here to make sure the the point that tested positive 
					// for our target primitive did not actually belong to some other primitive
					if ( this.ChartCore.GetChartPrimitiveFromPoint( hit.ExclusivePoint ) != d )
					{
						hit.ExclusivePoint = Point.Empty;
					}
				}
			}
			
			// Point.Empty is (0, 0), so a real centre at the origin is treated as having none and
			// no fallback is made.
			if ( hit.ExclusivePoint == Point.Empty && hit.Center != Point.Empty)
				hit.ExclusivePoint = hit.Center;
		}

		private System.Drawing.Point RoundCoordinates(System.Drawing.PointF[] points, int index) 
		{
			// Only the upper bound is checked; a negative index fails on the array access instead.
			if (index > (points.Length - 1))
				throw new System.ArgumentException("Index out of PointF array.", "index");
			
			System.Drawing.Point point = new System.Drawing.Point(0,0);
			System.Drawing.PointF current = points[index];
			System.Drawing.PointF prior;
			System.Drawing.PointF next;

			// The points are treated as a closed polygon, so the first and last points are each
			// other's neighbours.
			if (index == 0) // wrap to last
				prior = points[points.Length - 1];
			else
				prior = points[index - 1];

			if (index == (points.Length - 1)) // wrap to first
				 next = points[0];
			else
				next = points[index + 1];

			// mid is the middle of the chord joining the two neighbours. Rounding each coordinate
			// toward mid moves a convex vertex inward. Example: current (10.4, 5.0) with mid (8,
			// 5) gives X = Floor(10.4) = 10; for Y, 5.0 is not above 5, so Ceiling gives 5.
			System.Drawing.PointF mid = new System.Drawing.PointF((prior.X + next.X)/2 , (prior.Y + next.Y)/2);
			
			if (current.X > mid.X)
				point.X = (int) System.Math.Floor(current.X);
			else
				point.X = (int) System.Math.Ceiling(current.X);
			
			if (current.Y > mid.Y)
				point.Y = (int) System.Math.Floor(current.Y);
			else
				point.Y = (int) System.Math.Ceiling(current.Y);

			return point;
		}
		#endregion

		#region Events
		/// <summary>
		/// This event is fired every time a primitive is drawn.
		/// </summary>
		public event Infragistics.UltraChart.Shared.Events.ChartDrawItemEventHandler ChartDrawItem
		{
			add
			{
				this.renderCS.ChartDrawItem += value;

			}
			remove
			{
				this.renderCS.ChartDrawItem -= value;
			}
		}
		#endregion

		#region Moved from ultra chart appearance
		/// <summary>
		/// <p class="body">Returns a collection of series objects that contain information on how to access the data required to create a specific plot in the wizard.</p>
		/// </summary>
		/// <value>Returns/Sets a collection of series objects associated with the Chart. </value> 
		[LocalizedDescription("SR_20053_4")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesCollectionEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public SeriesCollection Series
		{
			get
			{
				// Same collection as CompositeChart.Series; reading it needs a non-null
				// CompositeChart.
				return this.CompositeChart.Series;
			}
		}

		/// <summary>
		/// Returns /Sets the CompositeChartAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the CompositeChartAppearance, which gives you access to the methods and
		/// properties used for customizing the CompositeChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="Infragistics.UltraChart.Resources.Appearance.CompositeChartAppearance"/>
		[LocalizedDescription("SR_20053_5")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CompositeChartAppearance CompositeChart
		{
			get
			{
				return this._CompositeChart;
			}
			set
			{
				// Assigning null is ignored, so the previous appearance stays in place; this
				// differs from the per-type appearances, which reset to a default.
				if ( value == null )
					return;

				// Bound before storing, so the stored appearance is always attached to this chart.
				value.SetComponent( this );
				this._CompositeChart = value;
			}
		}
		#endregion // Moved from ultra chart appearance

		#region Public Methods
		public virtual void BringToFront( )
		{
			base.BringToFront( );

			// The tooltip is raised after the control so it stays above the chart.
			if ( this.tooltip != null )
				this.tooltip.BringToFront( );
		}

		/// <summary>
		/// Returns /Sets the PointChart3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the PointChart3DAppearance, which gives you access to the 
		/// properties that are used for customizing the Point3DChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="PointChart3DAppearance"/>
		[LocalizedDescription("SR_20062_54")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public PointChart3DAppearance PointChart3D 
		{
			get
			{
				return (PointChart3DAppearance)this.chartTypeAppearance[42];
			}
			set
			{
				if ( value == null )
				{
					value = new PointChart3DAppearance(this);
				}

				this.chartTypeAppearance[42] = value;
				this.chartTypeAppearance[42].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializePointChart3D()
		{
			return this.PointChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetPointChart3D()
		{
			this.PointChart3D.Reset();
		}
		
		/// <summary>
		/// Returns /Sets the FunnelChartAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the FunnelChartAppearance, which gives you access to the 
		/// properties and methods that are used for customizing the FunnelChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="FunnelChartAppearance"/>
		[LocalizedDescription("SR_20062_47")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public FunnelChartAppearance FunnelChart 
		{
			get
			{
				return (FunnelChartAppearance)this.chartTypeAppearance[44];
			}
			set
			{
				if ( value == null )
				{
					value = new FunnelChartAppearance(this);
				}

				this.chartTypeAppearance[44] = value;
				// Same binding as the other appearance setters, done through value directly.
				value.SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFunnelChart()
		{
			return this.FunnelChart.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFunnelChart()
		{
			this.FunnelChart.Reset();
		}

		/// <summary>
		/// Returns /Sets the Funnel3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the Funnel3DAppearance, which gives you access to the 
		/// properties and methods that are used for customizing the Funnel3DChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="Funnel3DAppearance"/>
		[LocalizedDescription("SR_20062_48")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Funnel3DAppearance FunnelChart3D 
		{
			get 
			{
				return (Funnel3DAppearance)this.chartTypeAppearance[45];
			}
			set 
			{
				if ( value == null ) 
				{
					value = new Funnel3DAppearance(this);
				}

				this.chartTypeAppearance[45] = value;
				this.chartTypeAppearance[45].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeFunnelChart3D()
		{
			return this.FunnelChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetFunnelChart3D()
		{
			this.FunnelChart3D.Reset();
		}
		
		/// <summary>
		/// Returns /Sets the PyramidChartAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the PyramidChartAppearance, which gives you access to the 
		/// properties and methods that are used for customizing the PyramidChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="PyramidChartAppearance"/>
		[LocalizedDescription("SR_20062_49")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public PyramidChartAppearance PyramidChart 
		{
			get
			{
				return (PyramidChartAppearance)this.chartTypeAppearance[46];
			}
			set 
			{
				if ( value == null )
				{
					value = new PyramidChartAppearance(this);
				}

				this.chartTypeAppearance[46] = value;
				this.chartTypeAppearance[46].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializePyramidChart()
		{
			return this.PyramidChart.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetPyramidChart()
		{
			this.PyramidChart.Reset();
		}

		/// <summary>
		/// Returns /Sets the Pyramid3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the Pyramid3DAppearance, which gives you access to the 
		/// properties and methods that are used for customizing the Pyramid3DChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="Pyramid3DAppearance"/>
		[LocalizedDescription("SR_20062_50")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Pyramid3DAppearance PyramidChart3D 
		{
			get 
			{
				return (Pyramid3DAppearance)this.chartTypeAppearance[47];
			}
			set 
			{
				if ( value == null ) 
				{
					value = new Pyramid3DAppearance(this);
				}

				this.chartTypeAppearance[47] = value;
				this.chartTypeAppearance[47].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializePyramidChart3D()
		{
			return this.PyramidChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetPyramidChart3D()
		{
			this.PyramidChart3D.Reset();
		}
		
		/// <summary>
		/// Returns /Sets the Cone3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the Cone3DAppearance, which gives you access to the 
		/// properties that are used for customizing the Cone3DChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="Cone3DAppearance"/>
		[LocalizedDescription("SR_20062_51")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Cone3DAppearance ConeChart3D 
		{
			get 
			{
				return (Cone3DAppearance)this.chartTypeAppearance[48];
			}	
			set 
			{
				if ( value == null ) 
				{
					value = new Cone3DAppearance(this);
				}

				this.chartTypeAppearance[48] = value;
				this.chartTypeAppearance[48].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeConeChart3D()
		{
			return this.ConeChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetConeChart3D()
		{
			this.ConeChart3D.Reset();
		}

		/// <summary>
		/// This method renders the chart to the stream in the specified rendering type (flash, svg, bmp).
		/// </summary>
		/// <param name="stream">The stream to which to write</param>
		/// <param name="renderingType">The type of the rendering to output</param>
		public virtual void SaveTo( System.IO.Stream stream, Infragistics.UltraChart.Shared.Styles.RenderingType renderingType )
		{
			bool dirty = this.ChartCore.Dirty;
			// Marks the core dirty when the requested output differs from the current one, forcing
			// a redraw in that format. The old flag is restored at the end so saving does not
			// change the dirty state.
			this.ChartCore.Dirty |= !( renderingType == this.RenderingType );

			switch ( renderingType )
			{
				case RenderingType.Flash:
				{			
					// The containers live on the shared renderer and RenderingType reads them, so
					// the lock keeps other renders from seeing a container while it is attached.
					lock ( this.renderCS )
					{
						this.renderCS.FlashContainer = new Infragistics.UltraChart.Render.FlashContainer( );
						this.renderCS.FlashContainer.CreateFile( null, this, this.Width, this.Height, null ); 
						this.renderCS.RenderChart( this.Scene, this.Width, this.Height );
						this.renderCS.FlashContainer.CloseFile( stream, this );						
						// Cleared after closing so RenderingType goes back to Image for later
						// renders.
						this.renderCS.FlashContainer = null;
					}
				}
					break;

				case RenderingType.Svg:
				{	
					lock ( this.renderCS ) 
					{
						this.renderCS.SvgContainer = new Infragistics.UltraChart.Render.SvgContainer();
						this.renderCS.SvgContainer.CreateFile( stream, null, this, this.Width, this.Height,  null );
						this.renderCS.RenderChart( this.Scene, this.Width, this.Height );
						this.renderCS.SvgContainer.CloseFile( false ); 
						this.renderCS.SvgContainer = null;	
					}
				}
					break;
		
				default:
				{					
					// Any other rendering type is written as a bitmap through the image overload.
					this.SaveTo( stream, ImageFormat.Bmp );
				}
					break;
			}

			this.ChartCore.Dirty = dirty;		
		}
			
		/// <summary>
		/// This method renders the chart to the stream in the specified format and the specified size and resolution.
		/// </summary>
		/// <param name="stream">The stream to which to write</param>
		/// <param name="format">Format of the saved chart.</param>
		/// <param name="imageSize">The target size of the image being saved.</param> 
		/// <param name="resolution">The target resolution of the image being saved.</param> 
		public virtual void SaveTo( Stream stream, ImageFormat format, Size imageSize, SizeF resolution ) 
		{
			// Layout is suspended while the core is resized to the image size, then restored to
			// the control size, so the control is not laid out at the export size.
			this.SuspendLayout();

			this.chartCore.SetSize( imageSize.Width, imageSize.Height );
			this.chartCore.DrawChart();
			this.renderCS.RenderChart( this.chartCore.SceneGraph, imageSize, resolution );
			// The image comes from the shared renderer after a render at imageSize, so it is read
			// before the size is restored.
			this.renderCS.GetImage().Save( stream, format );
			
			// Restoring the size is not in a finally block, so an exception while saving leaves
			// the core at imageSize and layout suspended.
			this.chartCore.SetSize(this.Width, this.Height);
		
			this.ResumeLayout();
		}

		private Infragistics.UltraChart.Shared.Styles.RenderingType RenderingType
		{
			// Derived only from which container is attached; Flash is checked before Svg, and with
			// neither attached the result is Image.
			get
			{
				if ( this.renderCS != null )
				{
					if ( this.renderCS.FlashContainer != null )
						return RenderingType.Flash;
					
					if ( this.renderCS.SvgContainer != null )
						return RenderingType.Svg;
				}

				return RenderingType.Image;
			}
		}

		Infragistics.UltraChart.Shared.Styles.RenderingType IChartComponent.RenderingType
		{
			get{ return this.RenderingType; }
		}

		/// <summary>
		/// Returns /Sets the SplineAreaChart3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the SplineAreaChart3DAppearance, which gives you access to the 
		/// properties that are used for customizing the SplineAreaChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="SplineAreaChart3DAppearance"/>
		[LocalizedDescription("SR_SplineAreaChart3D")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public SplineAreaChart3DAppearance SplineAreaChart3D 
		{
			get 
			{
				return (SplineAreaChart3DAppearance)this.chartTypeAppearance[50];
			}
			set 
			{
				if ( value == null ) 
				{
					value = new SplineAreaChart3DAppearance(this);
				}

				this.chartTypeAppearance[50] = value;
				this.chartTypeAppearance[50].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSplineAreaChart3D()
		{
			return this.SplineAreaChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSplineAreaChart3D()
		{
			this.SplineAreaChart3D.Reset();
		}

		/// <summary>
		/// Returns /Sets the SplineChart3DAppearance
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This property gives you access to the SplineChart3DAppearance, which gives you access to the 
		/// properties that are used for customizing the SplineChart.
		/// </para>
		/// </remarks>
		/// <seealso cref="SplineChart3DAppearance"/>
		[LocalizedDescription("SR_SplineChart3D")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public SplineChart3DAppearance SplineChart3D 
		{
			get 
			{
				return (SplineChart3DAppearance)this.chartTypeAppearance[49];
			}
			set 
			{
				if ( value == null ) 
				{
					value = new SplineChart3DAppearance(this);
				}

				this.chartTypeAppearance[49] = value;
				this.chartTypeAppearance[49].SetComponent(this);
				((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeSplineChart3D()
		{
			return this.SplineChart3D.ShouldSerialize();
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		public virtual void ResetSplineChart3D()
		{
			this.SplineChart3D.Reset();
		}

		#endregion Public Methods

		#region SmoothingMode

		/// <summary>
		/// Gets/sets a <see cref="System.Drawing.Drawing2D.SmoothingMode"/>.
		/// </summary>
		[LocalizedDescription("SR_20063_19")]
		[DefaultValue(System.Drawing.Drawing2D.SmoothingMode.AntiAlias)]
		public virtual System.Drawing.Drawing2D.SmoothingMode SmoothingMode
		{
			get
			{
				return this._SmoothingMode;
			}
			set
			{
				this._SmoothingMode = value;
				// Every change redraws the layers, even when the value is unchanged.
				this.InvalidateLayers();				
			}
		}

		#endregion SmoothingMode
	}
	#endregion UltraChart
}
