using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>Base of the layers that draw 3D charts: colours of the items and the faces as primitives.</summary>
	public abstract class ChartLayer3D : Layer
	{
		protected ChartLayer3D(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		/// <summary>
		/// The start and end (outline) colours of an item: its own paint element's, else the
		/// colour model's for its row and column, at the colour appearance's alpha level.
		/// </summary>
		internal void GetColors(out Color start, out Color end, IColorModel model, int row, int column, double value,
			ColorAppearance appColor, IDataPoint point, IChartData data, bool useAlpha, bool byRow)
		{
			if (point != null && point.PE != null)
			{
				start = point.PE.Fill;
				end = point.PE.FillStopColor;
			}
			else if (model != null)
			{
				start = model.getFillColor(column, byRow ? row : column, value);
				end = model.getOutlineColor(column, byRow ? row : column, value);
			}
			else
			{
				start = Color.Gray;
				end = Color.DimGray;
			}
			if (useAlpha && appColor != null)
			{
				start = Color.FromArgb(appColor.AlphaLevel, start);
				end = Color.FromArgb(appColor.AlphaLevel, end);
			}
		}

		/// <summary>Adds the faces to the scene as filled paths, and their outlines when the view draws outlines.</summary>
		internal void PreparePathPrimitives(ArrayList outlinePrimitives, ArrayList fillPrimitives, ColorAppearance appColor,
			SceneGraph scene, View3DAppearance view, ChartType chartType)
		{
			foreach (Path3D face in fillPrimitives)
			{
				Infragistics.UltraChart.Core.Primitives.Path path = this.MakePath(face, chartType);
				path.Brush = face.Brush;
				path.PE = new PaintElement(face.Brush is SolidBrush ? ((SolidBrush)face.Brush).Color : face.FillColor);
				path.PE.Stroke = Color.Transparent;
				path.Caps = PCaps.HitTest | PCaps.Tooltip | PCaps.Data;
				scene.Add(path);
			}
			if (view == null || !view.Outline)
				return;
			foreach (Path3D face in outlinePrimitives)
			{
				Infragistics.UltraChart.Core.Primitives.Path outline = this.MakePath(face, chartType);
				outline.PE = new PaintElement(Color.Transparent);
				outline.PE.Stroke = face.OutlineColor;
				scene.Add(outline);
			}
		}

		private Infragistics.UltraChart.Core.Primitives.Path MakePath(Path3D face, ChartType chartType)
		{
			Infragistics.UltraChart.Core.Primitives.Path path = new Infragistics.UltraChart.Core.Primitives.Path();
			path.GraphicsPath = face.Path;
			ValueInfo info = face.Info as ValueInfo;
			if (info != null)
			{
				path.Row = info.Row;
				path.Column = info.Column;
				path.Value = info.Value;
				path.DataPoint = info.DataPoint as IDataPoint;
				path.Series = info.Series as ISeries;
			}
			path.Layer = this;
			path.Chart = chartType;
			path.Path = this.Path;
			return path;
		}
	}

	/// <summary>The 3D doughnut: the 3D pie with a hole.</summary>
	public class Doughnut3DLayer : Pie3DLayer
	{
		public Doughnut3DLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance(ChartAppearanceTypes.Doughnut);
		}
	}

	public abstract partial class Axis3D
	{
		protected Axis3D(IChartComponent component, ChartCore core, AxisNumber axisNumber) : base(component, core)
		{
			this.axisNumber = axisNumber;
		}
	}
}
