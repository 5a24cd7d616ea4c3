using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>The room of a 3D column or bar chart: its bounds and the value ranges along X, Y and Z.</summary>
	internal class Scene3D
	{
		public Scene3D(RectangleF bounds, float maxValue, float itemCount, float xMin, float xMax, float yMin, float yMax, float zMin, float zMax, Color wallColor)
		{
			this.Bounds = bounds;
			this.XMin = xMin;
			this.XMax = xMax > xMin ? xMax : xMin + 1;
			this.YMin = yMin;
			this.YMax = yMax > yMin ? yMax : yMin + 1;
			this.ZMin = zMin;
			this.ZMax = zMax > zMin ? zMax : zMin + 1;
			this.WallColor = wallColor;
		}

		public RectangleF Bounds { get; }
		public float XMin { get; }
		public float XMax { get; }
		public float YMin { get; }
		public float YMax { get; }
		public float ZMin { get; }
		public float ZMax { get; }
		public Color WallColor { get; }

		/// <summary>Half the edge of the cube the scene is drawn in.</summary>
		public float Half
		{
			get { return Math.Min(this.Bounds.Width, this.Bounds.Height) / 3f; }
		}

		/// <summary>The local 3D point (centred, Y down) of the scene values.</summary>
		public Vector3 Map(double x, double y, double z)
		{
			float h = this.Half;
			return new Vector3(
				(float)((x - this.XMin) / (this.XMax - this.XMin) * 2 * h - h),
				(float)(h - (y - this.YMin) / (this.YMax - this.YMin) * 2 * h),
				(float)((z - this.ZMin) / (this.ZMax - this.ZMin) * 2 * h - h));
		}
	}

	/// <summary>Builds box-shaped faces of 3D charts.</summary>
	internal abstract class BoxChart3D : ChartType3D
	{
		protected readonly Scene3D scene;
		protected readonly double widthX;
		protected readonly double widthZ;
		protected readonly ArrayList faces = new ArrayList();
		private readonly ArrayList boxes = new ArrayList();

		protected BoxChart3D(Scene3D scene, float angleX, float angleY, float angleZ, int perspective, double widthX, double widthZ)
			: base(angleX, angleY, angleZ, perspective)
		{
			this.scene = scene;
			this.widthX = widthX;
			this.widthZ = widthZ;
		}

		/// <summary>Adds an item at the position (pos, zPos) with its value.</summary>
		public void Add(int row, int column, double pos, double zPos, double value, Color fill, Color outline)
		{
			ValueInfo info = new ValueInfo();
			info.Row = row;
			info.Column = column;
			info.Value = value;
			info.FillColor = fill;
			info.OutlineColor = outline;
			this.boxes.Add(new object[] { pos, zPos, info });
		}

		/// <summary>The scene corners of the item's box.</summary>
		protected abstract void BoxOf(double pos, double zPos, double value, out Vector3 min, out Vector3 max);

		protected abstract void Order(ArrayList faces);

		/// <summary>Builds the boxes' faces, turns and projects them, and orders them back to front.</summary>
		public void Initialize()
		{
			this.faces.Clear();
			foreach (object[] box in this.boxes)
			{
				Vector3 min, max;
				this.BoxOf((double)box[0], (double)box[1], ((ValueInfo)box[2]).Value, out min, out max);
				AddBox(this.faces, min, max, (ValueInfo)box[2]);
			}
			Matrix3 matrix = new Matrix3();
			matrix.RotateX(this.angleX);
			matrix.RotateY(this.angleY);
			matrix.RotateZ(this.angleZ);
			matrix.EyeDistance = Math.Min(this.scene.Bounds.Width, this.scene.Bounds.Height) * 1.2f + (100f - this.perspective) * 5f;
			Matrix3 place = new Matrix3();
			place.Translate(new Vector3(this.scene.Bounds.X + this.scene.Bounds.Width / 2, this.scene.Bounds.Y + this.scene.Bounds.Height / 2, 0));
			foreach (GraphicsPath3D face in this.faces)
			{
				face.Transform(matrix);
				face.Transform(place);
			}
			this.Order(this.faces);
		}

		// The six faces of the box; each face's visibility points give its inward normal.
		private static void AddBox(ArrayList faces, Vector3 min, Vector3 max, ValueInfo info)
		{
			float x0 = Math.Min(min.X, max.X), x1 = Math.Max(min.X, max.X);
			float y0 = Math.Min(min.Y, max.Y), y1 = Math.Max(min.Y, max.Y);
			float z0 = Math.Min(min.Z, max.Z), z1 = Math.Max(min.Z, max.Z);
			AddFace(faces, info, new[] { V(x0, y0, z1), V(x1, y0, z1), V(x1, y1, z1), V(x0, y1, z1) }, V(x0, y1, z1), V(x0, y0, z1), V(x1, y0, z1));
			AddFace(faces, info, new[] { V(x0, y0, z0), V(x1, y0, z0), V(x1, y1, z0), V(x0, y1, z0) }, V(x1, y0, z0), V(x0, y0, z0), V(x0, y1, z0));
			AddFace(faces, info, new[] { V(x1, y0, z0), V(x1, y0, z1), V(x1, y1, z1), V(x1, y1, z0) }, V(x1, y0, z1), V(x1, y0, z0), V(x1, y1, z0));
			AddFace(faces, info, new[] { V(x0, y0, z0), V(x0, y0, z1), V(x0, y1, z1), V(x0, y1, z0) }, V(x0, y1, z0), V(x0, y0, z0), V(x0, y0, z1));
			AddFace(faces, info, new[] { V(x0, y1, z0), V(x1, y1, z0), V(x1, y1, z1), V(x0, y1, z1) }, V(x1, y1, z0), V(x0, y1, z0), V(x0, y1, z1));
			AddFace(faces, info, new[] { V(x0, y0, z0), V(x1, y0, z0), V(x1, y0, z1), V(x0, y0, z1) }, V(x0, y0, z1), V(x0, y0, z0), V(x1, y0, z0));
		}

		private static Vector3 V(float x, float y, float z)
		{
			return new Vector3(x, y, z);
		}

		private static void AddFace(ArrayList faces, ValueInfo info, Vector3[] corners, Vector3 a, Vector3 b, Vector3 c)
		{
			GraphicsPath3D face = new GraphicsPath3D();
			face.Set(corners);
			face.Visibles = new Vector3[] { a, b, c };
			face.FillColor = info.FillColor;
			face.OutlineColor = info.OutlineColor;
			face.Info = info;
			face.YMainPosition = new Vector3((corners[0].X + corners[2].X) / 2, (corners[0].Y + corners[2].Y) / 2, (corners[0].Z + corners[2].Z) / 2);
			faces.Add(face);
		}
	}

	/// <summary>A 3D column chart: boxes standing on the floor.</summary>
	internal class ColumnChart3D : BoxChart3D
	{
		private readonly ZOrderColumn3D order = new ZOrderColumn3D();

		public ColumnChart3D(Scene3D scene, float angleX, float angleY, float angleZ, int perspective, double widthX, double widthZ,
			int stackStyle, bool stacked, bool cylinder, bool outline, int edgeSize, int baseValue, bool flat, bool flash)
			: base(scene, angleX, angleY, angleZ, perspective, widthX, widthZ)
		{
		}

		protected override void BoxOf(double pos, double zPos, double value, out Vector3 min, out Vector3 max)
		{
			min = this.scene.Map(pos - this.widthX / 2, this.scene.YMin, zPos - this.widthZ / 2);
			max = this.scene.Map(pos + this.widthX / 2, value, zPos + this.widthZ / 2);
		}

		protected override void Order(ArrayList faces)
		{
			foreach (GraphicsPath3D face in faces)
				face.Add(this.order);
			this.order.Sort(false);
		}

		public ArrayList GetFillPrimitives(bool light, bool cylinder)
		{
			return this.order.GetFillPrimitives(light, cylinder);
		}

		public ArrayList GetOutlinePrimitives()
		{
			return this.order.GetOutlinePrimitives();
		}
	}

	/// <summary>A 3D bar chart: boxes reaching out from the left wall.</summary>
	internal class BarChart3D : BoxChart3D
	{
		private readonly ZOrderBar3D order = new ZOrderBar3D();

		public BarChart3D(Scene3D scene, float angleX, float angleY, float angleZ, int perspective, double widthY, double widthZ,
			int stackStyle, bool stacked, bool cylinder, bool outline, int edgeSize, int baseValue, bool flat, bool flash)
			: base(scene, angleX, angleY, angleZ, perspective, widthY, widthZ)
		{
		}

		protected override void BoxOf(double pos, double zPos, double value, out Vector3 min, out Vector3 max)
		{
			min = this.scene.Map(this.scene.XMin, pos - this.widthX / 2, zPos - this.widthZ / 2);
			max = this.scene.Map(value, pos + this.widthX / 2, zPos + this.widthZ / 2);
		}

		protected override void Order(ArrayList faces)
		{
			foreach (GraphicsPath3D face in faces)
				face.Add(this.order);
			this.order.Sort(false);
		}

		public ArrayList GetFillPrimitives(bool light, bool cylinder)
		{
			return this.order.GetFillPrimitives(light, cylinder);
		}

		public ArrayList GetOutlinePrimitives()
		{
			return this.order.GetOutlinePrimitives();
		}
	}

	/// <summary>
	/// A 3D pie: each slice a wedge of the given thickness, its top, bottom, cut sides and rim
	/// turned and projected, ordered back to front; the slices' labels go above or below.
	/// </summary>
	internal class PieChart3D : ChartType3D
	{
		private const int ArcSteps = 24;
		private readonly PieType pieType;
		private readonly RectangleF bounds;
		private readonly float thickness;
		private readonly double breakDistance;
		private readonly ArrayList slices = new ArrayList();
		private readonly ArrayList faces = new ArrayList();
		private readonly ArrayList outlines = new ArrayList();
		public readonly ArrayList labelsTop = new ArrayList();
		public readonly ArrayList labelsBottom = new ArrayList();

		public PieChart3D(PieType pieType, RectangleF bounds, float angleX, float angleY, float angleZ, int perspective,
			int rings, float thickness, float edgeSize, double breakDistancePercentage, bool outlined, bool outline)
			: base(angleX, angleY, angleZ, perspective)
		{
			this.pieType = pieType;
			this.bounds = bounds;
			this.thickness = Math.Max(thickness, 1f);
			this.breakDistance = breakDistancePercentage;
		}

		private class Slice
		{
			public double Value;
			public Color Start;
			public Color End;
			public bool Exploded;
			public int Column;
			public int Row;
			public string Label;
			public IDataPoint Point;
			public NumericSeries Series;
			public bool Others;
			public int Ring;
		}

		public void AddSlice(double value, Color start, Color end, bool exploded, int ring, int column, int row, string label,
			IDataPoint point, NumericSeries series, bool others, string othersText)
		{
			Slice slice = new Slice();
			slice.Value = Math.Max(value, 0);
			slice.Start = start;
			slice.End = end;
			slice.Exploded = exploded;
			slice.Column = column;
			slice.Row = row;
			slice.Label = others ? othersText : label;
			slice.Point = point;
			slice.Series = series;
			slice.Others = others;
			slice.Ring = ring;
			this.slices.Add(slice);
		}

		public void Initialize()
		{
			this.faces.Clear();
			this.labelsTop.Clear();
			this.labelsBottom.Clear();
			// Each ring (concentric pies) is a full circle of its own, the first ring outermost.
			ArrayList rings = new ArrayList();
			Hashtable totals = new Hashtable();
			foreach (Slice s in this.slices)
			{
				if (!totals.ContainsKey(s.Ring))
				{
					totals[s.Ring] = 0.0;
					rings.Add(s.Ring);
				}
				totals[s.Ring] = (double)totals[s.Ring] + s.Value;
			}
			float fullRadius = Math.Min(this.bounds.Width, this.bounds.Height) / 2.5f;
			float hole = this.pieType == PieType.Doughnut || this.pieType == PieType.ConcentricDoughnut ? fullRadius / 2 : 0;
			float band = (fullRadius - hole) / Math.Max(rings.Count, 1);
			float half = this.thickness / 2;
			Hashtable angles = new Hashtable();
			ArrayList labels = new ArrayList();
			foreach (Slice s in this.slices)
			{
				double total = (double)totals[s.Ring];
				if (total <= 0)
					continue;
				int ringIndex = rings.IndexOf(s.Ring);
				float radius = fullRadius - band * ringIndex;
				float inner = radius - band;
				double angle = angles.ContainsKey(s.Ring) ? (double)angles[s.Ring] : 0.0;
				double sweep = s.Value / total * 2 * Math.PI;
				angles[s.Ring] = angle + sweep;
				double mid = angle + sweep / 2;
				float shift = s.Exploded ? (float)(radius * this.breakDistance / 100.0) : 0;
				float dx = (float)(Math.Cos(mid) * shift), dz = (float)(Math.Sin(mid) * shift);
				ValueInfo info = new ValueInfo();
				info.Value = s.Value;
				info.FillColor = s.Start;
				info.OutlineColor = s.End;
				info.Row = s.Row;
				info.Column = s.Column;
				info.DataPoint = s.Point;
				info.Series = s.Series;

				Vector3[] rimTop = Arc(radius, angle, sweep, -half, dx, dz);
				Vector3[] rimBottom = Arc(radius, angle, sweep, half, dx, dz);
				Vector3[] innerTop = Arc(inner, angle, sweep, -half, dx, dz);
				Vector3[] innerBottom = Arc(inner, angle, sweep, half, dx, dz);
				this.AddFace(Join(rimTop, Reverse(innerTop)), info, "Top", new Vector3(0, 1, 0));
				this.AddFace(Join(rimBottom, Reverse(innerBottom)), info, "Bottom", new Vector3(0, -1, 0));
				for (int i = 0; i + 1 < rimTop.Length; i++)
				{
					double a = angle + sweep * (i + 0.5) / ArcSteps;
					this.AddFace(new[] { rimTop[i], rimTop[i + 1], rimBottom[i + 1], rimBottom[i] }, info, "Rim", new Vector3((float)-Math.Cos(a), 0, (float)-Math.Sin(a)));
				}
				this.AddFace(new[] { innerTop[0], rimTop[0], rimBottom[0], innerBottom[0] }, info, "Side", new Vector3((float)-Math.Sin(angle), 0, (float)Math.Cos(angle)));
				int last = rimTop.Length - 1;
				this.AddFace(new[] { innerTop[last], rimTop[last], rimBottom[last], innerBottom[last] }, info, "Side", new Vector3((float)Math.Sin(angle + sweep), 0, (float)-Math.Cos(angle + sweep)));

				Label3DPosition label = new Label3DPosition();
				label.AxisPosition = new Vector3((float)Math.Cos(mid) * radius + dx, -half, (float)Math.Sin(mid) * radius + dz);
				label.LabelPosition = new Vector3((float)Math.Cos(mid) * radius * 1.2f + dx, -half, (float)Math.Sin(mid) * radius * 1.2f + dz);
				label.color = s.Start;
				label.Value = s.Value;
				label.PercentValue = s.Value / total * 100;
				label.Label = s.Label;
				labels.Add(label);
			}

			Matrix3 matrix = new Matrix3();
			matrix.RotateY(this.angleY);
			matrix.RotateX(this.angleX);
			matrix.RotateZ(this.angleZ);
			matrix.EyeDistance = Math.Min(this.bounds.Width, this.bounds.Height) * 1.2f + (100f - this.perspective) * 5f;
			Matrix3 place = new Matrix3();
			place.Translate(new Vector3(this.bounds.X + this.bounds.Width / 2, this.bounds.Y + this.bounds.Height / 2, 0));
			foreach (GraphicsPath3D face in this.faces)
			{
				face.Transform(matrix);
				face.Transform(place);
			}
			float centerY = this.bounds.Y + this.bounds.Height / 2;
			foreach (Label3DPosition label in labels)
			{
				matrix.Transform(label.LabelPosition);
				matrix.Transform(label.AxisPosition);
				place.Transform(label.LabelPosition);
				place.Transform(label.AxisPosition);
				(label.LabelPosition.Y < centerY ? this.labelsTop : this.labelsBottom).Add(label);
			}
			this.faces.Sort(new DepthComparer());
		}

		private static Vector3[] Arc(float radius, double start, double sweep, float y, float dx, float dz)
		{
			Vector3[] points = new Vector3[ArcSteps + 1];
			for (int i = 0; i <= ArcSteps; i++)
			{
				double a = start + sweep * i / ArcSteps;
				points[i] = new Vector3((float)Math.Cos(a) * radius + dx, y, (float)Math.Sin(a) * radius + dz);
			}
			return points;
		}

		private static Vector3[] Reverse(Vector3[] points)
		{
			Vector3[] reversed = (Vector3[])points.Clone();
			Array.Reverse(reversed);
			return reversed;
		}

		private static Vector3[] Join(Vector3[] a, Vector3[] b)
		{
			Vector3[] joined = new Vector3[a.Length + b.Length];
			a.CopyTo(joined, 0);
			b.CopyTo(joined, a.Length);
			return joined;
		}

		// One face; the visibility points are its centre and the centre moved along the two
		// directions at right angles to the inward normal.
		private void AddFace(Vector3[] corners, ValueInfo info, string name, Vector3 inward)
		{
			Vector3[] copy = new Vector3[corners.Length];
			float cx = 0, cy = 0, cz = 0;
			for (int i = 0; i < corners.Length; i++)
			{
				copy[i] = new Vector3(corners[i]);
				cx += corners[i].X;
				cy += corners[i].Y;
				cz += corners[i].Z;
			}
			Vector3 center = new Vector3(cx / corners.Length, cy / corners.Length, cz / corners.Length);
			Vector3 u = Math.Abs(inward.Y) > 0.5f ? new Vector3(1, 0, 0) : new Vector3(0, 1, 0);
			Vector3 v = new Vector3(inward.Y * u.Z - inward.Z * u.Y, inward.Z * u.X - inward.X * u.Z, inward.X * u.Y - inward.Y * u.X);
			GraphicsPath3D face = new GraphicsPath3D();
			face.Set(copy);
			face.Name = name;
			face.FillColor = info.FillColor;
			face.OutlineColor = info.OutlineColor;
			face.Info = info;
			face.YMainPosition = center;
			face.Visibles = new Vector3[]
			{
				new Vector3(center.X + u.X, center.Y + u.Y, center.Z + u.Z),
				new Vector3(center),
				new Vector3(center.X + v.X, center.Y + v.Y, center.Z + v.Z),
			};
			this.faces.Add(face);
		}

		private class DepthComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((Path3D)x).YMainPosition.Z.CompareTo(((Path3D)y).YMainPosition.Z);
			}
		}

		/// <summary>The faces turned to the viewer, back to front, each with its brush.</summary>
		public ArrayList GetFillPrimitives()
		{
			ArrayList visible = new ArrayList();
			foreach (GraphicsPath3D face in this.faces)
			{
				if (!face.IsVisible())
					continue;
				Path3D path = new Path3D();
				path.SetAttributes(face);
				path.Path = face.Get();
				path.Path.CloseAllFigures();
				path.ZOrder = face.GetZOrder();
				path.Bound = path.Path.GetBounds();
				path.Brush = new SolidBrush(face.Name == "Top" ? face.FillColor : Color.FromArgb(face.FillColor.A, face.FillColor.R * 3 / 4, face.FillColor.G * 3 / 4, face.FillColor.B * 3 / 4));
				visible.Add(path);
			}
			this.outlines.Clear();
			this.outlines.AddRange(visible);
			return visible;
		}

		/// <summary>The faces to outline (those last returned as fills).</summary>
		public ArrayList GetOutlinePrimitives()
		{
			return new ArrayList(this.outlines);
		}
	}
}
