using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Lays the chart out and fills its scene graph: the border and background, the titles, the
	/// legend, the axes and the layer of the chart type, each in its part of the chart's area.
	/// </summary>
	public class ChartCore : IDisposable
	{
		/// <summary>Random numbers shared by the chart (random colours and the like).</summary>
		public static readonly Random RANDOM = new Random();

		private readonly IChartComponent component;
		private readonly Hashtable environment = new Hashtable();
		private readonly SceneGraph sceneGraph = new SceneGraph();
		private Hashtable layerHash = new Hashtable();
		private Hashtable labelHash = new Hashtable();
		private readonly BorderLayer borderLayer;
		private readonly TitleLayer titleLayer;
		private readonly AdornmentLayer adornmentLayer;
		private readonly DrillLayer drillLayer;
		private readonly LegendLayer legendLayer;
		private ChartLayer chartLayer;
		private ChartType chartLayerType = (ChartType)(-1);
		private int width;
		private int height;
		private bool dirty = true;
		private string dataBindNotCalledMessage = "";
		private Bitmap skinImage;
		private IChartData boundData;
		private ChartType chartType;

		public ChartCore(IChartComponent component)
		{
			this.component = component;
			this.chartType = component.ChartType;
			this.borderLayer = new BorderLayer(component, this);
			this.titleLayer = new TitleLayer(component, this);
			this.adornmentLayer = new AdornmentLayer(component, this);
			this.drillLayer = new DrillLayer(component, this);
			this.legendLayer = new LegendLayer(component, this);
			this.layerHash["Border"] = this.borderLayer;
			this.layerHash["Title"] = this.titleLayer;
			this.layerHash["Legend"] = this.legendLayer;
		}

		/// <summary>Values the label formats refer to (&lt;DATA_VALUE&gt;, &lt;ITEM_LABEL&gt;, ...).</summary>
		public Hashtable Environment
		{
			get { return this.environment; }
		}

		public SceneGraph SceneGraph
		{
			get { return this.sceneGraph; }
		}

		/// <summary>True when the scene graph must be filled again before it is drawn.</summary>
		public bool Dirty
		{
			get { return this.dirty; }
			set { this.dirty = value; }
		}

		/// <summary>The layers by name.</summary>
		public Hashtable LayerHash
		{
			get { return this.layerHash; }
			set { this.layerHash = value; }
		}

		public Hashtable LabelHash
		{
			get { return this.labelHash; }
			set { this.labelHash = value; }
		}

		/// <summary>The message drawn while the chart waits for DataBind.</summary>
		public string DataBindNotCalledMessage
		{
			get { return this.dataBindNotCalledMessage; }
			set { this.dataBindNotCalledMessage = value; }
		}

		public Bitmap SkinImage
		{
			get { return this.skinImage; }
			set { this.skinImage = value; }
		}

		/// <summary>The chart's type; setting it makes the next drawing build the layer of the type.</summary>
		public ChartType ChartType
		{
			get { return this.chartType; }
			set
			{
				this.chartType = value;
				this.dirty = true;
				this.ResetAxisLabelFormats();
			}
		}

		// Gives the axes' item labels the default formats of the chart type; settings made after
		// the chart type is chosen stay.
		private void ResetAxisLabelFormats()
		{
			ChartGridAppearance grid = this.component.GetChartAppearance(ChartAppearanceTypes.Axis) as ChartGridAppearance;
			if (grid == null)
				return;
			foreach (AxisAppearance axis in new AxisAppearance[] { grid.X, grid.Y, grid.Z, grid.X2, grid.Y2, grid.Z2 })
				if (axis != null)
					axis.Labels.ResetItemFormatString();
		}

		public bool Is3D
		{
			get { return this.ChartType.ToString().IndexOf("3D", StringComparison.Ordinal) >= 0; }
		}

		public bool Is3DNew
		{
			get
			{
				switch (this.ChartType)
				{
					case ChartType.PieChart3D:
					case ChartType.DoughnutChart3D:
					case ChartType.FunnelChart3D:
					case ChartType.Cone3DChart:
					case ChartType.Pyramid3DChart:
						return true;
				}
				return false;
			}
		}

		public int Width
		{
			get { return this.width; }
		}

		public int Height
		{
			get { return this.height; }
		}

		public void SetSize(int width, int height)
		{
			if (width != this.width || height != this.height)
				this.dirty = true;
			this.width = width;
			this.height = height;
		}

		public ChartLayer GetChartLayer()
		{
			this.EnsureChartLayer();
			return this.chartLayer;
		}

		public TitleLayer GetTitleLayer()
		{
			return this.titleLayer;
		}

		public BorderLayer GetBorderLayer()
		{
			return this.borderLayer;
		}

		public AdornmentLayer GetAdornmentLayer()
		{
			return this.adornmentLayer;
		}

		public DrillLayer GetDrillLayer()
		{
			return this.drillLayer;
		}

		/// <summary>Marks the chart for a new layout; the layers follow the current chart type.</summary>
		public void Invalidate()
		{
			this.dirty = true;
		}

		public void ResizeAllLayers()
		{
			this.dirty = true;
		}

		/// <summary>Charts the sample data until data is bound.</summary>
		public void ResetDemoData()
		{
			this.boundData = new ChartDemoData();
			this.dirty = true;
		}

		public void InitializeLayersAndLegendsForCompositeChart()
		{
			this.chartLayerType = (ChartType)(-1);
			this.dirty = true;
		}

		// Makes the chart layer of the current chart type.
		private void EnsureChartLayer()
		{
			ChartType type = this.ChartType;
			if (this.chartLayer != null && this.chartLayerType == type)
				return;
			this.chartLayer = CreateChartLayer(type, this.component, this);
			this.chartLayerType = type;
			if (this.chartLayer != null)
				this.layerHash["Chart"] = this.chartLayer;
			else
				this.layerHash.Remove("Chart");
		}

		/// <summary>The layer that draws the chart type, or null for types drawn by no 2D layer.</summary>
		internal static ChartLayer CreateChartLayer(ChartType type, IChartComponent component, ChartCore core)
		{
			ChartLayer layer;
			switch (type)
			{
				case ChartType.LineChart:
				case ChartType.StackLineChart:
				case ChartType.FastLineChart:
					layer = new LineLayer(component, core);
					break;
				case ChartType.SplineChart:
				case ChartType.StackSplineChart:
					layer = new SplineLayer(component, core);
					break;
				case ChartType.StepLineChart:
					layer = new StepLineLayer(component, core);
					break;
				case ChartType.AreaChart:
				case ChartType.StackAreaChart:
				case ChartType.StepAreaChart:
					layer = new AreaLayer(component, core);
					break;
				case ChartType.SplineAreaChart:
				case ChartType.StackSplineAreaChart:
					layer = new SplineAreaLayer(component, core);
					break;
				case ChartType.ColumnChart:
				case ChartType.StackColumnChart:
					layer = new ColumnLayer(component, core);
					break;
				case ChartType.BarChart:
				case ChartType.StackBarChart:
					layer = new BarLayer(component, core);
					break;
				default:
					return null;
			}
			layer.Stacked = type.ToString().StartsWith("Stack", StringComparison.Ordinal);
			return layer;
		}

		// The data the chart draws: the bound data source through the data appearance's
		// filter, else the chart's series, else the sample data.
		private IChartData GetChartData()
		{
			DataAppearance dataAppearance = this.component.GetChartAppearance(ChartAppearanceTypes.Data) as DataAppearance;
			if (dataAppearance == null || dataAppearance.DataSource == null)
			{
				SeriesCollection series = this.component.Series;
				return series != null && series.Count > 0 ? series : this.boundData;
			}
			IChartData source = ChartDataAdapter.CreateAdapter(dataAppearance.DataSource, dataAppearance.DataMember, null, null);
			if (source == null)
				return null;
			if (dataAppearance.RowLabelsColumn >= 0)
			{
				source.SetUseRowLabels(dataAppearance.UseRowLabelsColumn);
				source.SetRowLabelsColumn(dataAppearance.RowLabelsColumn);
			}
			ChartDataFilter filter = new ChartDataFilter(source, dataAppearance.SwapRowsAndColumns);
			dataAppearance.InitializeAppearance(filter);
			return filter;
		}

		/// <summary>The colour model of the colour appearance, for the given number of series.</summary>
		internal IColorModel CreateColorModel(int seriesCount)
		{
			ColorAppearance colors = this.component.GetChartAppearance(ChartAppearanceTypes.Color) as ColorAppearance;
			if (colors == null)
				return new SimpleColorModel(null, 255);
			switch (colors.ModelStyle)
			{
				case ColorModels.CustomLinear:
					return new SimpleColorModel(colors.CustomPalette, colors.AlphaLevel);
				case ColorModels.LinearRange:
					return new LinearColorModel(colors.ColorBegin, colors.ColorEnd, seriesCount, colors.AlphaLevel);
				default:
					return new SimpleColorModel(null, colors.AlphaLevel);
			}
		}

		/// <summary>
		/// Fills the scene graph: the border and background over the whole chart, then the titles
		/// and the legend at the edges, then the axes and the chart type's layer in what is left.
		/// </summary>
		public void DrawChart()
		{
			this.dirty = false;
			this.sceneGraph.Clear();
			Rectangle bounds = new Rectangle(0, 0, Math.Max(this.width, 1), Math.Max(this.height, 1));

			this.borderLayer.SetBounds(bounds);
			this.borderLayer.FillSceneGraph(this.sceneGraph);

			Rectangle inner = this.borderLayer.GetInnerBounds();
			this.titleLayer.SetBounds(inner);
			this.titleLayer.FillSceneGraph(this.sceneGraph);
			inner = this.titleLayer.GetInnerBounds();

			this.EnsureChartLayer();
			IChartData data = this.GetChartData();

			this.legendLayer.SetData(data);
			this.legendLayer.SetBounds(inner);
			inner = this.legendLayer.GetInnerBounds();

			if (this.chartLayer == null)
			{
				this.legendLayer.FillSceneGraph(this.sceneGraph);
				this.adornmentLayer.SetBounds(inner);
				return;
			}

			this.chartLayer.SetData(data);
			if (data == null)
			{
				this.chartLayer.SetBounds(inner);
				string message = this.dataBindNotCalledMessage;
				if (string.IsNullOrEmpty(message))
					message = this.chartLayer.GetDataInvalidMessage();
				this.chartLayer.DrawInvalidMessage(this.sceneGraph, message);
				return;
			}

			IColorModel colorModel = this.CreateColorModel(data.GetRowCount());
			this.chartLayer.SetColorModel(colorModel);
			this.legendLayer.SetColorModel(colorModel);
			this.legendLayer.FillSceneGraph(this.sceneGraph);

			if (!this.chartLayer.IsDataValidForChart())
			{
				this.chartLayer.SetBounds(inner);
				this.chartLayer.DrawInvalidMessage(this.sceneGraph, this.chartLayer.GetDataInvalidMessage());
				return;
			}

			// The axes take their labels' room from the plot area; the chart layer draws in the
			// rest, and the axes draw their lines, ticks and labels around it.
			IDictionary grid = new Hashtable();
			ChartGridAppearance gridAppearance = this.component.GetChartAppearance(ChartAppearanceTypes.Axis) as ChartGridAppearance;
			Axis x = new Axis(this.component, this, AxisNumber.X_Axis, gridAppearance != null ? gridAppearance.X : null);
			Axis y = new Axis(this.component, this, AxisNumber.Y_Axis, gridAppearance != null ? gridAppearance.Y : null);
			x.SetData(data);
			y.SetData(data);
			// Bars run along the Y axis; every other 2D type puts the items on X.
			bool bars = this.chartLayer is BarLayer;
			x.Setup(bars ? AxisKind.Numeric : AxisKind.Items, data);
			y.Setup(bars ? AxisKind.Items : AxisKind.Numeric, data);
			grid["X"] = x;
			grid["Y"] = y;
			this.chartLayer.Grid = grid;
			this.layerHash["AxisX"] = x;
			this.layerHash["AxisY"] = y;

			Rectangle plot = Axis.LayOut(inner, x, y);
			if (gridAppearance != null && gridAppearance.BackColor != Color.Transparent && gridAppearance.BackColor != Color.Empty)
			{
				Box back = new Box(plot);
				back.PE = new PaintElement(gridAppearance.BackColor);
				back.PE.Stroke = Color.Transparent;
				this.sceneGraph.Add(back);
			}
			x.FillSceneGraph(this.sceneGraph);
			y.FillSceneGraph(this.sceneGraph);

			this.chartLayer.SetBounds(plot);
			this.chartLayer.FillSceneGraph(this.sceneGraph);
			this.adornmentLayer.SetBounds(plot);
		}

		/// <summary>The topmost primitive at the point that carries data, or null.</summary>
		public Primitive GetChartPrimitiveFromPoint(Point point)
		{
			return this.sceneGraph.GetPrimitiveFromPoint(point);
		}

		/// <summary>The row, column, value and labels of the data behind the primitive, or null.</summary>
		public ChartDataEventArgs GetChartInfoFromPrimitive(Primitive primitive)
		{
			if (primitive == null || primitive.Row < 0 || primitive.Column < 0)
				return null;
			ChartLayer layer = primitive.Layer as ChartLayer;
			IChartData data = layer != null ? layer.ChartData : null;
			if (data == null || primitive.Row >= data.GetRowCount() || primitive.Column >= data.GetColumnCount())
				return null;
			return new ChartDataEventArgs(primitive.Row, primitive.Column, data.GetValue(primitive.Row, primitive.Column), layer.LayerID,
				data.GetRowLabel(primitive.Row), data.GetColumnLabel(primitive.Column), primitive);
		}

		public void Dispose()
		{
			this.sceneGraph.Dispose();
		}
	}
}
