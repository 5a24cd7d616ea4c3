using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>A layer of the chart: it knows its chart and core.</summary>
	public interface ILayer
	{
		IChartComponent ChartComponent { get; set; }
		ChartCore ChartCore { get; set; }
	}

	/// <summary>
	/// Base of every layer: holds the chart, the core, the data, the grid of axes shared with the
	/// other layers and the bounds the layer draws in, and fills a scene graph with primitives.
	/// </summary>
	[Serializable()]
	public abstract class Layer : ILayer
	{
		protected IChartComponent component;
		protected ChartCore core;
		protected IChartData data;
		protected bool dataIsValid = true;
		protected IColorModel colorModel;
		protected Rectangle outerBounds;
		protected Rectangle innerBounds;
		private string layerID = "";
		private IDictionary grid = new Hashtable();
		private ChartAppearance appearance;

		protected Layer(IChartComponent component, ChartCore core)
		{
			this.component = component;
			this.core = core;
		}

		public IChartComponent ChartComponent
		{
			get { return this.component; }
			set { this.component = value; }
		}

		public ChartCore ChartCore
		{
			get { return this.core; }
			set { this.core = value; }
		}

		/// <summary>The core (same as <see cref="ChartCore"/>).</summary>
		public ChartCore Core
		{
			get { return this.core; }
		}

		/// <summary>The axes by name ("X", "Y", "X2", "Y2", "Z"), shared by the layers of a chart.</summary>
		public IDictionary Grid
		{
			get { return this.grid; }
			set { this.grid = value; }
		}

		public virtual string LayerID
		{
			get { return this.layerID; }
			set { this.layerID = value; }
		}

		/// <summary>The path prefix given to the primitives of this layer.</summary>
		public string Path
		{
			get { return this.GetType().Name + "." + this.LayerID; }
		}

		public IChartData ChartData
		{
			get { return this.data; }
		}

		public IColorModel ChartColorModel
		{
			get { return this.colorModel; }
		}

		public Rectangle OuterBound
		{
			get { return this.outerBounds; }
		}

		public IChartData GetData()
		{
			return this.data;
		}

		public virtual void SetData(IChartData data)
		{
			this.data = data;
		}

		public virtual void SetupDataFilter()
		{
		}

		public virtual ChartAppearance GetAppearance()
		{
			return this.appearance;
		}

		public virtual void SetAppearance(ChartAppearance appearance)
		{
			this.appearance = appearance;
		}

		/// <summary>Sets the rectangle the layer draws in; the inner bounds start equal to it.</summary>
		public virtual void SetBounds(Rectangle bounds)
		{
			this.outerBounds = bounds;
			this.innerBounds = bounds;
		}

		public Rectangle GetOuterBounds()
		{
			return this.outerBounds;
		}

		public Rectangle GetInnerBounds()
		{
			return this.innerBounds;
		}

		public virtual bool IsVisible()
		{
			return true;
		}

		protected virtual void ValidateDataForChart()
		{
			this.dataIsValid = this.data != null;
		}

		public virtual string GetDataInvalidMessage()
		{
			return SR.GetString("SR_1011");
		}

		/// <summary>Checks the data; derived layers add their primitives after calling this.</summary>
		public virtual void FillSceneGraph(SceneGraph scene)
		{
			this.ValidateDataForChart();
		}
	}
}
