/*
 * Builds the chart control's appearance objects, paints it, prints it and copies it to the
 * clipboard, and exposes its chart type and its appearance properties. Most setters store their
 * value in chartCore, borderLayer or an appearance object owned by the control, then call
 * Invalidate at LayerLevelCache. OnPaint binds data if needed, redraws the core's scene graph into
 * renderCS when the cache policy or a dirty core asks for it, copies the cached bitmap to the
 * screen, and then draws highlight and crosshair adornments straight onto the Graphics. Printing
 * and clipboard export redraw the core themselves, and printing also resizes the core for its
 * page. chartCore, renderCS, renderCSForAdornments and borderLayer are the state shared by all of
 * these paths.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Web.UI;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Data;

namespace Infragistics.Win.UltraWinChart
{
    public partial class UltraChart : System.Windows.Forms.UserControl, Infragistics.UltraChart.Resources.IChartComponent, System.ComponentModel.ISupportInitialize, Infragistics.Win.UltraWinChart.WinChartHelper.ISupportPresetSerialization, Infragistics.Win.UltraWinChart.WinChartHelper.Shared.IUltraLicensedComponent
    {
        /// <summary>
        /// Every appearance object receives the control as its owner. The title and chart-type
        /// slots are indexed by enum values cast to int, so each array must be long enough for the
        /// largest value used here.
        /// </summary>
        private void CreateAppearanceObjects()
        {
            this.borderAppearance = new BorderAppearance(this);
            this.stackAppearance = new StackAppearance(this);
            this.gridAppearance = new ChartGridAppearance(this);
            this.legendAppearance = new LegendAppearance(this);
            this.colorAppearance = new ColorAppearance(this);
            this.view3dAppearance = new View3DAppearance(this);

            // The four title slots pair a location with an orientation: top and bottom titles are
            // horizontal, the left one is vertical facing left, and the right one is vertical
            // facing right.
            titleAppearance[(int)TitleAppearance.Locations.TopLeft] = new TitleAppearance(this, TitleLocation.Top, TextOrientation.Horizontal);
            titleAppearance[(int)TitleAppearance.Locations.LeftTop] = new TitleAppearance(this, TitleLocation.Left, TextOrientation.VerticalLeftFacing);
            titleAppearance[(int)TitleAppearance.Locations.RightTop] = new TitleAppearance(this, TitleLocation.Right, TextOrientation.VerticalRightFacing);
            titleAppearance[(int)TitleAppearance.Locations.BottomLeft] = new TitleAppearance(this, TitleLocation.Bottom, TextOrientation.Horizontal);
            this.dataAppearance = new DataAppearance(this);
            this.tooltipAppearance = new WinTooltipAppearance(this);
            chartTypeAppearance[(int)ChartType.LineChart] = new LineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ProbabilityChart] = new ProbabilityChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterChart] = new ScatterChartAppearance(this);
            chartTypeAppearance[(int)ChartType.BarChart] = new BarChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ColumnChart] = new ColumnChartAppearance(this);
            chartTypeAppearance[(int)ChartType.BubbleChart] = new BubbleChartAppearance(this);
            chartTypeAppearance[(int)ChartType.AreaChart] = new AreaChartAppearance(this);
            chartTypeAppearance[(int)ChartType.HeatMap] = new HeatMapChartAppearance(this);
            // FastLineChart, LineChart3D, ColumnLine3DChart and ScatterLine3DChart use the
            // LineChartAppearance class, but each slot gets its own new instance, so settings made
            // through one slot do not change another.
            chartTypeAppearance[(int)ChartType.FastLineChart] = new LineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ColumnLineChart] = new ColumnLineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineChart] = new ScatterLineAppearance(this);
            chartTypeAppearance[(int)ChartType.GanttChart] = new GanttChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ColumnChart3D] = new ColumnChart3DAppearance(this);
            chartTypeAppearance[(int)ChartType.LineChart3D] = new LineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.BarChart3D] = new BarChart3DAppearance(this);
            chartTypeAppearance[(int)ChartType.PieChart] = new PieChartAppearance(this);
            chartTypeAppearance[(int)ChartType.RadarChart] = new RadarChartAppearance(this);
            chartTypeAppearance[(int)ChartType.DoughnutChart] = new DoughnutChartAppearance(this);
            chartTypeAppearance[(int)ChartType.SplineChart] = new SplineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.SplineAreaChart] = new SplineAreaChartAppearance(this);
            chartTypeAppearance[(int)ChartType.FinanceChart] = new CandleChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ColumnLine3DChart] = new LineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.PolarChart] = new PolarChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ParetoChart] = new ParetoChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLine3DChart] = new LineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineAreaChart] = new AreaChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineSplineChart] = new SplineChartAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineSplineAreaChart] = new SplineAreaChartAppearance(this);
            chartTypeAppearance[(int)ChartType.BoxPlotChart] = new BoxChartAppearance(this);
            chartTypeAppearance[(int)ChartType.Point3DChart] = new PointChart3DAppearance(this);
            chartTypeAppearance[(int)ChartType.FunnelChart] = new FunnelChartAppearance(this);
            chartTypeAppearance[(int)ChartType.Funnel3DChart] = new Funnel3DAppearance(this);
            chartTypeAppearance[(int)ChartType.PyramidChart] = new PyramidChartAppearance(this);
            chartTypeAppearance[(int)ChartType.Pyramid3DChart] = new Pyramid3DAppearance(this);
            chartTypeAppearance[(int)ChartType.Cone3DChart] = new Cone3DAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineSplineArea3DChart] = new SplineAreaChart3DAppearance(this);
            chartTypeAppearance[(int)ChartType.ScatterLineSpline3DChart] = new SplineChart3DAppearance(this);
            this.drillDownAppearance = new DrillDownAppearance( this );
            Annotations   = new AnnotationsAppearance( this );
            this._CompositeChart = new CompositeChartAppearance(this);
            // The rotation and scale values are copied from view3dAppearance, which was created
            // earlier in this method. They are copied once, and nothing here keeps them in step
            // with later changes to it.
            xtheta = view3dAppearance.XRotation;
            ytheta = view3dAppearance.YRotation;
            scale = view3dAppearance.Scale;
        }


        /// <summary>
        /// The components container and the license are released only when disposing is true. The
        /// remaining releases below run on both the dispose path and the finalizer path, and
        /// base.Dispose runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                // Release the components
                if(null != components )
                    components.Dispose();

                // Release license
                if (license != null)
				{
					license.Dispose();
					// Setting license to null keeps a second Dispose call from disposing the
					// license again.
					license = null;
				}
            }

            if ( null != this.propsToRemove )
                this.propsToRemove.Clear();

            if(this.RepeatMouseDown != null)
                this.RepeatMouseDown.Dispose();

            //release ChartRender objects
            if(this.renderCS != null)
                this.renderCS.Dispose();

            if(this.renderCSForAdornments != null)
                this.renderCSForAdornments.Dispose();

            //Infragistics.UltraChart.Core
            if(this.chartCore != null)
                this.chartCore.Dispose();

            // Infragistics.Win
            if(this.tooltip != null)
                this.tooltip.Dispose();

            base.Dispose( disposing );
        }

        /// <summary>
        /// ResetSize writes the same constant that DefaultSize returns, so resetting the size
        /// restores the designer's default size.
        /// </summary>
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSize()
        {
            this.Size = Infragistics.UltraChart.Resources.DefaultConstants.D_ChartSize;
        }

        //This property was added to provide a way of displaying a custom
        //message to the developer if this chart if it is databound to an 
        //empty datasource.
        [
        LocalizedCategory("Win_SR_1"),
        LocalizedDescription("Win_SR_3"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        ]
        public string EmptyChartText
        {
            get
            {
                return this.chartCore.DataBindNotCalledMessage;
            }
            set
            {
                // A null value becomes an empty string, so the core never holds null. The layer
                // cache is then invalidated so the next paint redraws the message.
                if (value == null)
                    value = "";

                this.chartCore.DataBindNotCalledMessage = value;
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeEmptyChartText()
        {
            // The text is serialized only when it differs from the localized default.
            // ResetEmptyChartText writes that same default back but does not invalidate.
            return
                this.chartCore.DataBindNotCalledMessage != SR.GetString("Win_SR_31");
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetEmptyChartText()
        {
            chartCore.DataBindNotCalledMessage = SR.GetString("Win_SR_31");
        }

        /// <summary>
        /// Appearance settings for drilldown
        /// </summary>
        [		
		LocalizedCategory("Win_SR_1"),
		LocalizedDescription("Win_SR_42"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false),
		PersistenceMode (PersistenceMode.InnerProperty),
		TypeConverter(typeof(ExpandableObjectConverter)),
        EditorBrowsableAttribute(EditorBrowsableState.Always)
        ]
        public DrillDownAppearance Drill
        {
            get
            {
                // Returns the instance built in CreateAppearanceObjects. The property has no
                // setter, so that instance is the only one.
                return this.drillDownAppearance;
            }
        }

        /// <summary>
        /// Added to ensure resize on the core
        /// </summary>
        protected override void OnResize(System.EventArgs e) 
        {
            base.OnResize(e);
            // Both the resize handler and the size-changed handler push the control's new width
            // and height into the core, so the core's layout size follows the control.
            chartCore.SetSize(this.Width, this.Height);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged (e);             
            chartCore.SetSize(this.Width, this.Height);            
        }
        
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) 
        {
            base.OnPaint(e);

            // do data bind here
            if(!this.dataAppearance.GetDataBindCalled())
            {
                if( this.dataAppearance.IsDirty() )
                    dataAppearance.DataBind();  
            }

            // The lock covers both rendering and the bitmap copy, so other code that locks
            // renderCS cannot change the image between the two.
            lock (renderCS)
            {
                if (this.Parent != null)
                    renderCS.BackColor = this.Parent.BackColor;

                // With CacheLevel.None the existing scene graph is rendered again on every paint,
                // without being rebuilt. Otherwise the scene graph is cleared and redrawn only
                // when the core is dirty. For example, uncovering the window while the core is
                // clean just copies the last chartImage.
                if (cacheLevel == CacheLevel.None)
                    renderCS.RenderChart(chartCore.SceneGraph, this.Width, this.Height);
                else if (this.chartCore.Dirty)
                {
                    chartCore.SceneGraph.Clear();
                    chartCore.DrawChart();
                    renderCS.RenderChart(chartCore.SceneGraph, this.Width, this.Height);
                }
                // The bitmap is drawn unscaled at the origin, so it is expected to match the
                // control's Width by Height.
                e.Graphics.DrawImageUnscaled(renderCS.chartImage, 0, 0);
            }
			
            // The highlight is drawn after the bitmap copy and directly onto the Graphics. It is
            // never part of the cached image, so it can change without the chart being rendered
            // again.
            renderCSForAdornments.RenderSceneGraph(this.HilightSceneGraph, e.Graphics);
            
            // The crosshair is drawn only for 2D charts that are not pie, radar or doughnut
            // charts.
            if (this.EnableCrossHair && 
                    !chartCore.Is3D && 
                    this.chartType != ChartType.PieChart &&
                    this.chartType != ChartType.RadarChart &&
                    this.chartType != ChartType.DoughnutChart)
            {
                // A fresh scene graph is built on each paint, so the crosshair is never cached
                // with the chart image.
                SceneGraph sg = new SceneGraph();
                this.crossHair.ChartType = this.chartType;
                if (this.chartType == ChartType.PolarChart)
                {
                    // The cast relies on chartLayer being a PolarLayer. ChartTypeSetting sets this
                    // up by fetching chartLayer from the core after each change of chart type.
                    crossHair.Center = ((PolarLayer)chartLayer).CenterResolved;
                    crossHair.Radius = ((PolarLayer)chartLayer).RadiusResolved;
                }
                this.crossHair.SetBounds(0, 0, this.Width, this.Height);
                this.crossHair.FillSceneGraph(sg);
                this.renderCSForAdornments.RenderSceneGraph(sg, e.Graphics);
            }
            // Clip bounds for the adornment layer are set up only on the first paint. After that,
            // _HasPainted stays true.
            if (!this._HasPainted)
                this.adornmentLayer.InitializeClipBounds();

            this._HasPainted = true;
        }

        /// <summary>
        /// A null printer or page leaves the new PrintDocument's own defaults in place. Any
        /// exception raised while setting up or printing is shown in a message box and is not
        /// rethrown.
        /// </summary>
        public void PrintChart(PrinterSettings  printer, PageSettings page)
        {
			try
			{
                
				PrintDocument printDoc = new PrintDocument();
                if (printer != null)
                    printDoc.PrinterSettings = printer;

                if (page != null)
                    printDoc.DefaultPageSettings = page;

                // Chart_PrintPage does the actual drawing for each page the document asks for.
                printDoc.PrintPage += new PrintPageEventHandler(this.Chart_PrintPage);
                printDoc.Print();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}

        }

        [
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        Browsable(false)
        ]
        public PrintDocument  PrintDocument
        {
            get
            {
                // Each read builds a new PrintDocument wired to Chart_PrintPage. The caller owns
                // the returned object.
                PrintDocument printDoc = new PrintDocument();
                printDoc.PrintPage += new PrintPageEventHandler(this.Chart_PrintPage);
                return printDoc;
            }
        }

        public void PrintChart()
        {
            this.PrintChart( null, null );
        }

       
        /// <summary>
        /// Fits the chart to the page's margin box. For example, with MarginBounds at (100,100) and
        /// 650 by 900, the core is sized to 650 by 900, redrawn, and rendered with the origin moved
        /// to (100,100).
        /// </summary>
        private void Chart_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev) 
        {
            Size  origSize = this.Size;
            int prntWidth =  ev.MarginBounds.Width;
            int prntHeight =  ev.MarginBounds.Height;
            chartCore.SetSize(prntWidth, prntHeight);

            chartCore.DrawChart();

            System.Drawing.Drawing2D.GraphicsState printState = ev.Graphics.Save();
            ev.Graphics.TranslateTransform(ev.MarginBounds.X, ev.MarginBounds.Y);
            renderCS.RenderChart(chartCore.SceneGraph, prntWidth, prntHeight, ev.Graphics);
            // Restoring the saved state leaves the printer Graphics without the translation added
            // above.
            ev.Graphics.Restore(printState);

            // Puts the core back to the control's size. Only a single page is ever printed.
            chartCore.SetSize(origSize.Width, origSize.Height);
            ev.HasMorePages = false;

        }
        #region Clipboard

        public void CopyToClipboard()
        {
            Bitmap chartImg = null;
            // The core is redrawn and rendered at the control's current size before the image is
            // taken, so the copy matches what the screen shows after a fresh draw.
            chartCore.DrawChart();
            renderCS.RenderChart(chartCore.SceneGraph, this.Width, this.Height);
            try
            {
                chartImg = renderCS.GetImage();
            }
            catch (Exception e)
            {
                throw e;
            }

            // always using set DataObject with copy = true has been known to crash some
            // versions of the .net framework (direct-X).  So use a try/catch instead
            // and use "copy = false" if that's what it takes
            try
            {
                Clipboard.SetDataObject(chartImg, true);
            }
            catch (ExternalException)
            {
                // This retry without the copy flag is not itself wrapped, so an ExternalException
                // raised here reaches the caller.
                Clipboard.SetDataObject(chartImg);
            }
        }
        #endregion Clipboard

		#region Data Properties


		/// <summary>
        /// Exposes the labels stored in the internal HashTable of Labels
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        LocalizedDescription("Win_SR_4"),
        DefaultValue((string)null), 
        LocalizedCategory("Win_SR_1"),
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.Collections.Hashtable LabelHash
        {
            get
            {
                // The getter and setter pass straight through to the core. The setter does not
                // invalidate the chart.
                return this.chartCore.LabelHash;
            }
            set
            {
                this.chartCore.LabelHash = value;
            }
        }
		#endregion Data Properties

        #region Chart Properties
        [LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_5"),
        RefreshProperties(RefreshProperties.All),
        Editor("Infragistics.UltraChart.Design.ChartTypeEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public ChartType ChartType
        {
            // The getter reads the core's chart type rather than the chartType field. The setter
            // runs the full ChartTypeSetting sequence.
            get { return this.chartCore.ChartType; }
            set
            {
                ChartTypeSetting(value);
            }
        }
        private void ChartTypeSetting (ChartType value)
        {
            ((ISupportInitialize)this).BeginInit();
            // Only values from 0 up to ScatterLineSplineArea3DChart are accepted. Any other
            // integer cast to ChartType throws ArgumentException.
            if (value == null || value < 0 || value > ChartType.ScatterLineSplineArea3DChart)
                throw new ArgumentException("The value assigned to this property must be of the enumeration, ChartType.");

            this.chartType = value;
            this.chartCore.ChartType = value; // this is because core calls the chartControl
            // The layer is fetched only after the core has taken the new type, so chartLayer
            // belongs to the new chart type. OnPaint's polar cast relies on this.
            this.chartLayer = this.chartCore.GetChartLayer();
            InitializeChartTypeAppearance(value);

            ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);

            // Reset the shadow scene when the chart type changes
            if (this.renderCS != null && this.renderCS.ShadowScene != null)
                this.renderCS.ShadowScene.Clear();

            // The highlight and the tooltip are hidden so that adornments left over from the
            // previous chart type do not stay on screen.
            this.HideHilight();
            if (this.tooltip != null)
                this.tooltip.Hide();

            // The stack transform is reset to identity on every type change. Stack3DBarChart then
            // scales y by 0.25, giving (1, 0.25, 1), and Stack3DColumnChart scales x by 0.25,
            // giving (0.25, 1, 1).
            stackXform.unit();
            if (value == ChartType.Stack3DBarChart)
            {
                stackXform.scale((float)1.0, (float).25, (float)1.0);
            }
            if (value == ChartType.Stack3DColumnChart)
            {
                stackXform.scale((float).25, (float)1.0, (float)1.0);
            }
            ((ISupportInitialize)this).EndInit();
            // ChartTypeChanged listeners are told only after EndInit, so they see the finished type, layer
            // and transform.
            if (this.chartTypeChangedHandler != null)
                this.chartTypeChangedHandler(this, new EventArgs());

            // OnUpdated runs after the ChartTypeChanged handler has been called.
            this.OnUpdated();
        }
        protected bool ShouldSerializeChartType()  { return this.ChartType != ChartType.ColumnChart; }
        /// <summary>
        /// Reset goes through the ChartType setter, so validation, invalidation and the event all
        /// run again.
        /// </summary>
        public void ResetChartType() { this.ChartType = ChartType.ColumnChart; }
        private void InitializeChartTypeAppearance(Infragistics.UltraChart.Shared.Styles.ChartType type)
        { 
            // The designer is updated only once ultraChartReady is set, so changes made before
            // then do not touch it.
            if (this.ultraChartReady)
			    this.UpdateComponentDesigner();	
        }
        #endregion Chart Properties

        #region Appearance Properties

        [LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_6")]
        public override System.Drawing.Color BackColor
        {
            // The background color lives in borderLayer, not in the base control's BackColor
            // storage.
            get { return this.borderLayer.GetBackgroundColor(); }
            set
            {
                System.Drawing.Color oldColor = value;
                // The event arguments carry the incoming value. The event is raised before
                // borderLayer takes that value, so a handler that reads BackColor still sees the
                // previous color.
                OnBackColorChanged(new ChartBackColorChangedEventArgs(oldColor));
                this.borderLayer.SetBackgroundColor(value);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }

        /// <summary>
        /// The default that decides serialization is D_TitleLayerBackgroundColor, and
        /// ResetBackColor writes that same value through the setter.
        /// </summary>
        protected bool ShouldSerializeBackColor()					{return this.BackColor != DefaultConstants.D_TitleLayerBackgroundColor; }
        public override void ResetBackColor()					{ this.BackColor = DefaultConstants.D_TitleLayerBackgroundColor; }



        [LocalizedCategory("Win_SR_1"),
        LocalizedDescription("Win_SR_7"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        NotifyParentProperty(true),
        Editor("Infragistics.UltraChart.Resources.Editor.View3DEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public View3DAppearance Transform3D
        {
            get { return this.view3dAppearance; }
            set
            {
                // A null value is replaced with a fresh default, and SetComponent attaches the
                // assigned object to this control.
                if (value == null) value = new View3DAppearance(this);
                this.view3dAppearance = value;
                value.SetComponent(this);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }

        protected bool ShouldSerializeTransform3D() { return this.view3dAppearance.ShouldSerialize(); }
        public void ResetTransform3D()
        {
            // ResetTransform3D does not call SetComponent, because the View3DAppearance
            // constructor already receives the control.
            this.view3dAppearance = new View3DAppearance(this);
            ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
        }

        [TypeConverter(typeof(System.Drawing.ImageConverter)), LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_8")]
        public override System.Drawing.Image BackgroundImage
        {
            get 
            { 
                // The getter returns null while borderLayer does not exist. The setter reads
                // borderLayer without that check.
                if (this.borderLayer != null)
                    return this.borderLayer.GetBackgroundImage(); 
                else return null;
            }
            set
			{
                System.Drawing.Image oldImage = value;
                // As with BackColor, the event is raised before borderLayer stores the new image,
                // and its arguments carry the incoming image.
                OnBackgroundImageChanged(new ChartBackgroundImageChangedEventArgs(oldImage));
				this.borderLayer.SetBackgroundImage(value);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
        }

        /// <summary>
        /// Serialization depends only on whether an image is set, and resetting assigns null
        /// through the setter.
        /// </summary>
        protected bool ShouldSerializeBackgroundImage()					{  return this.borderLayer.GetBackgroundImage()!=null;}
        public void ResetBackgroundImage()					{  this.BackgroundImage = null;}

        [ LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_9")]
        public bool EnableCrossHair
        {
            get { return this.crosshair; }
            set
            {
                // OnPaint reads this flag each time it paints. Invalidating the layer cache makes
                // the next paint add or remove the crosshair.
                this.crosshair = value;
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        protected bool ShouldSerializeEnableCrossHair() { return this.crosshair; }
        public void ResetEnableCrossHair() { this.crosshair = false; }

        [LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_10")]
        public Infragistics.UltraChart.Shared.Styles.ImageFitStyle BackgroundImageStyle
        {
            get { return this.borderLayer.BackgroundImageStyle; }
            set
            {
                this.borderLayer.BackgroundImageStyle = value;
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        /// <summary>
        /// StretchedFit is the default. Reset writes it into borderLayer and invalidates, just as
        /// the setter does.
        /// </summary>
        protected bool ShouldSerializeBackgroundImageStyle() { return this.borderLayer.BackgroundImageStyle != ImageFitStyle.StretchedFit; }
        public void ResetBackgroundImageStyle() { this.borderLayer.BackgroundImageStyle = ImageFitStyle.StretchedFit;  ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache); }
        


        [LocalizedCategory("Win_SR_1"),LocalizedDescription("Win_SR_11"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        TypeConverter(typeof(ExpandableObjectConverter)),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public BorderAppearance Border
        {
            get { return this.borderAppearance; }
            set
            {
                // A null value is replaced with a new default appearance, and SetComponent
                // attaches the assigned object to this control before the cache is invalidated.
                if (value == null)
                    value = new BorderAppearance(this);
                this.borderAppearance = value;
                this.borderAppearance.SetComponent(this);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        /// <summary>
        /// ResetBorder builds a new default BorderAppearance and invalidates. Serialization depends
        /// on whether the current object reports that it differs from its defaults.
        /// </summary>
        public void ResetBorder() { this.borderAppearance = new BorderAppearance(this);  ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache); }
        protected bool ShouldSerializeBorder() { return this.borderAppearance.ShouldSerialize(); }

        

        [LocalizedCategory("Win_SR_1"), LocalizedDescription("Win_SR_12")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public LegendAppearance Legend
        {
            get { return this.legendAppearance; }
            set
            {
                // The same null-to-default and SetComponent steps as Border apply here, so Legend
                // never holds null after a set.
                if (value == null)
                    value = new LegendAppearance(this);
                this.legendAppearance = value;
                this.legendAppearance.SetComponent(this);
                ((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
            }
        }
        #endregion Appearance Properties
    }
}
