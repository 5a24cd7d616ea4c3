using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Infragistics.UltraChart.Render
{
	/// <summary>A drawing surface of the renderer (image, SVG or Flash).</summary>
	internal interface IGraphics
	{
		void FillPolygon(Brush brush, PointF[] points);
		void FillEllipse(Brush brush, float x, float y, float width, float height);
		void FillPolygon(Brush brush, Point[] points, FillMode fillMode);
		void FillPie(Brush brush, float x, float y, float width, float height, float startAngle, float sweepAngle);
		void FillPath(Brush brush, GraphicsPath path);
		void FillRectangle(Brush brush, Rectangle rect);
		void FillEllipse(Brush brush, int x, int y, int width, int height);
		void DrawEllipse(Pen pen, float x, float y, float width, float height);
		void DrawLine(Pen pen, float x1, float y1, float x2, float y2);
		void DrawPolygon(Pen pen, PointF[] points);
		void DrawRectangle(Pen pen, Rectangle rect);
		void DrawArc(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		void DrawPolygon(Pen pen, Point[] points);
		void DrawImage(Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, ImageAttributes imageAttr);
		void DrawImageUnscaled(Image image, Rectangle rect);
		void DrawString(string s, Font font, Brush brush, float x, float y);
		void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format);
		void DrawImage(Image image, RectangleF destRect, RectangleF srcRect, GraphicsUnit srcUnit);
		void DrawImage(Image image, Rectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit);
		void DrawLine(Pen pen, int x1, int y1, int x2, int y2);
		void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format);
		void DrawLines(Pen pen, Point[] points);
		void DrawEllipse(Pen pen, int x, int y, int width, int height);
		void DrawLine(Pen pen, Point pt1, Point pt2);
		void DrawPath(Pen pen, GraphicsPath path);
		void DrawImage(Image image, int x, int y, int width, int height);
		Graphics Graphics { get; set; }
		void SetClip(Region region, CombineMode combineMode);
		void ResetClip();
		SmoothingMode SmoothingMode { get; set; }
		void MultiplyTransform(Matrix matrix, MatrixOrder order);
		void ResetTransform();
		SizeF MeasureString(string text, Font font, int width, StringFormat format);
		void DrawPie(Pen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
		Matrix Transform { get; set; }
		void SetClip(GraphicsPath path, CombineMode combineMode);
		Region Clip { get; set; }
		void SetClip(Rectangle rect);
		SizeF MeasureString(string text, Font font);
		void SetClip(GraphicsPath path);
		void Dispose();
	}
}
