using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraChart.Core
{
	/// <summary>A point or direction in 3D.</summary>
	[Serializable]
	public class Vector3
	{
		public float X;
		public float Y;
		public float Z;

		public Vector3()
		{
		}

		public Vector3(Vector3 copy)
		{
			this.X = copy.X;
			this.Y = copy.Y;
			this.Z = copy.Z;
		}

		public Vector3(float x, float y, float z)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}
	}

	/// <summary>
	/// A 3D transformation: rotations about the axes and a translation (applied in the order
	/// given), followed for points by a perspective seen from EyeDistance in front of the scene.
	/// </summary>
	public class Matrix3
	{
		private double[,] m = Identity();

		/// <summary>The distance of the eye from the scene's origin plane; 0 means no perspective.</summary>
		public float EyeDistance { get; set; }

		private static double[,] Identity()
		{
			return new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
		}

		// Applies the step after the transformations so far.
		private void Then(double[,] step)
		{
			double[,] r = new double[4, 4];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++)
						r[i, j] += step[i, k] * this.m[k, j];
			this.m = r;
		}

		public void RotateX(float angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			this.Then(new double[,] { { 1, 0, 0, 0 }, { 0, c, -s, 0 }, { 0, s, c, 0 }, { 0, 0, 0, 1 } });
		}

		public void RotateY(float angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			this.Then(new double[,] { { c, 0, s, 0 }, { 0, 1, 0, 0 }, { -s, 0, c, 0 }, { 0, 0, 0, 1 } });
		}

		public void RotateZ(float angle)
		{
			double c = Math.Cos(angle), s = Math.Sin(angle);
			this.Then(new double[,] { { c, -s, 0, 0 }, { s, c, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } });
		}

		public void Translate(Vector3 offset)
		{
			this.Then(new double[,] { { 1, 0, 0, offset.X }, { 0, 1, 0, offset.Y }, { 0, 0, 1, offset.Z }, { 0, 0, 0, 1 } });
		}

		/// <summary>Transforms the point in place, with perspective.</summary>
		public void Transform(Vector3 v)
		{
			this.Transform(v, true);
		}

		/// <summary>Transforms the vector in place; the perspective is applied only when asked for.</summary>
		public void Transform(Vector3 v, bool perspective)
		{
			if (v == null)
				return;
			double x = this.m[0, 0] * v.X + this.m[0, 1] * v.Y + this.m[0, 2] * v.Z + this.m[0, 3];
			double y = this.m[1, 0] * v.X + this.m[1, 1] * v.Y + this.m[1, 2] * v.Z + this.m[1, 3];
			double z = this.m[2, 0] * v.X + this.m[2, 1] * v.Y + this.m[2, 2] * v.Z + this.m[2, 3];
			if (perspective && this.EyeDistance > 0)
			{
				double f = this.EyeDistance / Math.Max(this.EyeDistance - z, 1e-3);
				x *= f;
				y *= f;
			}
			v.X = (float)x;
			v.Y = (float)y;
			v.Z = (float)z;
		}
	}
}

namespace Infragistics.UltraChart.Core.Layers
{
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;

	/// <summary>A flat face given by its corners.</summary>
	internal class Plane
	{
		public Plane(Vector3[] points)
		{
			this.Points = points;
		}

		public Vector3[] Points { get; }

		public void Transform(Matrix3 matrix)
		{
			foreach (Vector3 p in this.Points)
				matrix.Transform(p);
		}
	}

	/// <summary>
	/// A projected face of a 3D chart: its 2D path, its depth for ordering, the points that tell
	/// whether it faces the viewer, and its colours and brush.
	/// </summary>
	internal class Path3D
	{
		public string Name = "";
		public GraphicsPath Path;
		public Vector3 ZOrder = new Vector3();
		public Vector3 YMainPosition = new Vector3();
		public Vector3 AnglePosition = new Vector3();
		public Vector3[] Visibles;
		public Vector3[] Light;
		public Vector3[] GradientPoints;
		public Plane Plane;
		public Color FillColor;
		public Color OutlineColor;
		public RectangleF BoundingRect;
		public RectangleF Bound;
		public Brush Brush;
		public bool Curve;
		public object Info;
		public int PointIndex;

		/// <summary>Copies the attributes (not the path) of another face.</summary>
		public void SetAttributes(Path3D other)
		{
			this.Name = other.Name;
			this.YMainPosition = other.YMainPosition;
			this.AnglePosition = other.AnglePosition;
			this.Visibles = other.Visibles;
			this.Light = other.Light;
			this.GradientPoints = other.GradientPoints;
			this.Plane = other.Plane;
			this.FillColor = other.FillColor;
			this.OutlineColor = other.OutlineColor;
			this.BoundingRect = other.BoundingRect;
			this.Curve = other.Curve;
			this.Info = other.Info;
			this.PointIndex = other.PointIndex;
		}

		/// <summary>
		/// True when the face turns towards the viewer: the normal through its three visibility
		/// points points out of the screen. Faces without such points are always visible.
		/// </summary>
		public bool IsVisible()
		{
			if (this.Visibles == null || this.Visibles.Length < 3 || this.Visibles[0] == null || this.Visibles[1] == null || this.Visibles[2] == null)
				return true;
			Vector3 a = this.Visibles[0], b = this.Visibles[1], c = this.Visibles[2];
			double ux = a.X - b.X, uy = a.Y - b.Y;
			double vx = c.X - b.X, vy = c.Y - b.Y;
			return ux * vy - uy * vx <= 0;
		}

		/// <summary>Adds this face to the depth order.</summary>
		internal virtual void Add(ZOrder3D order)
		{
			order.AddPath(this);
		}
	}

	/// <summary>A curved surface between two outlines, split into faces for drawing.</summary>
	internal class ComplexPath3D : Path3D
	{
		private GraphicsPath3D top;
		private GraphicsPath3D bottom;
		private readonly ArrayList faces = new ArrayList();

		public void Set(GraphicsPath3D top, GraphicsPath3D bottom)
		{
			this.top = top;
			this.bottom = bottom;
		}

		public void Transform(Matrix3 matrix)
		{
			this.top.Transform(matrix);
			this.bottom.Transform(matrix);
			matrix.Transform(this.YMainPosition, true);
			matrix.Transform(this.AnglePosition);
		}

		/// <summary>Splits the surface into four-cornered faces between matching points of the outlines.</summary>
		public void Split()
		{
			this.faces.Clear();
			Vector3[] a = this.top.GetPointsTD();
			Vector3[] b = this.bottom.GetPointsTD();
			int n = Math.Min(a.Length, b.Length);
			for (int i = 0; i + 1 < n; i++)
			{
				// The bottom outline runs the other way round.
				Vector3 b0 = b[n - 1 - i], b1 = b[n - 2 - i];
				GraphicsPath3D face = new GraphicsPath3D();
				face.Set(new Vector3[] { a[i], a[i + 1], b1, b0 });
				face.SetAttributes(this);
				face.YMainPosition = new Vector3((a[i].X + b0.X) / 2, (a[i].Y + b0.Y) / 2, (a[i].Z + a[i + 1].Z + b0.Z + b1.Z) / 4);
				face.Visibles = new Vector3[] { new Vector3(a[i]), new Vector3(a[i + 1]), new Vector3(b1) };
				face.PointIndex = i;
				this.faces.Add(face);
			}
		}

		internal override void Add(ZOrder3D order)
		{
			foreach (GraphicsPath3D face in this.faces)
				face.Add(order);
		}
	}

	/// <summary>Orders the faces of a 3D chart from back to front (painter's order).</summary>
	internal abstract class ZOrder3D
	{
		/// <summary>True when the chart is drawn for Flash, where fills are half transparent.</summary>
		internal bool Flash { get; set; }

		internal abstract void AddPath(Path3D path);

		/// <summary>The colour moved towards white (lighter) or black by the amount (0..1).</summary>
		internal Color GradientPosition(Color color, bool lighter, float amount)
		{
			double f = Math.Min(Math.Max(amount, 0f), 1f);
			if (lighter)
				return Color.FromArgb(color.A, (int)(color.R + (255 - color.R) * f), (int)(color.G + (255 - color.G) * f), (int)(color.B + (255 - color.B) * f));
			return Color.FromArgb(color.A, (int)(color.R * (1 - f)), (int)(color.G * (1 - f)), (int)(color.B * (1 - f)));
		}

		/// <summary>The angle (radians) between two vectors.</summary>
		internal float FindAngle3D(Vector3 a, Vector3 b)
		{
			double la = Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z), lb = Math.Sqrt(b.X * b.X + b.Y * b.Y + b.Z * b.Z);
			if (la == 0 || lb == 0)
				return 0;
			double cos = (a.X * b.X + a.Y * b.Y + a.Z * b.Z) / (la * lb);
			return (float)Math.Acos(Math.Min(Math.Max(cos, -1), 1));
		}

		/// <summary>
		/// Whether the faces are to be ordered as seen from straight above. The charts built here
		/// order their faces by depth alone, so this is false and the corner is empty.
		/// </summary>
		internal bool IsTopView(ArrayList paths, out PointF leftBottom)
		{
			leftBottom = PointF.Empty;
			return false;
		}

		/// <summary>
		/// Settles which walls of the scene face the viewer. The charts built here draw no walls,
		/// so there is nothing to settle.
		/// </summary>
		internal void VisibleSceneSides(ArrayList paths)
		{
		}

		/// <summary>Moves the faces of the scene side (by name) out of the list into the target; true when they go in front.</summary>
		internal bool SplitSceneElements(ArrayList paths, SceneSideElement side, ArrayList target)
		{
			string name = side.ToString();
			for (int i = paths.Count - 1; i >= 0; i--)
			{
				Path3D path = (Path3D)paths[i];
				if (path.Name == name)
				{
					target.Insert(0, path);
					paths.RemoveAt(i);
				}
			}
			return false;
		}

		/// <summary>
		/// Gives each face its brush: the fill colour, shaded (when lit) by how far the face turns
		/// away from the viewer, and, for curved faces of cylinders, a gradient across the curve
		/// (along X for columns, along Y for bars).
		/// </summary>
		protected ArrayList GetFillPrimitives(bool light, ArrayList paths, PointF center, bool vertical, bool cylinder)
		{
			foreach (Path3D path in paths)
			{
				if (path.Path != null)
					path.Path.CloseAllFigures();
				Color color = path.FillColor;
				if (light && path.Visibles != null && path.Visibles.Length >= 3 && path.Visibles[0] != null)
				{
					Vector3 a = path.Visibles[0], b = path.Visibles[1], c = path.Visibles[2];
					Vector3 normal = new Vector3((a.Y - b.Y) * (c.Z - b.Z) - (a.Z - b.Z) * (c.Y - b.Y), (a.Z - b.Z) * (c.X - b.X) - (a.X - b.X) * (c.Z - b.Z), (a.X - b.X) * (c.Y - b.Y) - (a.Y - b.Y) * (c.X - b.X));
					float angle = this.FindAngle3D(normal, new Vector3(0, 0, 1));
					color = this.GradientPosition(color, false, (float)(Math.Min(angle, Math.PI - angle) / Math.PI));
				}
				if (cylinder && path.Curve && path.BoundingRect.Width > 0 && path.BoundingRect.Height > 0)
					path.Brush = new LinearGradientBrush(path.BoundingRect, this.GradientPosition(color, true, 0.4f), this.GradientPosition(color, false, 0.3f), vertical ? 0f : 90f);
				else
					path.Brush = new SolidBrush(this.Flash ? Color.FromArgb(128, color) : color);
			}
			return paths;
		}

		/// <summary>The faces to outline: the visible ones, then (behind them) none of the hidden ones.</summary>
		protected ArrayList GetOutlinePrimitives(ArrayList invisible, ArrayList visible, PointF center)
		{
			ArrayList outlines = new ArrayList();
			foreach (Path3D path in visible)
				if (path.Path != null)
					outlines.Add(path);
			return outlines;
		}

		/// <summary>Gives the curved faces of a cylinder the depth of their centre so the cylinder sorts as one piece.</summary>
		internal void SetCurveZ(Path3D[] list)
		{
			foreach (Path3D path in list)
				if (path.Curve)
					path.ZOrder.Z = path.YMainPosition.Z;
		}
	}

	/// <summary>The place of a label of a 3D chart and its leader line.</summary>
	internal class Label3DPosition
	{
		public Vector3 LabelPosition;
		public Vector3 AxisPosition;
		public Color color;
		public double Value;
		public double PercentValue;
		public string Label;
	}

	/// <summary>A value of a 3D chart with its colours and the data it comes from.</summary>
	internal class ValueInfo
	{
		public double Value;
		public Color FillColor;
		public Color OutlineColor;
		public int Row;
		public int Column;
		public object DataPoint;
		public object Series;
	}

	/// <summary>Base of the 3D chart builders: the view's rotation and perspective.</summary>
	internal abstract class ChartType3D
	{
		protected float angleX;
		protected float angleY;
		protected float angleZ;
		protected int perspective;

		protected ChartType3D(float angleX, float angleY, float angleZ, int perspective)
		{
			this.angleX = angleX;
			this.angleY = angleY;
			this.angleZ = angleZ;
			this.perspective = perspective;
		}
	}
}
