#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;


using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Appearance associated with the chart area.
	/// </summary>
	[TypeConverter(typeof(ChartCollectionObjectConverter))]
	public class ChartArea : ChartAppearance, System.ICloneable
	{
		#region Member Variables
		/// <summary>
		/// Specifies the collection of axes belonging to the chart area.
		/// </summary>
		private AxisCollection _Axes;

		private string _Key;
		private bool _Visible = true;
		private Rectangle _Bounds = Rectangle.Empty;
		private MeasureType _BoundsMeasureType;
		private Rectangle _InnerBounds = Rectangle.Empty;
		private PaintElement _PE;
		private PaintElement _GridPE;
		private BorderAppearance _Border;

		#endregion //Member Variables

		#region Methods
		/// <summary>
		/// Sets the chart component on the chart area and on its axes, border and paint elements.
		/// </summary>
		/// <param name="component"><see cref="IChartComponent"/></param>
		public override void SetComponent(IChartComponent component)
		{
			// The component is passed down so that changes in child appearances reach the same
			// chart; Axes, Border, PE and GridPE must be non-null when this runs.
			base.SetComponent(component);
			Axes.SetComponent(component);
			Border.SetComponent(component);
			PE.SetComponent(component);
			GridPE.SetComponent(component);
		}

		/// <summary>
		/// 
		/// Overrides the toString and returns the, <i>Key</i>, property of the ChartArea.
		/// 
		/// </summary>
		/// <returns>Key.</returns>
		public override string ToString()
		{
			return Key;
		}
		#endregion //Methods

		#region CTor

		/// <summary>
		/// Initializes a new instance of the, <see cref="ChartArea"/>, class.
		/// </summary>
		public ChartArea() : this(null)
		{
		}

		/// <summary>
		/// 
		/// Initializes a new instance of the, <see cref="ChartArea"/>, class.
		/// 
		/// </summary>
		/// <param name="chartComponent"><see cref="IChartComponent"/></param>
		public ChartArea(IChartComponent chartComponent) : base(chartComponent)
		{
			//initialize the collections
			_Axes = new AxisCollection(chartComponent);
			_PE = new PaintElement(this, "PE");
			_GridPE = new PaintElement(this,"GridPE");
			// The grid paint element starts with no element type, so grid fill stays off until it
			// is configured.
			_GridPE.ElementType = PaintElementType.None;
			_Border = new BorderAppearance(chartComponent);
		}
		#endregion //CTor

		#region Properties

		#region Axes
		/// <summary>
		/// Gets the <see cref="AxisCollection"/> of the Chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_20053_9")]
		public AxisCollection Axes
		{
			get
			{
				return this._Axes;
			}
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		protected bool ShouldSerializeAxes()
		{
			// Axes are serialized only when at least one exists; an empty collection is left out.
			return Axes != null && Axes.Count > 0;
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public void ResetAxes()
		{
			Axes.Clear();
		}
		#endregion //Axes

		#region Key 
		/// <summary>
		/// Gets or sets a unique key identifying the ChartArea.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_20053_10")]
		public string Key
		{
			get
			{
				return this._Key; 
			}
			set
			{
				// Setting Key does not check for uniqueness and does not call UpdateAll;
				// uniqueness is handled only by ChartAreaCollection.Add when the key is empty.
				this._Key = value;
			}
		}
		#endregion //Key

		object System.ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Clones the specified ChartArea.
		/// </summary>
		/// <returns>Deep copy of ChartArea.</returns>
		public ChartArea Clone()
		{
			// Key is not copied, so a clone added to a collection gets a newly generated key.
			ChartArea chartArea = new ChartArea(this.component);
			chartArea._Axes = this.Axes.Clone();
			// Rectangle is a value type, so this is an independent copy of the bounds.
			chartArea.Bounds = new Rectangle(Bounds.Location, Bounds.Size);
			chartArea.BoundsMeasureType = BoundsMeasureType;
			chartArea.Border = Border.Clone();
			chartArea.PE = PE.Clone();
			chartArea.Visible = Visible;
			chartArea.GridPE = GridPE.Clone();
			return chartArea;
		}

		#region Visible

		/// <summary>
		/// Gets or sets whether the chart area is displayed.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_20053_11")]
		public bool Visible
		{
			get
			{
				return this._Visible; 
			}
			set
			{
				this._Visible = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeVisible()
		{
			// Visible defaults to true, so only a hidden area is written out.
			return !Visible;
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetVisible()
		{
			Visible = true;
		}
		#endregion //Visible

		#region Bounds

		/// <summary>
		/// Gets or sets the distance in pixels or percentage of total width or height 
		/// where the chart area should be drawn. A value of <see cref="Rectangle.Empty"/> means
		/// that the size and placement of the <see cref="ChartArea"/> will be automatically calculated.
		/// </summary>
		[LocalizedDescription("SR_20053_12")]
		public Rectangle Bounds
		{
			get
			{
				return this._Bounds; 
			}
			set
			{
				this._Bounds = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBounds()
		{
			return this.Bounds != System.Drawing.Rectangle.Empty;
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBounds()
		{
			Bounds = System.Drawing.Rectangle.Empty;
		}

		#endregion //Bounds

		#region BoundsMeasureType

		/// <summary>
		/// Gets or sets a value specifying whether the chart area bounds are measured in pixels or percentage.
		/// </summary>
		[PersistenceMode(PersistenceMode.Attribute)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_20053_13")]
		public MeasureType BoundsMeasureType
		{
			get
			{
				return this._BoundsMeasureType; 
			}
			set
			{
				this._BoundsMeasureType = value;
				UpdateAll(false, true);
			}
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeBoundsMeasureType()
		{
			return this.BoundsMeasureType != MeasureType.Pixels;
		}
		/// <summary>
		/// For internal use only. <br>Internal Use Only.  Unsupported.</br>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBoundsMeasureType()
		{
			BoundsMeasureType = MeasureType.Pixels;
		}
		#endregion //BoundsMeasureType

		#region PE

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.UltraChart.Resources.Appearance.PaintElement"/>.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(PaintElementConverter))]
		[LocalizedDescription("SR_20053_14")]
		public PaintElement PE
		{
			get
			{
				return this._PE; 
			}
			set
			{
				this._PE = value;
				// A paint element that already has a parent appearance keeps it; only an
				// unparented one is attached to this area under the name "PE".
				if (_PE.GetParentAppearance() == null)
				{
					_PE.SetParentAppearance(this);
					_PE.SetParentProperty("PE");
				}
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Gets or sets the grid <see cref="Infragistics.UltraChart.Resources.Appearance.PaintElement"/>.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("SR_20053_14")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(PaintElementConverter))]
		public PaintElement GridPE
		{
			get
			{
                return this._GridPE;
			}
			set
			{
				this._GridPE = value;
				// This mirrors PE; an unparented grid element is attached under the name "GridPE".
				if (_GridPE.GetParentAppearance() == null)
				{
					_GridPE.SetParentAppearance(this);
					_GridPE.SetParentProperty("GridPE");
				}
				UpdateAll(false, true);
			}
		}

		#endregion //PE

		#region Border
		/// <summary>
		/// Gets or sets the border settings associated with a ChartArea.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_20053_15")]
		public BorderAppearance Border
		{
			get
			{
				return _Border; 
			}
			set
			{
				_Border = value;
				UpdateAll(false, true);
			}
		}
		#endregion // Border

		#region InnerBounds

		/// <summary>
		/// Specifies the entire plot area of the chart area. The plot area is the rectangle containing 
		/// the axis plot areas and header areas.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rectangle InnerBounds
		{
			get
			{
				return this._InnerBounds; 
			}
		}

		/// <summary>
		/// Used internally to set the inner bounds.
		/// </summary>
		/// <param name="innerBounds"></param>
		private void SetInnerBounds(Rectangle innerBounds)
		{
			this._InnerBounds = innerBounds;
		}
		#endregion //InnerBounds
		#endregion //Properties
	}
}
