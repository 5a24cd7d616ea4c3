/*
 * Holds the 3D view settings: three rotation angles in degrees, scale, perspective, lighting,
 * outlines and edge size. Each setter stores the new value, then calls UpdateAll(false, true).
 * Each ShouldSerialize/Reset pair compares against, or restores, the same constant the field
 * starts with. ShouldSerialize reports a change if any single property differs from its default.
 * DrawSampleScene turns the current angles and perspective into a small preview: it picks a sample
 * chart by the component's chart type and paints its filled primitives.
 */
using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using Infragistics.UltraChart.Core.Util;
using System.Collections;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for View3DAppearance.
	/// </summary>
	public partial class View3DAppearance : ChartTypeAppearance
	{
		#region Constructors

		public View3DAppearance()
		{
		}

		public View3DAppearance(IChartComponent component) : base(component)
		{
		}

		#endregion //Constructors	
	
		#region Private Variables

		/// <summary>
		/// These initial values must match the constants in the matching ShouldSerialize and Reset
		/// methods; if they drift apart, a fresh, untouched view would be reported as modified.
		/// </summary>
		private float xrot = 144;
		private float yrot = 12;
		private float zrot = 0;
		private float scale = 65;
		private float perspective = 50;
		private bool light = true;
		private bool outline = false;
		private float edge = 1;

		#endregion Private Variables

		#region Properties

		/// <summary>
		/// X Angle of the view.
		/// </summary>
		[LocalizedDescription("SR_279")]
		[NotifyParentProperty(true)]
		public float XRotation 
		{
			get 
			{
				return this.xrot;
			}
			set 
			{
				this.xrot = value;
				// The value is stored before UpdateAll runs, so the update sees the new angle;
				// every setter in this class keeps that order.
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeXRotation()
		{
			// Exact float comparison: only exactly 144 counts as the default, so 144.0001 is
			// serialized.
			return ( this.XRotation != 144 );
		}

		/// <summary>
		/// Resets the XRotation property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetXRotation() 
		{
			this.XRotation = 144;
		}

		/// <summary>
		/// Y Angle of the view.
		/// </summary>
		[LocalizedDescription("SR_280")]
		[NotifyParentProperty(true)]
		public float YRotation 
		{
			get 
			{
				return this.yrot;
			}
			set 
			{
				this.yrot = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeYRotation()
		{
			return ( this.YRotation != 12 );
		}

		/// <summary>
		/// Resets the YRotation property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetYRotation() 
		{
			this.YRotation = 12;
		}

		/// <summary>
		/// Z Angle of the view.
		/// </summary>
		[LocalizedDescription("SR_281")]
		[NotifyParentProperty(true)]
		public float ZRotation 
		{
			get 
			{
				return this.zrot;
			}
			set 
			{
				this.zrot = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeZRotation()
		{
			return ( this.ZRotation != 0 );
		}

		/// <summary>
		/// Resets the ZRotation property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetZRotation() 
		{
			this.ZRotation = 0;
		}

		/// <summary>
		/// Scale of the view.
		/// </summary>
		[LocalizedDescription("SR_282")]
		[NotifyParentProperty(true)]
		public float Scale 
		{
			get 
			{
				return this.scale;
			}
			set 
			{
				// Inclusive range: 0 and 100 pass, while 100.5 throws before the field is touched,
				// so no update is fired.
				if (value < 0 || value > 100)
					throw new ArgumentOutOfRangeException("Scale", value, "The Scale is a float value ranging between 0 and 100.");
				this.scale = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeScale()
		{
			return ( this.Scale != 65 );
		}

		/// <summary>
		/// Resets the Scale property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetScale() 
		{
			this.Scale = 65;
		}

		/// <summary>
		/// Perspective of the view.
		/// </summary>
		[LocalizedDescription("SR_378")]
		[NotifyParentProperty(true)]
		public float Perspective 
		{
			get 
			{
				return this.perspective;
			}
			set 
			{
				// Same inclusive 0 to 100 check as Scale; a rejected value leaves the old
				// perspective and fires no update.
				if (value < 0 || value > 100)
					throw new ArgumentOutOfRangeException("Perspective", value, "The Perspective is a float value ranging between 0 and 100.");
				this.perspective = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePerspective()
		{
			return ( this.Perspective != 50 );
		}

		/// <summary>
		/// Resets the Perspective property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetPerspective() 
		{
			this.Perspective = 50;
		}

		/// <summary>
		/// Light of the view.
		/// </summary>
		[Description("Gets or sets a value indicating whether the Light effect is in an enabled state.")]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		public bool Light 
		{
			get 
			{
				return this.light;
			}
			set 
			{
				this.light = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Outline of the view.
		/// </summary>
		[Description("Gets or sets a value indicating whether the outlines of the 3D objects are drawn.")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool Outline 
		{
			get 
			{
				return this.outline;
			}
			set 
			{
				this.outline = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Gets or sets the edge size of the objects in 3D. Maximum value
		/// is 4 and minimum value is 0 for the EdgeSize property.
		/// </summary>
		[Description("Gets or sets a value indicating the size of the 3D objects edge.")]
		[DefaultValue(1f)]
		[NotifyParentProperty(true)]
		public float EdgeSize 
		{
			get 
			{
				return this.edge;
			}
			set 
			{
				// Inclusive 0 to 4; for example, 4 is accepted and 4.5 throws without changing the
				// edge or calling UpdateAll.
				if (value < 0 || value > 4)
					throw new ArgumentOutOfRangeException("EdgeSize", value, "The edge size is a float value ranging between 0 and 4.");
				this.edge = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLight()
		{
			// This local hides the field of the same name; the comparison uses the Light property
			// against the default true.
			bool light = true;
			return ( this.Light != light );
		}

		/// <summary>
		/// Resets the Light property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLight() 
		{
			this.Light = true;
		}

		/// <summary>
		/// Resets the Outline property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOutline() 
		{
			this.Outline = false;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeEdgeSize()
		{
			return ( this.EdgeSize != 1 );
		}

		/// <summary>
		/// Resets the EdgeSize property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetEdgeSize() 
		{
			this.EdgeSize = 1;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns a boolean value which determines if the object
		/// has been modified thereby requiring we serialize it or not
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// Short-circuit OR: it returns true as soon as one property differs from its default,
			// and the later checks are skipped.
			return		this.ShouldSerializeXRotation() ||
				this.ShouldSerializeYRotation() ||
				this.ShouldSerializeZRotation() ||
				this.ShouldSerializeScale() ||
				this.ShouldSerializePerspective() ||
				this.ShouldSerializeLight() ||
				this.ShouldSerializeEdgeSize() ||
				this.ShouldSerializeOutline();
		}
		#endregion // Methods
		/// <summary>
		/// Returns the type of this instance description.
		/// </summary>
		/// <returns>The Type of this instance.</returns>
		public override string ToString() 
		{
			return SR.GetString("SR_146");
		}

		/// <summary>
		/// Draws onto a 120 by 120 off-screen bitmap, then copies it to the caller's graphics. The
		/// scene fits an 80 by 80 square at (20, 20), so its centre is at (60, 60).
		/// </summary>
		public static void DrawSampleScene(View3DAppearance vApp, Graphics graphics)
		{
			// The chart type comes from the component, so with no view or no component nothing is
			// drawn at all.
			if (vApp == null || vApp.ChartComponent == null) return;
			Bitmap img = new Bitmap(120, 120);
			Graphics sampleGraph = Graphics.FromImage(img);
			ArrayList lowLayers;
			// Only four groups of chart types are matched below; every other chart type, 2D ones
			// included, falls to the column preview.
			switch (vApp.ChartComponent.ChartType)
			{
				case ChartType.FunnelChart3D:
					Funnel3DAppearance flApp = new Funnel3DAppearance();
					flApp.Flat = true;
					// Funnel angles are measured from the default view: at XRotation 144 the X
					// angle is 144 - 144 = 0 radians, and XRotation 154 gives -10 degrees, about
					// -0.1745 radians.
					FunnelChart3D f3D = new FunnelChart3D(new RectangleF(20f, 20f, 80, 80), (float)Geometry.DegreeToRadian(144 - vApp.XRotation), (float)Geometry.DegreeToRadian(12 - vApp.YRotation), (float)Geometry.DegreeToRadian(0 - vApp.ZRotation), (int)vApp.Perspective, flApp);
					f3D.AddPartInfo(30, Color.Yellow, Color.Red, 0, 0, null, null, 0, "");
					f3D.AddPartInfo(50, Color.Red, Color.Red, 0, 0, null, null, 0, "");
					f3D.AddPartInfo(70, Color.Blue, Color.Red, 0, 0, null, null, 0, "");
					f3D.AddPartInfo(20, Color.Green, Color.Red, 0, 0, null, null, 0, "");
					f3D.Initialize();
					// (60, 60) is the centre of the sample rectangle: 20 + 80 / 2.
					lowLayers = f3D.GetFillPrimitives(new PointF(60, 60));
					f3D.GetOutlinePrimitives();
					break;
				case ChartType.PieChart3D:
				case ChartType.DoughnutChart3D:
					// The pie uses the raw angles converted with degrees / 180 * π, but Y is
					// shifted by 90, so the default 12 becomes 102 degrees, about 1.780 radians.
					PieChart3D cht = new PieChart3D(
						PieType.Pie,
						new RectangleF(20f, 20f, 80, 80), 
						(float)(vApp.XRotation / 180 * Math.PI),
						(float)((vApp.YRotation + 90) / 180 * Math.PI), 
						(float)(vApp.ZRotation / 180 * Math.PI), 
						(int)vApp.Perspective,
						1, 20, 0f, 0, false, false);
					// Three fixed slices of 30, 50 and 70 give a preview that does not depend on
					// any real chart data.
					cht.AddSlice(30, Color.Yellow, Color.Red, false, 0, 0, 0, "", null, null, false, "");
					cht.AddSlice(50, Color.Red, Color.Red, false, 0, 0, 0, "", null, null, false, "");
					cht.AddSlice(70, Color.Green, Color.Red, false, 0, 0, 0, "", null, null, false, "");
					cht.Initialize();
					lowLayers = cht.GetFillPrimitives();
					cht.GetOutlinePrimitives();
					break;
				case ChartType.BarChart3D:
				case ChartType.Stack3DBarChart:
				case ChartType.CylinderStackBarChart3D:
				case ChartType.CylinderBarChart3D:
					Scene3D scene = new Scene3D(new RectangleF(20f, 20f, 80, 80), 30f, 3f, 0f, 30f, 0f, 3f, 0f, 1f, Color.Wheat);
					// X is offset by 114, so the default 144 becomes 30 degrees, about 0.5236
					// radians; Y and Z are only converted to radians.
					BarChart3D bChart3D = new BarChart3D(scene, (float)((vApp.XRotation - 114) / 180 * Math.PI), (float)(vApp.YRotation / 180 * Math.PI), (float)(vApp.ZRotation / 180 * Math.PI), (int)vApp.Perspective, .4, .4, 0, false, false, false, 0, 50, false, false);
	
					// Three fixed sample bars are added; the preview shows only the view settings,
					// not the chart's data.
					bChart3D.Add(1, 1, 0.5, 0.5, 30, Color.Yellow, Color.Red);
					bChart3D.Add(1, 1, 1.5, 0.5, 15, Color.Red, Color.Red);
					bChart3D.Add(1, 1, 2.5, 0.5, 7.5, Color.Blue, Color.Red);
					bChart3D.Initialize();
					lowLayers = bChart3D.GetFillPrimitives(true, false);
					bChart3D.GetOutlinePrimitives();
					break;
				default:
					// Same as the bar branch except for the Scene3D arguments and the use of
					// ColumnChart3D.
					Scene3D scene2 = new Scene3D(new RectangleF(20f, 20f, 80, 80), 30f, 3f, 0f, 3f, 0f, 30f, 0f, 1f, Color.Wheat);
					ColumnChart3D cChart3D = new ColumnChart3D(scene2, (float)((vApp.XRotation - 114) / 180 * Math.PI), (float)(vApp.YRotation / 180 * Math.PI), (float)(vApp.ZRotation / 180 * Math.PI), (int)vApp.Perspective, .4, .4, 0, false, false, false, 0, 50, false, false);
	
					cChart3D.Add(1, 1, 0.5, 0.5, 30, Color.Yellow, Color.Red);
					cChart3D.Add(1, 1, 1.5, 0.5, 15, Color.Red, Color.Red);
					cChart3D.Add(1, 1, 2.5, 0.5, 7.5, Color.Blue, Color.Red);
					cChart3D.Initialize();
					lowLayers = cChart3D.GetFillPrimitives(true, false);
					cChart3D.GetOutlinePrimitives();
					break;
			}
			// Antialiasing must be set before filling so the sample paths get smooth edges.
			sampleGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// Paths are filled in list order, so later primitives paint over earlier ones; each
			// item is cast to Path3D, and no outlines are drawn.
			foreach (Path3D prim in lowLayers)
			{
				sampleGraph.FillPath(prim.Brush, prim.Path);
			}
			// Drawn unscaled at the top-left corner of the target; the bitmap is disposed once it
			// has been copied.
			graphics.DrawImageUnscaled(img, 0, 0);
			img.Dispose();
		}
	}
}
