#region Using directives
using System;
using Infragistics.UltraChart.Resources;
using System.Drawing;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using System.Collections;

#endregion

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Summary description for Primitive.
	/// </summary>
	public class Primitive
	{
		/// <summary>
		/// Capability flags; the HitTest overrides here return true only when PCaps.HitTest is set,
		/// and it starts as None.
		/// </summary>
		private PCaps caps = PCaps.None;
		public PCaps Caps
		{
			get
			{
				return caps;
			}
			set
			{
				caps = value;
			}
		}

		/// <summary>
		/// Null until assigned; readers must not assume a table exists.
		/// </summary>
		private System.Collections.Hashtable _tags;
		public System.Collections.Hashtable Tags
		{
			get
			{
				return _tags;
			}
			set
			{
				_tags = value;
			}
		}

		public bool Empty
		{
			get
			{
				return _empty;
			}
			set
			{
				_empty = value;
			}
		}

		public IDataPoint DataPoint
		{
			get
			{
				return _DataPoint;
			}
			set
			{
				_DataPoint = value;
			}
		}

		public ISeries Series
		{
			get
			{
				return _Series;
			}
			set
			{
				_Series = value;
			}
		}

		private bool _empty = false;
		private IDataPoint _DataPoint;
		private ISeries _Series;
		private ILayer _Layer;
		private PaintElement _PE;
		private SkinElement _SE;
		private string _Path;
		private bool _Visible = true;
		/// <summary>
		/// Default chart type until the Chart setter or EnableTooltip assigns one.
		/// </summary>
		private ChartType chartType = ChartType.ColumnChart;
		/// <summary>
		/// -1 in row and column means the primitive is not tied to a data cell.
		/// </summary>
		private int row = -1;
		private int column = -1;
		private object _Value = null;

		public bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				_Visible = value;
			}
		}

		/// <summary>
		/// A basic paint element.
		/// </summary>
		private static PaintElement defaultPE = new PaintElement();

		/// <summary>
		/// This contains the accumulated chart element values (positive and negative separate) for stacked elements at the index that the chart element exists.
		/// </summary>
		public double AccumulatedElementsValue = 0;

		internal Color GetBaseColor()
		{
			// Returns Transparent both when there is no paint element and when the fill is already
			// Transparent.
			if ( PE != null && ! PE.Fill.Equals( Color.Transparent ) )
				return PE.Fill;
			else
				return Color.Transparent;
		}


		/// <summary>
		/// This provides a basic default PaintElement to be used by primitives.
		/// </summary>
		public static PaintElement DefaultPE
		{
			get
			{
				return defaultPE;
			}
		}

		/// <summary>
		/// A Primitive's layer.
		/// </summary>
		public ILayer Layer
		{
			get
			{
				return _Layer;
			}
			set
			{
				_Layer = value;
			}
		}

		/// <summary>
		/// A Primitive's Paint element.
		/// </summary>
		public PaintElement PE
		{
			get
			{
				return _PE;
			}
			set
			{
				_PE = value;
			}
		}

		/// <summary>
		/// A Primitive's skin element.
		/// </summary>
		public SkinElement SE
		{
			get
			{
				return _SE;
			}
			set
			{
				_SE = value;
			}
		}

		/// <summary>
		/// The path of the primitive.  This allows the user to build call-back events that give some identifying
		/// information about the primitive being called.
		/// </summary>
		public string Path
		{
			get
			{
				return _Path;
			}
			set
			{
				_Path = value;
			}
		}

		/// <summary>
		/// The row in the data set from which this primitive was performed.
		/// This allows the user to easily identify which visual element corresponds with which
		/// row and column in the chart data set from within the SceneGraph call-back events.
		/// </summary>
		public int Row
		{
			get
			{
				return row;
			}
			set
			{
				row = value;
			}
		}

		/// <summary>
		/// The column in the data set from which this primitive was performed.
		/// This allows the user to easily identify which visual element corresponds with which
		/// row and column in the chart data set from within the SceneGraph call-back events.
		/// </summary>
		public int Column
		{
			get
			{
				return column;
			}
			set
			{
				column = value;
			}
		}

		/// <summary>
		/// The data value that is associated with this primitive.
		/// </summary>
		public Object Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.EditorBrowsableAttribute( System.ComponentModel.EditorBrowsableState.Never )]
		[System.ObsoleteAttribute("drawColor is obsolete.  Please use PE.Stroke instead.")]
		public Color    drawColor
		{
			// Throws if PE has been set to null; the getter does no null check.
			get
			{
				return Color.FromArgb( this.PE.StrokeOpacity, this.PE.Stroke );
			}
			set
			{
				// Both stroke and opacity are written so the alpha of the given color survives the
				// round trip through the getter.
				this.PE.Stroke = value;
				this.PE.StrokeOpacity = value.A;
			}
		}

		/// <summary>
		/// Create a basic primitive (i.e. one basic shape-to-be).
		/// </summary>
		public Primitive() : this(-1, -1, null)
		{
		}

		/// <summary>
		/// Create a primitive that corresponds with the given row and column.
		/// </summary>
		/// <param name="row">The data set row.</param>
		/// <param name="column">The data set column.</param>
		/// <param name="layerRef">The layer of the primitive.</param>
		public Primitive(int row, int column, ILayer layerRef)
		{
			this.row = row;
			this.column = column;
			_Layer = layerRef;
			// Every primitive starts with its own paint element with an opaque black stroke, so PE
			// is non-null unless a caller sets it to null.
			PE = new PaintElement();
			PE.Stroke = Color.Black;
			PE.StrokeOpacity = 255;
		}

		/// <summary>
		/// The type of chart from which this primitive is derived.
		/// </summary>
		public virtual ChartType Chart
		{
			get
			{
				return chartType;
			}
			set
			{
				chartType = value;
			}
		}

		/// <summary>
		/// Override this to return members that are considered to be children to this
		/// primitive.  For example, a Polyline will contain a collection of PointSets.
		/// A primitive that doesn't contain children shouldn't override this method.
		/// If no children are present, return null.
		/// </summary>
		/// <returns>The IList instance.</returns>
		public virtual IList GetPrimitives()
		{
			return null;
		}

		/// <summary>
		/// Override this for primitive object querying.  Returns a value indicating whether or not the
		/// point resides within this primitive.
		/// </summary>
		/// <param name="point">The point to test for.</param>
		/// <returns>Returns whether or not the point resides within the primitive.</returns>
		public virtual bool HitTest( Point point )
		{
			return false;
		}

		/// <summary>
		/// Determines if the given point is within the non-transparent area (when this primitive is painted)
		/// of the chart area that contains this primitive. If an element of the primitive hit test outlines
		/// over to a portion of a neighboring chart area that is transparent, a hit is not recorded
		/// for the neighboring area.  Mostly useful for charts inside of a chart like Step Line in Composite Chart.
		/// </summary>
		/// <param name="point">The test point.</param>
		/// <returns>Will return true of the area at the given point is visible. Alternatively 
		/// returns true if the primitive does not have a TransparentElementLayer.</returns>
		/// <remarks>The primitive must have its Layer property be the Transparent element layer. This is what is
		/// set in the five primitives shared between the Step Line and Composite charts (Line, Ellipse, DataPoint,
		/// PointSet, PolyLine)</remarks>
		protected virtual bool IsMyChartAreaVisibleAt( Point point )
		{
			// Only composite charts clip hit tests to a chart area; every other case falls through
			// and returns true.
			if ( Layer != null &&
				 Layer.ChartComponent != null &&
				 Layer.ChartCore != null &&
				 Layer.ChartCore.ChartType == ChartType.Composite )
			{
				// The cast result is used without a null check, so a composite chart must supply a
				// CompositeChartAppearance here.
				CompositeChartAppearance stca = Layer.ChartComponent.GetChartAppearance(ChartAppearanceTypes.Composite) as CompositeChartAppearance;

				foreach ( ChartLayerAppearance cla in stca.ChartLayers )
				{
					// Matched by reference identity, not equality, so only the exact layer
					// instance counts.
					if ( object.ReferenceEquals( Layer, cla.ChartLayer ) )
					{
						// A matching layer with no chart area keeps searching; if none gives an
						// answer the point counts as visible.
						if ( cla.ChartArea != null )
						{
							// A 1x1 rectangle at the point turns the containment test into an
							// intersection test.
							return cla.ChartArea.InnerBounds.IntersectsWith( new System.Drawing.Rectangle( point.X, point.Y, 1, 1 ) );
						}
					}
				}
			}

			// Default functionality is to signify the chart area that is 
			// visible.

			return true;
		}

		/// <summary>
		/// Override this to provide a physical representation of the primitive when it is highlighting
		/// another primitive of identical type.
		/// </summary>
		/// <param name="scene">The scene which is requesting that this primitive provide a highlight.</param>
		/// <param name="outlineColor">The outline color provided by the highlight as directed by the chart.</param>
		/// <param name="fillColor">The fill color provided by the highlight as directed by the chart.</param>
		public virtual void Highlight( SceneGraph scene, Color outlineColor, Color fillColor )
		{
		}

		// Made static as it does not have any dependency on instance members.
		protected static bool InsideRectangle(Rectangle rect, Point point )
		{
            // The left edge is exclusive while top, right and bottom are inclusive; with rect
            // (0,0,10,10), x=0 misses and x=10 hits.
            if (point.X > rect.Left && point.Y >= rect.Top && point.X <= rect.Right && point.Y <= rect.Bottom)
				return true;
			else
				return false;
		}

		
	}
}
