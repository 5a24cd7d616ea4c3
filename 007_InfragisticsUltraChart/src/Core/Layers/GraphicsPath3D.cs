/*
 * Holds a flat path as 3D points so it can be rotated and projected with the rest of a 3D chart,
 * then hands a 2D snapshot to a z-order list. Set loads the points either directly or by lifting a
 * 2D GraphicsPath onto two chosen axes at a fixed value on the third. Transform moves the points
 * and the attached reference vectors. Add projects them onto X/Y and records their average as the
 * depth key.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	internal class GraphicsPath3D : Path3D
	{
		/// <summary>
		/// The working 3D points; every getter and Transform reads or changes this array.
		/// </summary>
		private Vector3[] pathPointsTD;
		private GraphicsPath graphicsPath;
		private PointF[] pathPoints;
		private byte[] pathTypes;
		private Vector3 curveCenter = new Vector3();
		internal Vector3 CurveCenter
		{
			get
			{ return curveCenter; }
			set
			{ curveCenter = value; }
		}

		public GraphicsPath3D()
		{
		}

		internal void Set(Vector3[] points)
		{
			this.pathPointsTD = new Vector3[points.Length];
			for (int i = 0; i < points.Length; i++)
				this.pathPointsTD[i] = points[i];
		}

		/// <summary>
		/// Clones path and lifts each 2D point into 3D: its X and Y go to the axes named by x and
		/// y, and z fills the remaining axis. For (X, Z), the point (3, 4) with z 10 becomes (3,
		/// 10, 4). An axis pair not listed leaves the point as new Vector3() made it, and an empty
		/// path throws.
		/// </summary>
		internal void Set(GraphicsPath path, Axis3DNew x, Axis3DNew y, float z)
		{
			if (path.PointCount == 0)
				throw new InvalidOperationException("Empty path points – GraphicsPath3D:Set.");

			graphicsPath = (GraphicsPath)path.Clone();

			this.pathPoints = graphicsPath.PathPoints;
			this.pathTypes = graphicsPath.PathTypes;

			this.pathPointsTD = new Vector3[pathPoints.Length];
			for (int i = 0; i < pathPoints.Length; i++)
			{
				this.pathPointsTD[i] = new Vector3();
				if (x == Axis3DNew.X && y == Axis3DNew.Y)
				{
					this.pathPointsTD[i].X = pathPoints[i].X;
					this.pathPointsTD[i].Y = pathPoints[i].Y;
					this.pathPointsTD[i].Z = z;
				}
				else if (x == Axis3DNew.Y && y == Axis3DNew.X)
				{
					this.pathPointsTD[i].Y = pathPoints[i].X;
					this.pathPointsTD[i].X = pathPoints[i].Y;
					this.pathPointsTD[i].Z = z;
				}
				else if (x == Axis3DNew.X && y == Axis3DNew.Z)
				{
					this.pathPointsTD[i].X = pathPoints[i].X;
					this.pathPointsTD[i].Z = pathPoints[i].Y;
					this.pathPointsTD[i].Y = z;
				}
				else if (x == Axis3DNew.Z && y == Axis3DNew.X)
				{
					this.pathPointsTD[i].Z = pathPoints[i].X;
					this.pathPointsTD[i].X = pathPoints[i].Y;
					this.pathPointsTD[i].Y = z;
				}
				else if (x == Axis3DNew.Y && y == Axis3DNew.Z)
				{
					this.pathPointsTD[i].Y = pathPoints[i].X;
					this.pathPointsTD[i].Z = pathPoints[i].Y;
					this.pathPointsTD[i].X = z;
				}
				else if (x == Axis3DNew.Z && y == Axis3DNew.Y)
				{
					this.pathPointsTD[i].Z = pathPoints[i].X;
					this.pathPointsTD[i].Y = pathPoints[i].Y;
					this.pathPointsTD[i].X = z;
				}
			}
		}

		/// <summary>
		/// Projects onto X/Y by dropping Z and marks the first point as a start (type 0) and the
		/// rest as lines (type 1). Any curve types are lost, which is why callers flatten curves
		/// before Set.
		/// </summary>
		internal GraphicsPath Get()
		{
			PointF[] points = new PointF[pathPointsTD.Length];
			byte[] types = new byte[pathPointsTD.Length];
			for (int i = 0; i < points.Length; i++)
			{
				points[i].X = pathPointsTD[i].X;
				points[i].Y = pathPointsTD[i].Y;
				types[i] = 1;
			}
			types[0] = 0;
			return new GraphicsPath(points, types);
		}

		internal PointF[] GetPoints()
		{
			PointF[] retVal = new PointF[pathPointsTD.Length];
			for (int i = 0; i < retVal.Length; i++)
			{
				retVal[i].X = this.pathPointsTD[i].X;
				retVal[i].Y = this.pathPointsTD[i].Y;
			}
			return retVal;
		}

		internal Vector3[] GetPointsTD()
		{
			return pathPointsTD;
		}

		internal float[] GetZPoints()
		{
			float[] retVal = new float[pathPointsTD.Length];
			for (int i = 0; i < retVal.Length; i++)
				retVal[i] = pathPointsTD[i].Z;
			return retVal;
		}

		/// <summary>
		/// The depth key is the average of all points; (0,0,0) and (2,4,6) give (1,2,3).
		/// </summary>
		internal Vector3 GetZOrder()
		{
			Vector3 sum = new Vector3(0, 0, 0);
			for (int i = 0; i < pathPointsTD.Length; i++)
			{
				sum.X += pathPointsTD[i].X;
				sum.Y += pathPointsTD[i].Y;
				sum.Z += pathPointsTD[i].Z;
			}
			return new Vector3(sum.X / pathPointsTD.Length, sum.Y / pathPointsTD.Length, sum.Z / pathPointsTD.Length);
		}

		/// <summary>
		/// Transforms the points and every attached reference vector with the same matrix so they
		/// stay consistent. YMainPosition, GradientPoints and Visibles pass true, while the Light
		/// vectors pass false.
		/// </summary>
		internal void Transform(Matrix3 matrix)
		{
			for (int i = 0; i < pathPointsTD.Length; i++)
				matrix.Transform(pathPointsTD[i]);
			
			matrix.Transform(this.curveCenter);
			matrix.Transform(YMainPosition, true);
			matrix.Transform(AnglePosition);

			if (Plane != null)
				Plane.Transform(matrix);
			if (GradientPoints != null)
			{
				matrix.Transform(GradientPoints[0], true);
				matrix.Transform(GradientPoints[1], true);
			}
			if (Visibles != null)
			{
				matrix.Transform(this.Visibles[0], true);
				matrix.Transform(this.Visibles[1], true);
				matrix.Transform(this.Visibles[2], true);
			}
			if (Light != null)
			{
				matrix.Transform(this.Light[0], false);
				matrix.Transform(this.Light[1], false);
			}
		}

		/// <summary>
		/// The added Path3D carries a GraphicsPath built from the points at the time of the call,
		/// which is why Initialize transforms before filling the z-order.
		/// </summary>
		internal override void Add(ZOrder3D order)
		{
			// create Path3D object

			Path3D path = new Path3D();
			path.SetAttributes(this); // set attributes
			path.Path = Get(); // set path
			path.ZOrder = GetZOrder();
			path.Bound = path.Path.GetBounds();
			order.AddPath(path);
		}
	}
}
