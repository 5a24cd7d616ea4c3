/*
 * Builds a 3D funnel, cone or pyramid from a list of values and turns it into depth-sorted drawing
 * primitives. Callers first queue one part per value with AddPartInfo, then call Initialize.
 * Initialize stacks the parts along the vertical (Y) axis around the origin and sizes each part's
 * height and radii from its value and the appearance settings. It adds cap, side or curved-surface
 * paths to Elements and one label anchor per part to Labels. It then rotates everything, moves it
 * to the center of Bounds and feeds the paths into ZOrder, which it sorts; GetFillPrimitives and
 * GetOutlinePrimitives read that sorted result.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	internal class FunnelChart3D : ChartType3D
	{
		/// <summary>
		/// Tolerance passed to GraphicsPath.Flatten, so the circles become straight segments whose
		/// points Set can lift into 3D.
		/// </summary>
		private const float FLATNESS = 0.1f;
		/// <summary>
		/// Smallest half-width allowed for a face edge in AddMainSides, so a part that narrows to
		/// zero still produces faces of nonzero size.
		/// </summary>
		private const float EDGE_SIZE = 0.2f;

		/// <summary>
		/// Per-part record queued by AddPartInfo; carries the percent and label text through to the
		/// Label3DPosition made in AddLabel.
		/// </summary>
		internal class FunnelPartInfo : ValueInfo
		{
            private double _PercentValue = 0.0;
			public virtual double PercentValue
			{
				get 
				{
					return this._PercentValue;
				}
				set
				{ 
					this._PercentValue = value;
				}
			}

            private string _Label = "";
            public virtual string Label
            {
                get
                {
                    return this._Label;
                }
                set
                {
                    this._Label = value;
                }
            }
		}

		private Hierarchical3DAppearance _FunnelApp;
		private Hierarchical3DAppearance FunnelApp
		{
			get { return _FunnelApp; }
		}

		private RectangleF _Bounds;
		private RectangleF Bounds
		{
			get
			{ return _Bounds; }
			set
			{ _Bounds = value; }
		}

		/// <summary>
		/// Middle of Bounds; Initialize moves the origin-centered geometry here after rotating it.
		/// </summary>
		private PointF Center
		{
			get
			{ return new PointF(Bounds.Left + Bounds.Width / 2, Bounds.Top + Bounds.Height / 2); }
		}

		/// <summary>
		/// Queued parts in call order, which is also the stacking order from the lowest Y upward.
		/// </summary>
		private ArrayList _FunnelParts = new ArrayList();
		private ArrayList FunnelParts
		{
			get
			{ return _FunnelParts; }
		}

		/// <summary>
		/// GraphicsPath3D and ComplexPath3D objects built by AddPart; Transform and
		/// InitializeZOrder ignore any other type.
		/// </summary>
		private ArrayList _Elements = new ArrayList();
		private ArrayList Elements
		{
			get
			{ return _Elements; }
		}

		private ZOrderFunnel3D _ZOrder = new ZOrderFunnel3D();
		private ZOrderFunnel3D ZOrder
		{
			get
			{ return _ZOrder; }
		}

		/// <summary>
		/// One Label3DPosition per part, transformed together with the geometry so the anchors end
		/// up in the same coordinates as the paths.
		/// </summary>
		private ArrayList _Labels = new ArrayList();
		internal ArrayList Labels
		{
			get
			{ return _Labels; }
		}

		/// <summary>
		/// Stores the projection settings and layout box; no geometry is built until Initialize
		/// runs.
		/// </summary>
		internal FunnelChart3D(RectangleF bounds, float angleX, float angleY, float angleZ, int perspective, Hierarchical3DAppearance funnelApp): base(angleX, angleY, angleZ, perspective)
		{
			Bounds = bounds;

			this.angleX = angleX;
			this.angleY = angleY;
			this.angleZ = angleZ;
			this.perspective = perspective;
			this._FunnelApp = funnelApp;
		}

		/// <summary>
		/// Queues one part; Initialize stacks parts in the order of these calls and does not
		/// reorder them.
		/// </summary>
		internal void AddPartInfo(double value, Color fillColor, Color outlineColor, int row, int column, IDataPoint dataPoint, ISeries series,
            double percentValue, string label)
		{
			FunnelPartInfo info = new FunnelPartInfo();
			info.DataPoint = dataPoint;
			info.Series = series;
			info.Value = value;
			info.FillColor = fillColor;
			info.OutlineColor = outlineColor;
			info.Column = column;
			info.Row = row;
			info.PercentValue = percentValue;
            info.Label = label;
			FunnelParts.Add(info);
		}

		/// <summary>
		/// Emits one part between heights topZ and bottomZ: square caps plus four flat sides when
		/// flat, otherwise circular caps plus a curved surface. A cap is added only when the caller
		/// asks for one at that end, and the midpoint is passed so each cap shares the part's
		/// YMainPosition.
		/// </summary>
		private void AddPart(FunnelPartInfo info, float topRadius, float bottomRadius, float topZ, float bottomZ, bool includeTop, bool includeBottom, bool flat)
		{
			float yMainPos = (topZ + bottomZ) / 2;
			if (flat)
			{
				if (includeTop)
					AddPlane(info, topRadius, topZ, true, yMainPos);
				AddMainSides(info, topRadius, bottomRadius, topZ, bottomZ);
				if (includeBottom)
					AddPlane(info, bottomRadius, bottomZ, false, yMainPos);
			}
			else
			{
				if (includeTop)
					AddCircularPlane(info, topRadius, topZ, true, yMainPos);
				AddMainCurve(info, topRadius, bottomRadius, topZ, bottomZ);
				if (includeBottom)
					AddCircularPlane(info, bottomRadius, bottomZ, false, yMainPos);
			}
		}

		/// <summary>
		/// Builds a horizontal circular cap: a circle around the origin in the X/Z plane, flattened
		/// to line segments and placed at height z. The up and down variants list the same three
		/// Visibles points in opposite order and swap the signs of the two Light vectors.
		/// </summary>
		private void AddCircularPlane(FunnelPartInfo info, float radius, float z, bool top, float midPoint)
		{
			GraphicsPath3D path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Name = "Top";

			RectangleF rect = new RectangleF(Center.X - radius, Center.Y - radius,
				radius * 2, radius * 2);
			PointF arcStart = new PointF(Center.X, Center.Y - radius);
			GraphicsPath path = new GraphicsPath();
			// The circle is built around the origin, not Center; Initialize moves it to Center
			// after the rotation.
			path.AddEllipse(-radius, -radius, radius * 2, radius * 2);
			path.Flatten(new Matrix(), FLATNESS);
			path3D.Set(path, Axis3DNew.X, Axis3DNew.Z, z);
			path3D.BoundingRect = Bounds;
			path3D.Curve = false;
			path3D.Info = info;
			path3D.YMainPosition = new Vector3(0, midPoint, 0);
			path3D.AnglePosition = new Vector3(0, 0, 10000f);
			path3D.Visibles = new Vector3[3];
			if (top)
			{
				path3D.Name = "Top Up";
				path3D.Visibles[0] = new Vector3(0, z, 1);
				path3D.Visibles[1] = new Vector3(0, z, 0);
				path3D.Visibles[2] = new Vector3(1, z, 0);
				path3D.Light = new Vector3[2];
				path3D.Light[0] = new Vector3(0, -10, 0);
				path3D.Light[1] = new Vector3(0, 10, 0);
			}
			else
			{
				path3D.Name = "Top Down";
				path3D.Visibles[0] = new Vector3(1, z, 0);
				path3D.Visibles[1] = new Vector3(0, z, 0);
				path3D.Visibles[2] = new Vector3(0, z, 1);
				path3D.Light = new Vector3[2];
				path3D.Light[0] = new Vector3(0, 10, 0);
				path3D.Light[1] = new Vector3(0, -10, 0);
			}
			Elements.Add(path3D);
		}

		/// <summary>
		/// Square counterpart of AddCircularPlane for flat parts: a square of half-width radius at
		/// height z, with the same Visibles and Light setup.
		/// </summary>
		private void AddPlane(FunnelPartInfo info, float radius, float z, bool top, float midPoint)
		{
			GraphicsPath3D path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Name = "Top";

			RectangleF rect = new RectangleF(Center.X - radius, Center.Y - radius, radius * 2, radius * 2);
			PointF arcStart = new PointF(Center.X, Center.Y - radius);
			Vector3[] points = new Vector3[4];
			// Corners go around the square in turn, so the polygon made by Get does not cross
			// itself.
			points[0] = new Vector3(-radius, z, -radius);
			points[1] = new Vector3(radius, z, -radius);
			points[2] = new Vector3(radius, z, radius);
			points[3] = new Vector3(-radius, z, radius);
			path3D.Set(points);
			path3D.Curve = false;
			path3D.Info = info;
			path3D.YMainPosition = new Vector3(0, midPoint, 0);
			path3D.AnglePosition = new Vector3(0, 0, 10000f);
			path3D.Visibles = new Vector3[3];
			if (top)
			{
				path3D.Name = "Top Up";
				path3D.Visibles[0] = new Vector3(0, z, 1);
				path3D.Visibles[1] = new Vector3(0, z, 0);
				path3D.Visibles[2] = new Vector3(1, z, 0);
				path3D.Light = new Vector3[2];
				path3D.Light[0] = new Vector3(0, -10, 0);
				path3D.Light[1] = new Vector3(0, 10, 0);
			}
			else
			{
				path3D.Name = "Top Down";
				path3D.Visibles[0] = new Vector3(1, z, 0);
				path3D.Visibles[1] = new Vector3(0, z, 0);
				path3D.Visibles[2] = new Vector3(0, z, 1);
				path3D.Light = new Vector3[2];
				path3D.Light[0] = new Vector3(0, 10, 0);
				path3D.Light[1] = new Vector3(0, -10, 0);
			}
			Elements.Add(path3D);
		}

		/// <summary>
		/// Builds the curved side of a round part as a ComplexPath3D that joins the top ring and
		/// the bottom ring. Radii below 0.5 are raised to 0.5, so a cone tip still yields a ring
		/// with points.
		/// </summary>
		private void AddMainCurve(FunnelPartInfo info, float topRadius, float bottomRadius, float topZ, float bottomZ)
		{
			if (topRadius < 0.5)
				topRadius = 0.5f;
			if (bottomRadius < 0.5)
				bottomRadius = 0.5f;

			GraphicsPath3D mainPath = new GraphicsPath3D();
			GraphicsPath3D bottomPath = new GraphicsPath3D();
			ComplexPath3D complexPath = new ComplexPath3D();
			complexPath.FillColor = info.FillColor;
			complexPath.OutlineColor = info.OutlineColor;
			complexPath.Info = info;
			complexPath.Name = "MainCurve";
			RectangleF topEllipse = new RectangleF(-topRadius, -topRadius,
				topRadius * 2, topRadius * 2);
			RectangleF bottomEllipse = new RectangleF(-bottomRadius, -bottomRadius,
				bottomRadius * 2, bottomRadius * 2);
			if (topEllipse.Size.Height <= 0 || topEllipse.Size.Width <= 0)
				topEllipse.Size = new SizeF(1, 1);
			if (bottomEllipse.Size.Height <= 0 || bottomEllipse.Size.Width <= 0)
				bottomEllipse.Size = new SizeF(1, 1);

			GraphicsPath topPath = new GraphicsPath();
			// The top ring is traced from -180 degrees forward and the bottom ring from 180
			// degrees backward, so the two rings run in opposite directions when complexPath.Set
			// combines them.
			topPath.AddArc(topEllipse, -180, 360);
			topPath.Flatten(new Matrix(), FLATNESS);
			mainPath.Set(topPath, Axis3DNew.X, Axis3DNew.Z, topZ);
			// CurveCenter marks the ring's axis point at its own height and is transformed with
			// the ring.
			mainPath.CurveCenter = new Vector3(0, topZ, 0);
			mainPath.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);
			mainPath.AnglePosition = new Vector3(0, 0, 10000f);

			GraphicsPath bottom = new GraphicsPath();
			bottom.AddArc(bottomEllipse, 180, -360);
			bottom.Flatten(new Matrix(), FLATNESS);
			bottomPath.Set(bottom, Axis3DNew.X, Axis3DNew.Z, bottomZ);
			bottomPath.CurveCenter = new Vector3(0, bottomZ, 0);
			bottomPath.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);
			bottomPath.AnglePosition = new Vector3(0, 0, 10000f);

			complexPath.Set(mainPath, bottomPath);
			complexPath.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);
			complexPath.AnglePosition = new Vector3(0, 0, 10000f);
			complexPath.Curve = true;
			complexPath.BoundingRect = topEllipse;
			Elements.Add(complexPath);
		}

		/// <summary>
		/// Builds the four slanted faces of a flat part: front (depth -r), back (depth +r), left (X
		/// -r) and right (X +r). Each is a trapezoid from the top half-width to the bottom
		/// half-width, and radii below EDGE_SIZE are raised to it.
		/// </summary>
		private void AddMainSides(FunnelPartInfo info, float topRadius, float bottomRadius, float topZ, float bottomZ)
		{
			if (topRadius < EDGE_SIZE)
				topRadius = EDGE_SIZE;
			if (bottomRadius < EDGE_SIZE)
				bottomRadius = EDGE_SIZE;

			GraphicsPath3D path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Info = info;
			path3D.Name = "";
			path3D.Curve = false;
			Vector3[] points = new Vector3[4];
			points[0] = new Vector3(-topRadius, topZ, -topRadius);
			points[1] = new Vector3(-bottomRadius, bottomZ, -bottomRadius);
			points[2] = new Vector3(bottomRadius, bottomZ, -bottomRadius);
			points[3] = new Vector3(topRadius, topZ, -topRadius);
			path3D.Set(points);
			path3D.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);

			path3D.Visibles = new Vector3[3];
			path3D.Visibles[0] = new Vector3(points[0]);
			path3D.Visibles[1] = new Vector3(points[1]);
			path3D.Visibles[2] = new Vector3(points[2]);

			path3D.Light = new Vector3[2];
			// Light[0] is perpendicular to the face's slanted edge: with topZ 0, bottomZ 10,
			// topRadius 5 and bottomRadius 3 it is (0, 2, -10), whose dot product with the edge
			// direction (2, 10, 2) is zero, and it points toward negative depth, away from the
			// axis.
			path3D.Light[0] = new Vector3(0, topRadius - bottomRadius, -(bottomZ - topZ));
			path3D.Light[1] = new Vector3(0, 0, 10);

			Elements.Add(path3D);

			path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Info = info;
			path3D.Name = "";
			path3D.Curve = false;
			points = new Vector3[4];
			points[0] = new Vector3(-topRadius, topZ, topRadius);
			points[1] = new Vector3(-bottomRadius, bottomZ, bottomRadius);
			points[2] = new Vector3(bottomRadius, bottomZ, bottomRadius);
			points[3] = new Vector3(topRadius, topZ, topRadius);
			path3D.Set(points);
			path3D.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);

			path3D.Visibles = new Vector3[3];
			// Visibles use reverse corner order here and on the left face, and forward order on
			// the front and right faces.
			path3D.Visibles[0] = new Vector3(points[2]);
			path3D.Visibles[1] = new Vector3(points[1]);
			path3D.Visibles[2] = new Vector3(points[0]);

			path3D.Light = new Vector3[2];
			path3D.Light[0] = new Vector3(0, topRadius - bottomRadius, bottomZ - topZ);
			path3D.Light[1] = new Vector3(0, 0, 10);

			Elements.Add(path3D);

			path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Info = info;
			path3D.Name = "";
			path3D.Curve = false;
			points = new Vector3[4];
			points[0] = new Vector3(-topRadius, topZ, -topRadius);
			points[1] = new Vector3(-bottomRadius, bottomZ, -bottomRadius);
			points[2] = new Vector3(-bottomRadius, bottomZ, bottomRadius);
			points[3] = new Vector3(-topRadius, topZ, topRadius);
			path3D.Set(points);
			path3D.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);

			path3D.Visibles = new Vector3[3];
			path3D.Visibles[0] = new Vector3(points[2]);
			path3D.Visibles[1] = new Vector3(points[1]);
			path3D.Visibles[2] = new Vector3(points[0]);

			path3D.Light = new Vector3[2];
			// The left and right faces put the same slope terms into X instead of Z, so Light[0]
			// points toward negative or positive X.
			path3D.Light[0] = new Vector3(-(bottomZ - topZ), topRadius - bottomRadius, 0);
			path3D.Light[1] = new Vector3(0, 0, 10);

			Elements.Add(path3D);

			path3D = new GraphicsPath3D();
			path3D.FillColor = info.FillColor;
			path3D.OutlineColor = info.OutlineColor;
			path3D.Info = info;
			path3D.Name = "";
			path3D.Curve = false;
			points = new Vector3[4];
			points[0] = new Vector3(topRadius, topZ, -topRadius);
			points[1] = new Vector3(bottomRadius, bottomZ, -bottomRadius);
			points[2] = new Vector3(bottomRadius, bottomZ, bottomRadius);
			points[3] = new Vector3(topRadius, topZ, topRadius);
			path3D.Set(points);
			path3D.YMainPosition = new Vector3(0, (topZ + bottomZ) / 2, 0);

			path3D.Visibles = new Vector3[3];
			path3D.Visibles[0] = new Vector3(points[0]);
			path3D.Visibles[1] = new Vector3(points[1]);
			path3D.Visibles[2] = new Vector3(points[2]);

			path3D.Light = new Vector3[2];
			path3D.Light[0] = new Vector3(bottomZ - topZ, topRadius - bottomRadius, 0);
			path3D.Light[1] = new Vector3(0, 0, 10);

			Elements.Add(path3D);
		}

		/// <summary>
		/// Call once, after every AddPartInfo call. With no parts it returns before building any
		/// geometry and before any transform or sort.
		/// </summary>
		internal void Initialize()
		{
			Matrix3 matrix = new Matrix3();
			matrix.RotateX(this.angleX);
			matrix.RotateY(this.angleY);
			matrix.RotateZ(this.angleZ);
			// Eye distance grows as perspective falls: Bounds of 400x200 with perspective 50 gives
			// 200*1.2 + 50*5 = 490.
			matrix.EyeDistance = Math.Min(Bounds.Width, Bounds.Height) * 1.2f + (100f - this.perspective) * 5f;
			Matrix3 matrix2 = new Matrix3();
			matrix2.Translate(new Vector3(Center.X, Center.Y, 0));

			if (FunnelParts == null || FunnelParts.Count == 0)
				return;

			// The sum sets the height scale and the largest value sets the radius scale.
			double totalValue = 0;
			double maxValue = double.MinValue;
			foreach (FunnelPartInfo info in FunnelParts)
			{
				totalValue += info.Value;
				maxValue = Math.Max(maxValue, info.Value);
			}

			double radiusMax, radiusMin;
			bool flat;
			// Radius limits are fractions of Bounds.Height. Without a Funnel3DAppearance they
			// default to half the height down to zero, and the shape is flat only for a pyramid
			// appearance.
			Funnel3DAppearance funnelApp = FunnelApp as Funnel3DAppearance;
			if (funnelApp != null)
			{
				radiusMax = funnelApp.RadiusMax;
				radiusMin = funnelApp.RadiusMin;
				flat = funnelApp.Flat;
			}
			else
			{
				radiusMax = .5;
				radiusMin = 0;
				flat = FunnelApp is Pyramid3DAppearance;
			}

			double maxRadius = Bounds.Height * radiusMax;
			double minRadius = Bounds.Height * radiusMin;
			// hr maps a value to its share of the full height; rr maps it to a radius between
			// minRadius and maxRadius. With values 10, 30 and 60 and a height of 200, hr gives
			// heights 20, 60 and 120.
			NumericRuler hr = new NumericRuler(0, totalValue);
			hr.MapMinimum = 0;
			hr.MapMaximum = Bounds.Height;
			NumericRuler rr = new NumericRuler(0, maxValue);
			rr.MapMinimum = minRadius;
			rr.MapMaximum = maxRadius;
			// Joins between parts get their own caps only when Spacing opens gaps and colors are
			// fully opaque or no chart component is set. Otherwise only the first part's top and
			// the last part's bottom are capped.
			bool noAlpha = FunnelApp.ChartComponent == null || 
				((ColorAppearance)FunnelApp.ChartComponent.GetChartAppearance(ChartAppearanceTypes.Color)).AlphaLevel == 255;
			bool drawLeftJoin = FunnelApp.Spacing > 0 && noAlpha;
			bool drawRightJoin = FunnelApp.Spacing > 0 && noAlpha;
			// Step for the constant-increment axis, and twice this is each part's height on the
			// Radius axis.
			float radiusIncr = (float)((maxRadius - minRadius) / FunnelParts.Count);
			float prevR = (float)maxRadius;
			bool start = false;
			// The sort style only picks the starting radius. When radii should rise part by part,
			// it starts at minRadius and sets start so the constant-increment axis adds radiusIncr
			// instead of subtracting it. With no sort, a funnel appearance starts at the first
			// value's mapped radius, except on the constant-increment axis.
			if (FunnelApp.Axis != HierarchicalChartAxis.HeightWithSlopeConstant)
			{
				bool pointsUp = FunnelApp is Pyramid3DAppearance || FunnelApp is Cone3DAppearance;
				switch (FunnelApp.Sort)
				{
					case SortStyle.Descending:
						if (pointsUp)
						{
							prevR = (float)minRadius;
							start = true;
						}
						break;
					case SortStyle.Ascending:
						if (!pointsUp)
						{
							prevR = (float)minRadius;
							start = true;
						}
						break;
					case SortStyle.None:
						if (funnelApp != null && FunnelParts.Count > 0 && FunnelApp.Axis != HierarchicalChartAxis.HeightWithRadiusIncrementConstant)
							prevR = (float)rr.Map(((FunnelPartInfo)FunnelParts[0]).Value);
						break;
				}
			}
			// Stacking starts at -Height/2. In the 10/30/60 example the parts span -100..-80,
			// -80..-20 and -20..100, ending at +Height/2.
			float prevZ = -Bounds.Height / 2;
			for (int count = 0; count < FunnelParts.Count; count++)
			{
				FunnelPartInfo info = FunnelParts[count] as FunnelPartInfo;

				float minR = prevR;
				float minZ = prevZ;

				double r = hr.Map(info.Value);
				double dr = rr.Map(info.Value);
				float newR;
				float newZ;

				switch (FunnelApp.Axis)
				{
					// With maxRadius 100, minRadius 0 and three parts, radiusIncr is 33.3, so
					// without start the radii run 100, 66.7, 33.3, 0.
					case HierarchicalChartAxis.HeightWithRadiusIncrementConstant:
						if (start)
							newR = minR + radiusIncr;
						else
							newR = minR - radiusIncr;
						newZ = minZ + (float)r;
						break;
					case HierarchicalChartAxis.HeightAndRadius:
						newR = (float)dr;
						newZ = minZ + (float)r;
						break;
					case HierarchicalChartAxis.Radius:
						newR = (float)dr;
						newZ = minZ + radiusIncr * 2;
						break;
					// The radius shrinks in proportion to the part's share of the full height: a
					// part taking 30% of the height with a radius range of 100 loses 30.
					case HierarchicalChartAxis.HeightWithSlopeConstant:
						newZ = minZ + (float)r;
						float height = newZ - minZ;
						float fract = height / Bounds.Height;
						float radiusRange = (float)(maxRadius - minRadius);
						float radiusReduction = fract * radiusRange;
						newR = minR - radiusReduction;
						break;
					default:
						// An unhandled axis sets both the end radius and the end height to 1.
						newR = newZ = 1.0f;
						break;
				}

				// Each part is trimmed at both ends by half of Spacing times its height. Height 20
				// with Spacing 0.1 trims 1, so the part is drawn from -99 to -81, and the trim is
				// added back after drawing so the next part still starts at -80.
				float extraVert = (float)((newZ - minZ) * FunnelApp.Spacing / 2);
				minZ += extraVert;
				newZ -= extraVert;
				AddPart(info, minR, newR, minZ, newZ, drawLeftJoin || count == 0, drawRightJoin || count == FunnelParts.Count - 1, flat);

				// The label anchor sits at the middle height and average radius of the drawn part;
				// its axis point is shifted along X by the gap to maxRadius.
				float labelCenterZ = minZ + (newZ - minZ) / 2;
				float radius = minR + (newR - minR) / 2;
				float offset = (float)maxRadius - radius;
				double angleXInDegrees = Geometry.RadianToDegree(this.angleX);
				double angleYInDegrees = Geometry.RadianToDegree(this.angleY);

				// The anchor's depth side starts at +radius when the Y angle is outside 90–270
				// degrees and flips when the X angle is inside that range.
				bool reverseSideOfAxis = !MathFunctions.Between(90, 270, Math.Abs(angleYInDegrees) % 360);
				if (MathFunctions.Between(90, 270, Math.Abs(angleXInDegrees) % 360))
				{
					reverseSideOfAxis = !reverseSideOfAxis;
				}

				if (reverseSideOfAxis)
				{
					AddLabel(new PointF(0, radius), new PointF(offset, radius), labelCenterZ, labelCenterZ, info);
				}
				else
				{
					AddLabel(new PointF(0, -radius), new PointF(offset, -radius), labelCenterZ, labelCenterZ, info);
				}

				newZ += extraVert;
				prevR = newR;
				prevZ = newZ;
			}

			// Rotation runs about the origin before the move to Center, since the geometry was
			// built around the origin. Z-ordering runs only after both transforms so it sees the
			// final coordinates.
			this.Transform(matrix);
			this.Transform(matrix2);
			this.InitializeZOrder();
			ZOrder.Sort();

		}

		/// <summary>
		/// The 2D points map X to X and Y to depth, with startY and endY as the heights. Nothing is
		/// added when Bounds has no area.
		/// </summary>
		private void AddLabel(PointF startLoc, PointF endLoc, float startY, float endY, FunnelPartInfo info)
		{
			if (Bounds.Width <= 0 || Bounds.Height <= 0 )
				return;
			Label3DPosition position = new Label3DPosition();
			position.LabelPosition = new Vector3(startLoc.X, startY, startLoc.Y);
			position.AxisPosition = new Vector3(endLoc.X, endY, endLoc.Y);
			position.color = info.FillColor;
			position.Value = info.Value;
			position.PercentValue = info.PercentValue;
			position.Label = info.Label;
			Labels.Add(position);
		}

		/// <summary>
		/// Reads the ZOrder that Initialize fills and sorts.
		/// </summary>
		internal ArrayList GetFillPrimitives(PointF center)
		{
			return ZOrder.GetFillPrimitives(center);
		}

		internal ArrayList GetOutlinePrimitives()
		{
			return ZOrder.GetOutlinePrimitives();
		}

		/// <summary>
		/// Feeds every element into ZOrder; a ComplexPath3D is split before it is added.
		/// </summary>
		internal void InitializeZOrder()
		{
			foreach (object obj in Elements)
			{
				GraphicsPath3D path3D = obj as GraphicsPath3D;
				if (path3D != null)
				{
					path3D.Add(ZOrder);
				}
				else
				{
					ComplexPath3D complexPath = obj as ComplexPath3D;
					if (complexPath != null)
					{
						complexPath.Split();
						complexPath.Add(ZOrder);
					}
				}
			}
		}

		/// <summary>
		/// Applies the matrix to each path and to both points of each label anchor.
		/// </summary>
		internal void Transform(Matrix3 matrix)
		{
			foreach (object obj in Elements)
			{
				GraphicsPath3D path3D = obj as GraphicsPath3D;
				if (path3D != null)
				{
					path3D.Transform(matrix);
				}
				else
				{
					ComplexPath3D complexPath = obj as ComplexPath3D;
					if (complexPath != null)
					{
						complexPath.Transform(matrix);
					}
				}
			}

			foreach (Label3DPosition position in Labels)
			{
				matrix.Transform(position.LabelPosition);
				matrix.Transform(position.AxisPosition);
			}
		}
	}
}
