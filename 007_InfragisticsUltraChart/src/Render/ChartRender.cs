/*
 * Renders a scene graph of primitives, either into a bitmap the renderer owns or onto any Graphics
 * supplied by the caller. The bitmap overloads resize or clear the image, set its DPI and draw.
 * They then run any enabled effects from the component's Effects appearance over the finished
 * bitmap. Every path ends in RenderSceneGraph, which walks the primitives in order. For each one,
 * PaintPrimitive may raise ChartDrawItem and then passes the primitive to the shared graphics2d
 * object. After each primitive, the SVG and Flash containers held by graphics2d close its
 * per-primitive values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Render
{
    /// <summary>
    /// Used to translate SceneGraph objects into bitmaps. 
    /// </summary>
    public class ChartRender:IDisposable
    {
		/// <summary>
		/// One args instance is reused for every primitive: PaintPrimitive overwrites its Primitive
		/// before each ChartDrawItem, so a handler sees only the current primitive and should not
		/// keep the object.
		/// </summary>
		private Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs eventObject = new ChartDrawItemEventArgs();

        /// <summary>
        /// Owned by the renderer: Dispose disposes it together with the bitmap and graphics
        /// objects.
        /// </summary>
        private SceneGraph oShadowScene = null;
        public SceneGraph ShadowScene
        { 
            get { return oShadowScene; }
            set { oShadowScene = value; }
        }

        private ChartDrawItemEventHandler chartDrawItemHandler;

        /// <summary>
        /// Event fired each time the ChartRender begins to draw a primitive
        /// </summary>
        public event ChartDrawItemEventHandler ChartDrawItem
        {
            // Synchronized makes add and remove lock on this instance, so subscriptions from
            // several threads do not overwrite each other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { chartDrawItemHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { chartDrawItemHandler -= value; }
        }

        /// <summary>
        /// Fires the ChartDrawItem event.
        /// </summary>
        /// <param name="e">
        /// A ChartDrawItemEventArgs object containing the original primitive and event info.
        /// </param>
        /// <seealso cref="ChartDrawItemEventArgs"/>
        /// <seealso cref="Infragistics.UltraChart.Core.Primitives.Primitive"/>
        protected void OnChartDrawItem(ChartDrawItemEventArgs e)
        {
            if (this.chartDrawItemHandler != null)
            {
                this.chartDrawItemHandler(this, e);
            }
        }

		/// <summary>
		/// Used to clear the bitmap when it is created or reused; with the transparent default,
		/// unpainted pixels stay see-through in the 32bpp ARGB image.
		/// </summary>
		private Color mBackColor = Color.Transparent;

		public Color BackColor { get { return mBackColor; }
								 set { mBackColor = value;} }

		public ChartRender(IChartComponent component)
		{
			this.component = component;
			// A 500 by 500 bitmap exists from construction, so localGraphics is valid for the DPI
			// lookup in the width/height overload even before the first render.
			CreateChartBitmap(500, 500);
            graphics2d = new FENNEBEXGraphics2D();
		}

		internal SvgContainer SvgContainer
		{ 
			get
			{
				return graphics2d.SvgContainer; 
			}
			set
			{
				graphics2d.SvgContainer = value; 
			}
		}

		internal FlashContainer FlashContainer
		{
			get
			{
				return graphics2d.FlashContainer; 
			}
			set
			{
				graphics2d.FlashContainer = value; 
			}
		}


		/// <summary>
		/// Renders the SceneGraph to the chart Bitmap. 
		/// </summary>
		public void RenderChart(SceneGraph scene, int sceneWidth, int sceneHeight)
		{
			// The resolution is taken from the current bitmap's Graphics, so the new image keeps
			// the DPI of the previous one.
			RenderChart(scene, new System.Drawing.Size(sceneWidth, sceneHeight), new SizeF(localGraphics.DpiX, localGraphics.DpiY));
		}

		/// <summary>
		/// Renders the SceneGraph to the chart Bitmap. 
		/// </summary>
		public void RenderChart(SceneGraph scene, System.Drawing.Size sceneSize, SizeF resolution)
		{
			// A null or empty scene returns before any resizing or clearing, so the previous image
			// is left as it was.
			if(scene == null) 
				return;
			if(scene.Count == 0) 
				return;

			//Size the bitmap;
			if(chartImage.Width != sceneSize.Width || chartImage.Height != sceneSize.Height)
				CreateChartBitmap(sceneSize.Width, sceneSize.Height);
			else
			{
				// When the size is unchanged, the existing bitmap is reused and wiped to
				// BackColor; a size change goes through CreateChartBitmap, which clears the new
				// image itself.
				localGraphics.ResetClip();
				localGraphics.Clear(mBackColor);
			}

            // Only the DPI metadata changes here; the pixel dimensions stay at sceneSize.
            chartImage.SetResolution(resolution.Width,resolution.Height);

			//Create a graphics object from the bitmap
			if(localGraphics != null) localGraphics.Dispose();
			localGraphics = Graphics.FromImage(chartImage);
			// This goes through the public Graphics overload, so ChartDrawItem fires for every
			// primitive.
			RenderChart(scene, sceneSize.Width, sceneSize.Height, localGraphics);

			if(this.component != null)
			{
				ChartAppearance appear = this.component.GetChartAppearance(Infragistics.UltraChart.Resources.Appearance.ChartAppearanceTypes.Effects);
				EffectsAppearance effectsAppear = appear as EffectsAppearance;

				//if we are applying any effects...
				if(effectsAppear != null && effectsAppear.Enabled)
				{
                    // Effects run in collection order, each one changing chartImage in place. An
                    // Effect with Enabled false is skipped, while an IEffect that is not an Effect
                    // is always applied.
                    foreach (IEffect effect in effectsAppear.Effects)
					{
                        if (effect is Effect && !((Effect)effect).Enabled) continue;

                        effect.Apply(chartImage);
					}
				}
			}
		}


		/// <summary>
		/// Renders the SceneGraph to a Graphics object. 
		/// </summary>
		public void RenderChart(SceneGraph scene, int sceneWidth, int sceneHeight, System.Drawing.Graphics g)
		{
			// The public entry always raises ChartDrawItem; the internal overload lets callers
			// render without raising it.
			this.RenderChart(scene, sceneWidth, sceneHeight, g, true);
		}

		/// <summary>
		/// Renders the SceneGraph to a Graphics object. 
		/// </summary>
		internal void RenderChart(SceneGraph scene, int sceneWidth, int sceneHeight, System.Drawing.Graphics g, bool chartDrawItem)
		{
			if(scene == null) 
				return;
			if(scene.Count == 0) 
				return;

			RenderSceneGraph(scene, g, chartDrawItem);
		}


		private void PaintPrimitive(Infragistics.UltraChart.Core.Primitives.Primitive p1)
		{
			this.PaintPrimitive(p1, true);
		}
		private void PaintPrimitive(Infragistics.UltraChart.Core.Primitives.Primitive p1, bool chartDrawItem)
		{
			// A handler can swap the primitive or set it to null through the shared args. Drawing
			// uses whatever Primitive holds afterwards, and a null or invisible primitive is
			// skipped.
			this.eventObject.Primitive = p1;
			if(chartDrawItem)
				OnChartDrawItem(this.eventObject);

			Primitive p = this.eventObject.Primitive;

			if(p == null || !p.Visible) 
				return;

			// Exceptions thrown while drawing are swallowed, so RenderSceneGraph carries on with
			// the next primitive.
			try
			{
				// Tests run top to bottom and the first matching type is drawn; a primitive
				// matching none of them is passed over without drawing.
				if(p is Line) { graphics2d.Draw((Line)p); }
				else if(p is Text) { graphics2d.Draw((Text)p); }
				else if(p is Box) { graphics2d.Draw((Box)p); }
				else if(p is Ellipse) { graphics2d.Draw((Ellipse)p); }
				else if(p is PointSet) { graphics2d.Draw((PointSet)p); }
				else if(p is Symbol) { graphics2d.Draw((Symbol)p); }
				else if(p is Polygon) { graphics2d.Draw((Polygon)p); }
				else if(p is Polyline) { graphics2d.Draw((Polyline)p); }
				else if(p is Wedge) { graphics2d.Draw((Wedge)p); }
				else if(p is Arc) { graphics2d.Draw((Arc)p); }
				else if(p is Infragistics.UltraChart.Core.Primitives.ChartImage) { graphics2d.Draw((ChartImage)p); }
				else if(p is GraphicsContext) { graphics2d.Draw((GraphicsContext)p); }
				else if(p is Path) { graphics2d.Draw((Path)p); }
				else if(p is Callout) { graphics2d.Draw((Callout)p); }
			}
			catch (ArgumentException) { }
			catch (Exception) { }
		}

		/// <summary>
		/// Renders the SceneGraph to a Graphics object. 
		/// </summary>
		public void RenderSceneGraph(SceneGraph scene, Graphics g)
		{
			RenderSceneGraph(scene, g, true);
		}

		/// <summary>
		/// Renders the SceneGraph to a Graphics object. 
		/// </summary>
		internal void RenderSceneGraph(SceneGraph scene, Graphics g, bool chartDrawItem)
		{
			if(scene == null || g == null) 
				return;

			// Antialiasing is set on the caller's Graphics and stays set after rendering.
			g.SmoothingMode = SmoothingMode.AntiAlias;

			//Enumerate the scene and paint each primitive
			IEnumerator ie = scene.GetEnumerator();
			ie.Reset();
			// graphics2d draws through G, so G must point at the target before the first primitive
			// is painted.
			graphics2d.G = g;
            
			while(ie.MoveNext())
			{
				Infragistics.UltraChart.Core.Primitives.Primitive p = (Infragistics.UltraChart.Core.Primitives.Primitive)ie.Current;

				this.PaintPrimitive(p, chartDrawItem);
				// For Flash, closing clears the tooltip text and URL, so they do not carry over to
				// the next primitive.
				if(this.SvgContainer != null)
					SvgContainer.ClosePrimitiveValues();
				if(this.FlashContainer != null)
					FlashContainer.ClosePrimitiveValues();
			}

		}

        #region IDisposable Members

        /// <summary>
        /// Disposes of the Chart Render
        /// </summary>
        public virtual void Dispose()
        {
            if(this.chartImage != null)
                this.chartImage.Dispose(); 

            if(this.graphics2d != null)
                this.graphics2d.Dispose();

            if (this.ShadowScene != null)
                this.ShadowScene.Dispose();

            if(this.localGraphics != null)
                this.localGraphics.Dispose();
        }

        #endregion

        #region Assorted functions
        
        private Infragistics.UltraChart.Resources.IChartComponent component;
        private FENNEBEXGraphics2D graphics2d;
 
        /// <summary>
        /// The bitmap object this class is drawing to. 
        /// </summary>
        public Bitmap chartImage;
        private Graphics localGraphics;

        /// <summary>
        /// Gets the bitmap data from the renderer. 
        /// </summary>
        /// <returns>A bitmap object</returns>
        public Bitmap GetImage()
        { return (Bitmap)chartImage.Clone(); }

        /// <summary>
        /// A zero in either dimension gives a 1 by 1 image, so 300 by 0 becomes 1 by 1. The new
        /// image is cleared to BackColor.
        /// </summary>
        internal void  CreateChartBitmap(int width, int height)
		{
			if(chartImage != null) chartImage.Dispose();
			if(localGraphics != null) localGraphics.Dispose();


			if(width == 0 || height == 0) 
			{
				width=1;
				height=1;
			}

			if(chartImage != null)
				chartImage.Dispose();

			chartImage = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			localGraphics = Graphics.FromImage(chartImage);
			localGraphics.Clear(mBackColor);
		}
        #endregion
    }
}
