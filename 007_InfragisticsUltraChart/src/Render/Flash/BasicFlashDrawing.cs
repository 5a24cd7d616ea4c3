using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Render.Flash
{
	/// <summary>
	/// Turns filled and stroked paths into Flash shapes of the document: each path becomes a
	/// DefineShape3 placed on its own depth, or, between OpenButton and CloseButton, a state of a
	/// button that follows the container's link.
	/// </summary>
	internal class BasicFlashDrawing
	{
		private ArrayList buttonShapes;

		internal FlashDocument FlashDocument { get; set; }

		internal Graphics Graphics { get; set; }

		internal void FillFlashPath(Brush brush, GraphicsPath path)
		{
			this.AddShape(path, FillColor(brush), null);
		}

		internal void DrawFlashPath(Pen pen, GraphicsPath path)
		{
			this.AddShape(path, null, pen);
		}

		internal void FillPathString(Brush brush, GraphicsPath path)
		{
			this.AddShape(path, FillColor(brush), null);
		}

		/// <summary>Starts gathering the following shapes into one button.</summary>
		internal void OpenButton()
		{
			this.CloseButton();
			this.buttonShapes = new ArrayList();
		}

		/// <summary>Ends the open button, if any, and places it with the container's link.</summary>
		internal void CloseButton()
		{
			if (this.buttonShapes == null || this.FlashDocument == null)
			{
				this.buttonShapes = null;
				return;
			}
			ArrayList shapes = this.buttonShapes;
			this.buttonShapes = null;
			if (shapes.Count == 0)
				return;
			DefineButton button = new DefineButton();
			foreach (int id in shapes)
			{
				ButtonRecord up = new ButtonRecord();
				up.Set(id, new Matrix(), false);
				button.AddButtonRecord(up);
			}
			int buttonId = ++this.FlashDocument.ShapeID;
			FlashContainer container = this.FlashDocument.FlashContainer;
			button.Set(buttonId, container != null ? container.UrlString ?? "" : "");
			this.FlashDocument.Set(button);
			this.Place(buttonId);
		}

		private static Color FillColor(Brush brush)
		{
			SolidBrush solid = brush as SolidBrush;
			if (solid != null)
				return solid.Color;
			LinearGradientBrush gradient = brush as LinearGradientBrush;
			if (gradient != null)
				return gradient.LinearColors[0];
			return Color.Gray;
		}

		private void Place(int id)
		{
			PlaceObject2 place = new PlaceObject2();
			place.Set(id, new Matrix());
			this.FlashDocument.Set(place);
		}

		// One shape of straight edges (in twips) along the flattened path.
		private void AddShape(GraphicsPath path, Color? fill, Pen pen)
		{
			if (this.FlashDocument == null || path.PointCount == 0)
				return;
			using (GraphicsPath flat = (GraphicsPath)path.Clone())
			{
				flat.Flatten();
				PointF[] points = flat.PathPoints;
				byte[] types = flat.PathTypes;
				DefineShape3 shape = new DefineShape3();
				if (fill.HasValue)
				{
					FillStyle fillStyle = new FillStyle();
					fillStyle.Set(fill.Value);
					shape.Shape.FillStyles.AddFillStyle(fillStyle);
				}
				if (pen != null)
				{
					LineStyle lineStyle = new LineStyle();
					lineStyle.Set((int)System.Math.Max(pen.Width, 1), pen.Color);
					shape.Shape.LineStyles.AddLineStyle(lineStyle);
				}

				int startX = 0, startY = 0, x = 0, y = 0;
				for (int i = 0; i < points.Length; i++)
				{
					int px = (int)(points[i].X * 20), py = (int)(points[i].Y * 20);
					if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
					{
						if (i > 0 && (fill.HasValue) && (x != startX || y != startY))
							this.AddEdge(shape, startX - x, startY - y);
						StyleChangeRecord move = new StyleChangeRecord();
						move.FillStyle = fill.HasValue ? 1 : 0;
						move.LineStyle = pen != null ? 1 : 0;
						move.Set(px, py);
						shape.Shape.AddShapeRecord(move);
						startX = x = px;
						startY = y = py;
						continue;
					}
					this.AddEdge(shape, px - x, py - y);
					x = px;
					y = py;
					if ((types[i] & (byte)PathPointType.CloseSubpath) != 0 && (x != startX || y != startY))
					{
						this.AddEdge(shape, startX - x, startY - y);
						x = startX;
						y = startY;
					}
				}
				if (fill.HasValue && (x != startX || y != startY))
					this.AddEdge(shape, startX - x, startY - y);
				EndShapeRecord end = new EndShapeRecord();
				end.Set();
				shape.Shape.AddShapeRecord(end);

				int id = ++this.FlashDocument.ShapeID;
				shape.Set(id, flat.GetBounds());
				this.FlashDocument.Set(shape);
				if (this.buttonShapes != null)
					this.buttonShapes.Add(id);
				else
					this.Place(id);
			}
		}

		private void AddEdge(DefineShape3 shape, int dx, int dy)
		{
			StraightEdgeRecord edge = new StraightEdgeRecord();
			edge.Set(dx, dy);
			shape.Shape.AddShapeRecord(edge);
		}
	}
}
