using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>The chart's background and border.</summary>
	public class BorderLayer : Layer
	{
		private Color backgroundColor = Color.White;
		private Image backgroundImage;

		public BorderLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			this.LayerID = "Border";
		}

		public ImageFitStyle BackgroundImageStyle { get; set; } = ImageFitStyle.StretchedFit;

		public Color GetBackgroundColor() { return this.backgroundColor; }

		public void SetBackgroundColor(Color color) { this.backgroundColor = color; }

		public Image GetBackgroundImage() { return this.backgroundImage; }

		public void SetBackgroundImage(Image image) { this.backgroundImage = image; }

		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance(ChartAppearanceTypes.Border);
		}

		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			BorderAppearance border = this.GetAppearance() as BorderAppearance;
			int inset = (border != null ? border.Thickness : 0) + 2;
			this.innerBounds = Rectangle.Inflate(bounds, -inset, -inset);
		}

		/// <summary>Fills the chart with the background colour (or image) and draws the border.</summary>
		public override void FillSceneGraph(SceneGraph scene)
		{
			Box back = new Box(this.outerBounds);
			back.PE = this.backgroundImage != null ? new PaintElement(this.backgroundImage) : new PaintElement(this.backgroundColor);
			back.PE.Stroke = Color.Transparent;
			back.Path = "Border.Background";
			scene.Add(back);
			BorderAppearance border = this.GetAppearance() as BorderAppearance;
			if (border != null && border.Thickness > 0)
			{
				Box frame = new Box(new Rectangle(this.outerBounds.X, this.outerBounds.Y, this.outerBounds.Width - 1, this.outerBounds.Height - 1));
				frame.PE = new PaintElement(Color.Transparent);
				frame.PE.Stroke = border.Color;
				frame.PE.StrokeWidth = border.Thickness;
				frame.lineStyle.DrawStyle = border.DrawStyle;
				frame.Path = "Border.Frame";
				scene.Add(frame);
			}
		}
	}

	/// <summary>The titles at the four edges of the chart.</summary>
	public class TitleLayer : Layer
	{
		private static readonly ChartAppearanceTypes[] titles = { ChartAppearanceTypes.TitleTop, ChartAppearanceTypes.TitleBottom, ChartAppearanceTypes.TitleLeft, ChartAppearanceTypes.TitleRight };

		public TitleLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			this.LayerID = "Title";
		}

		private static bool Shown(TitleAppearance title)
		{
			return title != null && title.Visible && !string.IsNullOrEmpty(title.Text);
		}

		private static int Room(TitleAppearance title)
		{
			if (title.Extent > 0)
				return title.Extent;
			Font font = title.Font ?? SystemFonts.DefaultFont;
			return font.Height + 4;
		}

		/// <summary>Takes each shown title's room from its edge; the rest is left to the chart.</summary>
		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			Rectangle inner = bounds;
			foreach (ChartAppearanceTypes type in titles)
			{
				TitleAppearance title = this.component.GetChartAppearance(type) as TitleAppearance;
				if (!Shown(title))
					continue;
				int room = Room(title);
				switch (title.Location)
				{
					case TitleLocation.Top: inner = Rectangle.FromLTRB(inner.Left, inner.Top + room, inner.Right, inner.Bottom); break;
					case TitleLocation.Bottom: inner = Rectangle.FromLTRB(inner.Left, inner.Top, inner.Right, inner.Bottom - room); break;
					case TitleLocation.Left: inner = Rectangle.FromLTRB(inner.Left + room, inner.Top, inner.Right, inner.Bottom); break;
					case TitleLocation.Right: inner = Rectangle.FromLTRB(inner.Left, inner.Top, inner.Right - room, inner.Bottom); break;
				}
			}
			this.innerBounds = inner;
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			foreach (ChartAppearanceTypes type in titles)
			{
				TitleAppearance title = this.component.GetChartAppearance(type) as TitleAppearance;
				if (!Shown(title))
					continue;
				int room = Room(title);
				Rectangle r = this.outerBounds;
				LabelStyle style = new LabelStyle();
				style.Font = title.Font ?? SystemFonts.DefaultFont;
				style.FontColor = title.FontColor;
				style.HorizontalAlign = title.HorizontalAlign;
				style.VerticalAlign = title.VerticalAlign;
				switch (title.Location)
				{
					case TitleLocation.Top: r = new Rectangle(r.Left, r.Top, r.Width, room); break;
					case TitleLocation.Bottom: r = new Rectangle(r.Left, r.Bottom - room, r.Width, room); break;
					case TitleLocation.Left: r = new Rectangle(r.Left, r.Top, room, r.Height); style.Orientation = TextOrientation.VerticalLeftFacing; break;
					case TitleLocation.Right: r = new Rectangle(r.Right - room, r.Top, room, r.Height); style.Orientation = TextOrientation.VerticalRightFacing; break;
				}
				Text text = new Text(r, title.Text, style);
				text.Path = "Title." + title.Location;
				scene.Add(text);
			}
		}
	}

	/// <summary>The legend: a swatch and the label of each series.</summary>
	public class LegendLayer : Layer
	{
		public LegendLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			this.LayerID = "Legend";
		}

		public void SetColorModel(IColorModel model)
		{
			this.colorModel = model;
		}

		public override ChartAppearance GetAppearance()
		{
			return this.component.GetChartAppearance(ChartAppearanceTypes.Legend);
		}

		public override bool IsVisible()
		{
			LegendAppearance legend = this.GetAppearance() as LegendAppearance;
			return legend != null && legend.Visible && this.data != null;
		}

		/// <summary>Takes the legend's share (SpanPercentage) of the area at its edge.</summary>
		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			if (!this.IsVisible())
				return;
			LegendAppearance legend = (LegendAppearance)this.GetAppearance();
			int span = Math.Max(legend.SpanPercentage, 1);
			Rectangle r = bounds, inner = bounds;
			switch (legend.Location)
			{
				case LegendLocation.Left:
					r.Width = bounds.Width * span / 100; inner = Rectangle.FromLTRB(r.Right, bounds.Top, bounds.Right, bounds.Bottom); break;
				case LegendLocation.Top:
					r.Height = bounds.Height * span / 100; inner = Rectangle.FromLTRB(bounds.Left, r.Bottom, bounds.Right, bounds.Bottom); break;
				case LegendLocation.Bottom:
					r.Height = bounds.Height * span / 100; r.Y = bounds.Bottom - r.Height; inner = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right, r.Top); break;
				default:
					r.Width = bounds.Width * span / 100; r.X = bounds.Right - r.Width; inner = Rectangle.FromLTRB(bounds.Left, bounds.Top, r.Left, bounds.Bottom); break;
			}
			this.outerBounds = r;
			this.innerBounds = inner;
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			if (!this.IsVisible())
				return;
			LegendAppearance legend = (LegendAppearance)this.GetAppearance();
			Font font = legend.Font ?? SystemFonts.DefaultFont;
			int line = font.Height + 2;
			for (int row = 0; row < this.data.GetRowCount(); row++)
			{
				int y = this.outerBounds.Top + 4 + row * line;
				if (y + line > this.outerBounds.Bottom)
					break;
				Box swatch = new Box(new Rectangle(this.outerBounds.Left + 4, y + 2, line - 4, line - 4));
				swatch.PE = new PaintElement(this.colorModel != null ? this.colorModel.getFillColor(0, row, 0) : Color.Gray);
				swatch.Path = "Legend.Swatch";
				scene.Add(swatch);
				LabelStyle style = new LabelStyle();
				style.Font = font;
				style.FontColor = legend.FontColor;
				style.VerticalAlign = StringAlignment.Center;
				Text label = new Text(new Rectangle(this.outerBounds.Left + line + 4, y, this.outerBounds.Width - line - 6, line), Convert.ToString(this.data.GetRowLabel(row)), style);
				label.Path = "Legend.Label";
				scene.Add(label);
			}
		}
	}

	/// <summary>Highlights and other adornments drawn over the chart, clipped to the plot area.</summary>
	public class AdornmentLayer : Layer
	{
		public Primitive highlightPrimitive;

		public AdornmentLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			this.LayerID = "Adornment";
		}

		public Rectangle ClipBounds { get; private set; }

		public void InitializeClipBounds()
		{
			this.ClipBounds = this.innerBounds;
		}

		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			this.ClipBounds = bounds;
		}

		/// <summary>Clips to the plot area of the primitive's layer.</summary>
		public void RefreshClipBoundsForCompositeChart(Primitive primitive)
		{
			Layer layer = primitive != null ? primitive.Layer as Layer : null;
			this.ClipBounds = layer != null ? layer.GetOuterBounds() : this.innerBounds;
		}

		public void Clear()
		{
			this.highlightPrimitive = null;
		}

		/// <summary>Draws the highlight of the primitive in the tooltip's highlight colours.</summary>
		public void FillSceneGraph(WinTooltipAppearance tooltips, SceneGraph scene, Primitive primitive)
		{
			this.highlightPrimitive = primitive;
			if (primitive == null || tooltips == null || !tooltips.HighlightDataPoint)
				return;
			primitive.Highlight(scene, tooltips.HighlightOutlineColor, tooltips.HighlightFillColor);
		}
	}

	/// <summary>The tooltip of the data under the pointer.</summary>
	public class TooltipLayer : Layer
	{
		public TooltipLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
			this.LayerID = "Tooltip";
		}

		/// <summary>The text of the last tooltip; empty when the primitive has none.</summary>
		public string Text { get; private set; } = string.Empty;

		/// <summary>The label format of the tooltip for the primitive.</summary>
		public static string GetTooltipFormat(ChartType chartType, Primitive primitive, WinTooltipAppearance tooltips, ChartCore core)
		{
			if (tooltips == null)
				return "<DATA_VALUE>";
			switch (tooltips.Format)
			{
				case TooltipStyle.None: return "";
				case TooltipStyle.Custom: return tooltips.FormatString ?? "";
				case TooltipStyle.LabelPlusDataValue: return "<ITEM_LABEL>: <DATA_VALUE>";
				case TooltipStyle.RowColumnPlusDataValue: return "<SERIES_LABEL>, <ITEM_LABEL>: <DATA_VALUE>";
				default: return "<DATA_VALUE>";
			}
		}

		/// <summary>Puts the tooltip text of the primitive's data into the scene.</summary>
		public void FillSceneGraph(SceneGraph scene, Primitive primitive)
		{
			this.Text = string.Empty;
			if (primitive == null || (primitive.Caps & PCaps.Tooltip) == 0)
				return;
			Infragistics.UltraChart.Shared.Events.ChartDataEventArgs info = this.core.GetChartInfoFromPrimitive(primitive);
			if (info == null)
				return;
			this.core.Environment["DATA_VALUE"] = info.DataValue;
			this.core.Environment["DATA_ROW"] = info.DataRow;
			this.core.Environment["DATA_COLUMN"] = info.DataColumn;
			this.core.Environment["SERIES_LABEL"] = info.RowLabel;
			this.core.Environment["ITEM_LABEL"] = info.ColumnLabel;
			WinTooltipAppearance tooltips = this.component.GetChartAppearance(ChartAppearanceTypes.Tooltip) as WinTooltipAppearance;
			this.Text = LabelFormatter.replaceKeywords(this.core.Environment, GetTooltipFormat(this.core.ChartType, primitive, tooltips, this.core));
			if (this.Text.Length == 0)
				return;
			LabelStyle style = new LabelStyle();
			if (tooltips != null && tooltips.Font != null)
				style.Font = tooltips.Font;
			Size size = Platform.GetStringSizePixels(this.Text, style.Font);
			this.SetBounds(new Rectangle(0, 0, size.Width + 6, size.Height + 4));
			scene.Add(new Text(new Rectangle(3, 2, size.Width, size.Height), this.Text, style));
		}
	}

	/// <summary>The cross hair that follows the pointer.</summary>
	public class CrossHairLayer : Layer
	{
		public int hairx = -1;
		public int hairy = -1;

		public CrossHairLayer(IChartComponent component, ChartCore core) : base(component, core)
		{
		}

		public ChartType ChartType { get; set; }
		public Point Center { get; set; }
		public double Radius { get; set; }

		public void SetBounds(int x, int y, int width, int height)
		{
			this.SetBounds(new Rectangle(x, y, width, height));
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			if (this.hairx < 0 || this.hairy < 0)
				return;
			Line h = new Line(new Point(this.outerBounds.Left, this.hairy), new Point(this.outerBounds.Right, this.hairy));
			Line v = new Line(new Point(this.hairx, this.outerBounds.Top), new Point(this.hairx, this.outerBounds.Bottom));
			h.PE.Stroke = v.PE.Stroke = Color.Gray;
			scene.Add(h);
			scene.Add(v);
		}
	}
}
