using System;
using System.Collections;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.Win.UltraWinChart
{
	public partial class UltraChart
	{
		/// <summary>
		/// Finds the drawn primitive of the row and column (the given one, or the first of the
		/// type whose value matches when a value is given) and returns it with its outline points
		/// and a point inside it; null when the chart draws no such primitive.
		/// </summary>
		private ReverseHitTest HitTest(int row1, int column1, Primitive prim, object val, Type primitiveType)
		{
			Primitive found = prim ?? FindPrimitive(this.chartCore.SceneGraph, row1, column1, val, primitiveType ?? typeof(Primitive));
			if (found == null)
				return null;
			ReverseHitTest hit = new ReverseHitTest(HullOf(found), found);
			this.ResolveExclusivePoint(hit);
			return hit;
		}

		private static Primitive FindPrimitive(IList primitives, int row, int column, object val, Type primitiveType)
		{
			if (primitives == null)
				return null;
			foreach (Primitive p in primitives)
			{
				if (p == null)
					continue;
				if (p.Row == row && p.Column == column && primitiveType.IsInstanceOfType(p) && (val == null || object.Equals(p.Value, val)))
					return p;
				Primitive inner = FindPrimitive(p.GetPrimitives(), row, column, val, primitiveType);
				if (inner != null)
					return inner;
			}
			return null;
		}

		// The points that outline the primitive.
		private static Point[] HullOf(Primitive p)
		{
			if (p is DataPoint)
				return new Point[] { ((DataPoint)p).point };
			if (p is Box)
			{
				Rectangle r = ((Box)p).rect;
				return new Point[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) };
			}
			if (p is Ellipse)
			{
				Ellipse e = (Ellipse)p;
				Rectangle r = new Rectangle(e.p1, new Size(e.p2));
				return new Point[] { new Point(r.Left + r.Width / 2, r.Top), new Point(r.Right, r.Top + r.Height / 2), new Point(r.Left + r.Width / 2, r.Bottom), new Point(r.Left, r.Top + r.Height / 2) };
			}
			if (p is Polyline)
			{
				DataPoint[] points = ((Polyline)p).points;
				Point[] hull = new Point[points.Length];
				for (int i = 0; i < points.Length; i++)
					hull[i] = points[i].point;
				return hull.Length > 0 ? hull : null;
			}
			if (p is Polygon)
			{
				Polygon polygon = (Polygon)p;
				if (polygon.Points != null && polygon.Points.Length > 0)
					return polygon.Points;
				if (polygon.DataPoints != null && polygon.DataPoints.Length > 0)
				{
					Point[] hull = new Point[polygon.DataPoints.Length];
					for (int i = 0; i < hull.Length; i++)
						hull[i] = polygon.DataPoints[i].point;
					return hull;
				}
			}
			return null;
		}
	}
}
