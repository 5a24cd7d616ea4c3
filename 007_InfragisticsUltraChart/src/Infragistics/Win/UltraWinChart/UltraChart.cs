/*
 * A Windows Forms user control that wraps a ChartCore, pulls its title, border, adornment and
 * drill layers into fields, and redraws by invalidating at a chosen cache level. The constructor
 * has a fixed order: appearance objects are built before the core exists, so chart-type reads go
 * to a local field until the core is ready. Scroll-bar primitives are matched by regular
 * expressions on their Path strings. Their handlers change the axis ScrollScale in 5% steps, raise
 * cancellable scrolling or scaling events, and then repaint. Hover highlighting has two modes: 3D
 * recolors the hit primitive in place and saves its colors so they can be restored, while 2D fills
 * a separate scene graph through the adornment layer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml;
using System.IO;

using Infragistics.Win.UltraWinChart.WinChartHelper;
using Infragistics.Win.UltraWinChart.WinChartHelper.Shared;

using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Render;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;

using Path = Infragistics.UltraChart.Core.Primitives.Path;


namespace Infragistics.Win.UltraWinChart {
	/// <summary>
	/// Windows Forms chart control.
	/// </summary>
	[DefaultProperty("ChartType"),
		Browsable(true),
		DefaultEvent("ChartDataClicked"),
		ToolboxBitmap(typeof(UltraChart)),
		Designer("Infragistics.UltraChart.Design.UltraWinChartDesigner, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[Infragistics.UltraChart.Resources.LocalizedDescription("LD_UltraChart")]
	[LicenseProvider(typeof(Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraLicenseProvider))]
	[Infragistics.Win.UltraWinChart.WinChartHelper.UltraLicense("UltraWinChart")]
	[DesignerSerializer("Infragistics.Win.UltraWinChart.WinChartHelper.UltraChartCodeDomSerializer, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design")]
	public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, System.ComponentModel.ISupportInitialize, ISupportPresetSerialization, IUltraLicensedComponent
	{
		/// <summary>
		/// Points at GetChartTypePreCore until the constructor has created chartCore, then at
		/// GetChartTypePostCore. Reading chartCore.ChartType before the core exists would throw a
		/// NullReferenceException.
		/// </summary>
		private ChartTypeAccessor getChartType;

		// Set while the chart is being deserialized so that appearance changes
		// don't regenerate the chart each time.
		//
		private bool _ChartInitilizing = false;

		#region Misc Members

		/// <summary>
		/// Set to the pointer position by ScrollerDrag when it receives MouseDown.
		/// </summary>
		internal int lastX=0;
		internal int lastY=0;

		private OverrideAppearance _override;
		private EffectsAppearance _effects;
		private AnnotationsAppearance _annotations;

		#endregion Misc Members

		/// <summary>
		/// Has one slot for each declared member of the ChartType enum, counted with
		/// Enum.GetValues.
		/// </summary>
		private ChartTypeAppearance[] chartTypeAppearance = new ChartTypeAppearance[ Enum.GetValues( typeof( ChartType ) ).Length ];
		private TitleAppearance[] titleAppearance = new Infragistics.UltraChart.Resources.Appearance.TitleAppearance[4];


		private ArrayList propsToRemove = new ArrayList();

		private string[] userLayerIndex;

		private ChartType GetChartTypePreCore()
		{
			return chartType;
		}

		private ChartType GetChartTypePostCore()
		{
			return chartCore.ChartType;
		}

		#region CompositeChart Appearance

		private CompositeChartAppearance _CompositeChart;

		#endregion

		#region ISupportPresetSerialization members
		private bool _IsSavingPreset = false;
		private XmlDocument filterDoc = null;
		#endregion ISupportPresetSerialization members

		#region Custom Tooltip support
		private WinTooltipAppearance tooltipAppearance;
		private IGWinTooltip tooltip;
		#endregion Custom Tooltip support

		private ChartRender renderCS;
		private ChartRender renderCSForAdornments;
		private ChartLayer chartLayer = null;
		private TitleLayer titleLayer;
		private BorderLayer borderLayer;
		private AdornmentLayer adornmentLayer;
		private TooltipLayer ttplayer;
		private CrossHairLayer crossHair;
		private DrillLayer drillLayer;

		/// <summary>
		/// The setter only replaces the field. The layer fields fetched in the constructor
		/// (chartLayer, titleLayer, borderLayer, adornmentLayer, drillLayer) keep referring to
		/// whatever the previous core returned.
		/// </summary>
		internal ChartCore ChartCore
		{
			get
			{
				return this.chartCore;
			}
			set
			{
				chartCore = value;
			}
		}
		private BorderAppearance borderAppearance;
		private LegendAppearance legendAppearance;
		private ChartGridAppearance gridAppearance;
		private ColorAppearance colorAppearance;
		private DataAppearance dataAppearance;
		private View3DAppearance view3dAppearance;
		private StackAppearance stackAppearance;
		private DrillDownAppearance drillDownAppearance;
		private ChartCore chartCore = null;

		private Stack prevDrilledChartType = new Stack();
		private Stack prevDrillChartData = new Stack();
		private Stack prevDrillDownAppearance = new Stack();
		private Stack prevDrillDownAppearanceElements = new Stack();

		private Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraLicense license = null;
		/// <summary>
		/// Returned by GetChartTypePreCore while the core does not exist yet, for example during
		/// CreateAppearanceObjects in the constructor.
		/// </summary>
		private ChartType chartType = ChartType.ColumnChart; 
		private bool ultraChartReady = false;
		
		#region Binding/Navigation/Error Support
		private InvalidDataEventHandler invalidDataHandler;
		private ChartDataInvalidEventHandler invalidDataReceivedHandler;
		private ChartDataClickedEventHandler chartDataClickedHandler;
		// For ContextMenu events
		private ChartDataClickedEventHandler chartDataDoubleClickedHandler;
		/// <summary>
		/// Invoked by HandleScroll and HandlePlusMinus before the new value is applied. A handler
		/// that sets Cancel on the event args leaves the axis unchanged.
		/// </summary>
		private ChartScrollScaleEventHandler scrollingHandler,scalingHandler;
		private DrillDownEventHandler drilledDownHandler;
		private DataItemOverEventHandler dataItemOverHandler;
		private DataItemOutEventHandler dataItemOutHandler;
		private ChartTransform3DEventHandler chart3DTransformedHandler;

		private InterpolateValuesEventHandler interpolateValuesHandler;
		private EventHandler chartTypeChangedHandler;
		private EventHandler tabIndexChangedHandler;
		private EventHandler tabStopChangedHandler;

		private EventHandler enterHandler;
		private EventHandler leaveHandler;
		private EventHandler validatingHandler;
		private EventHandler validatedHandler;
		private EventHandler causesValidationChangedHandler;
		private EventHandler textChangedHandler;
		private EventHandler updatedHandler;
		#endregion Binding/Navigation/Error Support

		private CacheLevel cacheLevel;

		private KeyEventHandler ParentKeyDownHandler;
		private KeyEventHandler ParentKeyUpHandler;
		private MouseEventHandler ParentMouseWheelHandler;

		private System.ComponentModel.Container components = null;

		private Infragistics.UltraChart.Core.Util.Matrix3D stackXform = new Infragistics.UltraChart.Core.Util.Matrix3D();

		private bool _HasPainted = false;
		private bool clearHighlight = false;

		private System.Drawing.Drawing2D.SmoothingMode _SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

		#region Events
		#region invalidData
		/// <summary>
		/// Hidden, obsolete event. Add and remove are marked Synchronized, so on this instance
		/// method they lock the control while combining into or removing from invalidDataHandler.
		/// </summary>
		[Browsable(false), Obsolete("invalidData is obsolete.  Please use the InvalidDataReceived event instead."),EditorBrowsable(EditorBrowsableState.Never)]
		public event InvalidDataEventHandler invalidData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.invalidDataHandler = (InvalidDataEventHandler)System.Delegate.Combine(this.invalidDataHandler, new InvalidDataEventHandler(value));
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.invalidDataHandler = (InvalidDataEventHandler)System.Delegate.Remove(this.invalidDataHandler, new InvalidDataEventHandler(value));
			}
		}
		#endregion invalidData
		#endregion Events

		#region Focus Control
		/// <summary>
		/// Defaults to true. ShouldSerializeAcceptsFocus returns true only when the value is false,
		/// so only the non-default value is written by the designer, and ResetAcceptsFocus puts it
		/// back to true.
		/// </summary>
		private bool _AcceptsFocus = true;

		/// <summary>
		/// Gets/sets whether the chart accepts the focus
		/// </summary>
		[LocalizedDescription("SR_20061_4")]
		public bool AcceptsFocus
		{
			get
			{
				return _AcceptsFocus;
			}
			set
			{
				_AcceptsFocus = value;
			}
		}
		/// <summary>
		/// Used in serialization
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAcceptsFocus()
		{
			// this is the opposite of what you think it is:
			return (!AcceptsFocus);
		}
		
		/// <summary>
		/// Used in design-time
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAcceptsFocus()
		{
			AcceptsFocus = true;
		}
		#endregion Focus Control

		#region Mouse Control

		/// <summary>
		/// CustomTooltips is filled by SetupCustomTooltips. Interactions and HilightPE are filled
		/// by SetupInteractions, which the constructor calls.
		/// </summary>
		private Infragistics.UltraChart.Resources.InteractionElement[] CustomTooltips;
		private Infragistics.UltraChart.Resources.InteractionElement[] Interactions;
		private PaintElement HilightPE;

		/// <summary>
		/// The repeater starts in the non-repeating state with a three-slot parameter array and
		/// calls TerminateEventSignal. StopRepeating dereferences RepeatMouseDown, so it needs this
		/// method to have run first.
		/// </summary>
		private void SetupRepeater()
		{
			RepeatMouseDown = new Repeater();
			RepeatMouseDown.DelayClass = new ExpDecay();
			RepeatMouseDown.Repeating = false;
			RepeatMouseDown.Parameters = new object[3];
			RepeatMouseDown.Function = new RepeaterHandler(this.TerminateEventSignal);
		}
		private void StopRepeating()
		{
			this.RepeatMouseDown.Repeating = false;

		}
		/// <summary>
		/// The patterns are unanchored and "." matches any character, so any primitive path
		/// containing "ScrollBar.Scroll" or "ScrollBar.Scale" matches its mouse-over entry.
		/// </summary>
		private void SetupCustomTooltips()
		{
			CustomTooltips = new Infragistics.UltraChart.Resources.InteractionElement[] {
																							new Infragistics.UltraChart.Resources.InteractionElement(InteractionEvent.MouseOver, new System.Text.RegularExpressions.Regex("ScrollBar.Scroll"), "Please use thumwheel to scroll."),
																							new Infragistics.UltraChart.Resources.InteractionElement(InteractionEvent.MouseOver, new System.Text.RegularExpressions.Regex("ScrollBar.Scale"), "Please use thumwheel to scale.\nOr click on +/-")
																						};
		}

		private void ProcessCustomTooltip(Primitive p, InteractionEvent ie, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Maps MouseDown or MouseWheel on the two scroll boxes to HandleScroll and on the
		/// plus/minus glyphs to HandlePlusMinus. The patterns are unanchored, so a longer path that
		/// contains one of them still matches.
		/// </summary>
		private void SetupInteractions()
		{
			Interactions = new Infragistics.UltraChart.Resources.InteractionElement[] {
																						  new Infragistics.UltraChart.Resources.InteractionElement((InteractionEvent.MouseDown | InteractionEvent.MouseWheel), new System.Text.RegularExpressions.Regex("ScrollBar.Scroll.BoxBottomRight"), new InteractionHandler(HandleScroll)),
																						  new Infragistics.UltraChart.Resources.InteractionElement((InteractionEvent.MouseDown | InteractionEvent.MouseWheel), new System.Text.RegularExpressions.Regex("ScrollBar.Scroll.BoxTopLeft"), new InteractionHandler(HandleScroll)),
																						  new Infragistics.UltraChart.Resources.InteractionElement((InteractionEvent.MouseDown | InteractionEvent.MouseWheel), new System.Text.RegularExpressions.Regex("ScrollBar.Scale.Plus"), new InteractionHandler(HandlePlusMinus)),
																						  new Infragistics.UltraChart.Resources.InteractionElement((InteractionEvent.MouseDown | InteractionEvent.MouseWheel), new System.Text.RegularExpressions.Regex("ScrollBar.Scale.Minus"), new InteractionHandler(HandlePlusMinus))
																					  };
			
			HilightPE = new PaintElement();
			HilightPE.Fill = Color.Yellow;

		}

		/// <summary>
		/// Expects sender to be a Primitive whose Layer is a Layer with an AxisAppearance;
		/// otherwise the cast throws. The bottom-right box, or a wheel turn with negative Delta,
		/// moves Scroll forward, and anything else moves it back.
		/// </summary>
		private object HandleScroll(object sender, InteractionEvent ie, MouseEventArgs e)
		{
			Primitive p = sender as Primitive;

			Layer primLayer = p.Layer as Layer;

			AxisAppearance aa = (AxisAppearance)primLayer.GetAppearance();

			bool boosttemp = p.Path.IndexOf("BoxBottomRight")>-1;
			if(ie == InteractionEvent.MouseWheel)
				boosttemp = e.Delta<0;
			// The step is a fixed 0.05, clamped to [0,1]. For example, Scroll 0.98 forward gives
			// 1.03, which becomes 1, and Scroll 0.02 back gives -0.03, which becomes 0.
			double newscroll = aa.ScrollScale.Scroll + 0.05 * (boosttemp?1:-1);
			if(newscroll < 0) newscroll = 0;
			if(newscroll > 1) newscroll = 1;

			// Pass the Axis as the sender
			ChartScrollScaleEventArgs e2 = new ChartScrollScaleEventArgs(aa.ScrollScale.Scroll, newscroll, ScrollScaleEventType.Scrolling, primLayer as Axis);
			// The event carries both the old and the proposed value and passes the Axis as its
			// source. The value is only stored, and the layer cache only invalidated, if no
			// handler cancelled.
			if (scrollingHandler != null)
				scrollingHandler(this, e2);

			if (!e2.Cancel)
			{
				aa.ScrollScale.Scroll = newscroll;
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
				
			}
			return null;
		}
		/// <summary>
		/// Changes Scale by 5% of its current value rather than by a fixed step. The plus glyph, or
		/// a negative wheel Delta, shrinks it. Because the change is multiplicative, a Scale of 0
		/// stays 0.
		/// </summary>
		private object HandlePlusMinus(object sender, InteractionEvent ie, MouseEventArgs e)
		{
			Primitive p = sender as Primitive;

			Layer primLayer = p.Layer as Layer;

			AxisAppearance aa = (AxisAppearance)primLayer.GetAppearance();

			bool boosttemp = p.Path.IndexOf("Scale.Plus")>-1;
			if(ie == InteractionEvent.MouseWheel)
				boosttemp = e.Delta<0;
			// For example, Scale 0.5 with plus gives 0.5 - 0.025 = 0.475, and with minus gives
			// 0.525. Scale 0.96 with minus gives 1.008, which is clamped to 1.
			double newscale = aa.ScrollScale.Scale + aa.ScrollScale.Scale * 0.05 * (boosttemp ? -1:1);
			if(newscale < 0)
				newscale = 0;
			if(newscale >= 1)
			{
				newscale = 1;
				// This reset happens before the scaling event is raised, so it stays in effect
				// even if a handler cancels the scale change.
				aa.ScrollScale.Scroll = 0; // Scrolling value needs to be zeroed out when scale is a max
			}

			// Pass the Axis as the sender
			ChartScrollScaleEventArgs e2 = new ChartScrollScaleEventArgs(aa.ScrollScale.Scale, newscale, ScrollScaleEventType.Scaling, primLayer as Axis);
			if (this.scalingHandler != null)
				this.scalingHandler(this, e2);

			if (!e2.Cancel)
			{
				aa.ScrollScale.Scale = newscale;

				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
			
			return null;
		}

		/// <summary>
		/// MouseDown only records the pointer. Each MouseDrag event moves Scale by a fixed 0.05,
		/// down for the plus glyph and up otherwise, clamped to [0,1], then invalidates the layer
		/// cache.
		/// </summary>
		private object ScrollerDrag(object sender, InteractionEvent ie, MouseEventArgs e)
		{
			if(ie == InteractionEvent.MouseDown)
			{
				lastX = e.X;
				lastY = e.Y;
			}
			else if(ie == InteractionEvent.MouseDrag)
			{
				int newX = e.X;
				int newY = e.Y;

				Primitive p = sender as Primitive;

				Layer primLayer = p.Layer as Layer;

				AxisAppearance aa = (AxisAppearance)primLayer.GetAppearance();

				double newscale = aa.ScrollScale.Scale + 0.05 * (p.Path.IndexOf("Scale.Plus")>-1 ? -1 : 1);

				if(newscale < 0)
					newscale = 0;
				if(newscale > 1)
					newscale = 1;

				aa.ScrollScale.Scale = newscale;
				((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
			}
			return null;
		}

		#endregion Mouse Control

		/// <summary>
		/// Hold the 3D-highlighted primitive's original fill and stroke, with each opacity folded
		/// into the alpha channel. ShowHilight and HideHilight write these back to OldHitPrimitive.
		/// </summary>
		private Color oldFillColor;
		private Color oldDrawColor;

		/// <summary>
		/// Filled by the adornment layer for 2D highlights and emptied by HideHilight.
		/// </summary>
		private SceneGraph HilightSceneGraph = new SceneGraph();
		/// <summary>
		/// Clears the Highlighted flag on every Path in the core's scene graph, then marks each
		/// Path sharing the hovered path's Row and Column. A HighlightPE is created only for paths
		/// that have none, so paths that already have one keep their earlier colors even if the
		/// Tooltips highlight colors change. Repaint happens at scene-graph level, and only for a
		/// real data point or when leaving a previous 3D hit.
		/// </summary>
		void ShowHilight(Path p, int signal, MouseEventArgs e)
		{
			if(!this.tooltipAppearance.HighlightDataPoint)
				return;

			Path primrectPS = p as Path;

			// Highlight all the primitives that match the row and column of the
			// primitive the mouse is hovered above.
			//
			ClearHighlightedPrimitives( );
			ArrayList highlightedPrims = null != primrectPS ? FindHighlightedPrimitives( primrectPS ) : new ArrayList( );
			foreach ( Path hlPrim in highlightedPrims )
			{
				if ( null == hlPrim.HighlightPE )
				{
					hlPrim.HighlightPE = new PaintElement( );
					hlPrim.HighlightPE.Fill = this.Tooltips.HighlightFillColor;
					hlPrim.HighlightPE.Stroke = this.Tooltips.HighlightOutlineColor;
				}
			}

			// Only invalidate when a data point is being highlighted.
			// 
			if ( null != primrectPS && primrectPS.Row != -1 && primrectPS.Column != -1 )
			{
				((IChartComponent)this).Invalidate( CacheLevel.SceneGraphLevelCache );
			}

			// If mouse is moved out of the chart and we are highlighting then we need
			// to clear up the highlight.
			// 
			if ( null != this.OldHitPrimitive && null == primrectPS )
			{
				((IChartComponent)this).Invalidate( CacheLevel.SceneGraphLevelCache );
			}
		}

		/// <summary>
		/// Walks the whole scene graph on every call, touching only Path primitives.
		/// </summary>
		private void ClearHighlightedPrimitives( )
		{
			foreach ( Primitive p in this.chartCore.SceneGraph )
			{
				if ( p is Path )
				{
					Path path = p as Path;
					path.Highlighted = false;
				}
			}
		}

		// Marks and returns all the paths that match the row and column of the
		// selected path.
		// 
		private ArrayList FindHighlightedPrimitives( Path selectedPath )
		{
			// A path with a null Value is never marked. When the selected path has Row and Column
			// of -1, every other -1/-1 path that has a Value is matched too.
			ArrayList arr = new ArrayList( );

			foreach ( Primitive p in this.chartCore.SceneGraph )
			{
				if ( p is Path )
				{
					Path path = p as Path;
					if ( selectedPath.Column == path.Column &&
						selectedPath.Row == path.Row &&
						null != path.Value )
					{
						path.Highlighted = true;
						arr.Add( path );
					}

				}
			}
			
			return arr;
		}

		/// <summary>
		/// Assigned only by the 3D branch of ShowHilight(Primitive). Read there, in HideHilight,
		/// and in the Path overload's repaint check.
		/// </summary>
		PrimitiveShape OldHitPrimitive = null;

		/// <summary>
		/// In 3D, p must be null or a PrimitiveShape. The previous hit's colors are restored before
		/// the new hit's colors are saved, so hovering the same primitive twice saves its real
		/// colors rather than the highlight colors. In 2D the adornment layer draws the highlight
		/// into HilightSceneGraph, and only the adornment cache is invalidated.
		/// </summary>
		void ShowHilight(Primitive p, int signal, MouseEventArgs e)
		{
			// color primitive if necessary
			if (!tooltipAppearance.HighlightDataPoint)
				return;

			if (chartCore.Is3D)
			{
				PrimitiveShape hit = (PrimitiveShape)p;
				if (OldHitPrimitive!=null)
				{
					OldHitPrimitive.PE.Fill = oldFillColor;
					OldHitPrimitive.PE.FillOpacity = oldFillColor.A;
					OldHitPrimitive.PE.Stroke = oldDrawColor;
					OldHitPrimitive.PE.StrokeOpacity = oldDrawColor.A;
				}
				if (hit != null)
				{
					// Color.FromArgb throws if the opacity, cast to int, falls outside 0–255.
					oldFillColor = Color.FromArgb((int)hit.PE.FillOpacity, hit.PE.Fill);
					oldDrawColor = Color.FromArgb((int)hit.PE.StrokeOpacity, hit.PE.Stroke);
					hit.PE.FillOpacity = Tooltips.HighlightFillColor.A;
					hit.PE.Fill = Tooltips.HighlightFillColor;
					hit.PE.StrokeOpacity = Tooltips.HighlightOutlineColor.A; 
					hit.PE.Stroke = Tooltips.HighlightOutlineColor;
				}

				// Only invalidate when a data point is being highlighted.
				// 
				if ( hit != null && hit.Row != -1 && hit.Column != -1 )
				{
					((IChartComponent)this).Invalidate(CacheLevel.SceneGraphLevelCache);
				}

				// If mouse is moved out of the chart and we are highlighting then we need
				// to clear up the highlight.
				// 
				if(OldHitPrimitive!=null && hit==null)
				{
					((IChartComponent)this).Invalidate(CacheLevel.SceneGraphLevelCache);
				}

				OldHitPrimitive = hit;
			}
			if (!chartCore.Is3D)
			{
				adornmentLayer.FillSceneGraph(tooltipAppearance, HilightSceneGraph, p);
				((IChartComponent)this).Invalidate(CacheLevel.AdornmentLayerCache);
			}
		}
		/// <summary>
		/// In 3D with a previous hit, the saved colors are written back and the layer cache is
		/// invalidated. OldHitPrimitive is left set, so a repeated call rewrites the same colors.
		/// In every other case, including 3D with no previous hit, the highlight scene graph is
		/// emptied.
		/// </summary>
		void HideHilight()
		{
			// Restore the colors of the previously highlighted primitive.
			// 
			if ( chartCore.Is3D && null != OldHitPrimitive )
			{
				OldHitPrimitive.PE.Fill = this.oldFillColor;
				OldHitPrimitive.PE.FillOpacity = this.oldFillColor.A;
				OldHitPrimitive.PE.Stroke = this.oldDrawColor;
				OldHitPrimitive.PE.StrokeOpacity = this.oldDrawColor.A; 

				( this as IChartComponent ).Invalidate( CacheLevel.LayerLevelCache );
			}
			else
			{
				HilightSceneGraph.Clear( );
				( this as IChartComponent ).Invalidate( CacheLevel.AdornmentLayerCache );
			}
		}

		public UltraChart()
		{
			ParentKeyDownHandler = new KeyEventHandler(this.Parent_OnKeyDown);
			ParentKeyUpHandler = new KeyEventHandler(this.Parent_OnKeyUp);
			ParentMouseWheelHandler = new MouseEventHandler(this.Parent_OnMouseWheel);

			// LicenseManager.Validate throws a LicenseException when no valid license is granted,
			// so construction stops here in that case.
			this.license = (Infragistics.Win.UltraWinChart.WinChartHelper.Shared.UltraLicense)LicenseManager.Validate(typeof(UltraChart), this);

			getChartType = new ChartTypeAccessor(this.GetChartTypePreCore);
			this.CreateAppearanceObjects();
			
			this.chartCore = new Infragistics.UltraChart.Core.ChartCore(this);
			// From this point chart-type reads come from the core, not from the chartType field.
			getChartType = new ChartTypeAccessor(this.GetChartTypePostCore);

			// Uses the control's size at construction time. ResizeRedraw, set below, makes the
			// control repaint when it is resized.
			chartCore.SetSize(Width,Height);
			
			chartCore.Environment["WIN_VERSION"] = "5.0";

			string versionText = "";
			versionText += "RELEASE ";
			versionText += "GAC_ABLE ";
			// Stores the concatenated text "RELEASE GAC_ABLE ", trailing space included.
			chartCore.Environment["VERSION_TYPE"] = versionText;
			renderCS=new ChartRender(this);
			renderCSForAdornments=new ChartRender(this);

			chartLayer = chartCore.GetChartLayer();
			titleLayer = chartCore.GetTitleLayer();
			borderLayer = chartCore.GetBorderLayer();
			adornmentLayer = chartCore.GetAdornmentLayer();
			drillLayer = chartCore.GetDrillLayer();
			crossHair = new CrossHairLayer(this, null);

			
			#region SetStyle
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.Selectable, false);
			// With Opaque set, Windows Forms skips background painting and the control paints its
			// whole area itself. Selectable is turned off.
			this.SetStyle(ControlStyles.Opaque, true);
			#endregion SetStyle

			new Infragistics.UltraChart.Data.ChartDemoData();

			((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);

			// Must run before anything uses Interactions, RepeatMouseDown or HilightPE, all of
			// which stay null until these two calls.
			SetupInteractions();
			SetupRepeater();

			this.ttplayer = new TooltipLayer(this, chartCore);

			// Vertical-axis labels start out horizontal.
			Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;

			// Initialize the stack transform to an identity matrix.
			//
			stackXform.unit( );
			
		}

		#region ISupportInitialize interface implementation

		// The _ChartInitilizing flag is taken into account when deciding
		// whether to invalidate the chart when appearance related properties
		// are set. It is true while the object is being deserialized.
		//
		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			// While the flag is set, appearance changes do not regenerate the chart.
			_ChartInitilizing = true;
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// The flag is cleared before invalidating, so the repaint is a full one. If the
			// control has not painted yet, one render goes into a throwaway JPEG memory stream so
			// the core builds its layout, and then the composite-chart layers and legends are set
			// up.
			_ChartInitilizing = false;

			base.Invalidate();

			if ( !_HasPainted )
			{
				MemoryStream stream = new MemoryStream();
				this.SaveTo(stream, ImageFormat.Jpeg);
				stream.Close();

				if (chartCore != null)
					chartCore.InitializeLayersAndLegendsForCompositeChart();
			}
		}
		#endregion

		#region Mouse Semantics

		/// <summary>
		/// Uses strict comparisons, so points on the border are outside. For a rectangle at (0,0)
		/// with size 10 by 10, the point (0,5) is false, (9,9) is true and (10,5) is false.
		/// </summary>
		private bool IsInsideRect(int x, int y, Rectangle rect)
		{
			return (x > rect.X && y > rect.Y && x < rect.Right && y < rect.Bottom);
		}
		#endregion Mouse Semantics
		#region Crosshair
		bool crosshair = false;
		#endregion Crosshair
		int prevx;
		int prevy;
		float xtheta, ytheta, scale;
		// For Chart Generator
		internal int DFAState = 0;

		private bool _IsKeyDown = false;
		private bool _TerminateEventNow = false;

		#region Scroll/Scale Accelerator Controls
		/// <summary>
		/// Created by SetupRepeater in the constructor and null before that.
		/// </summary>
		private Repeater RepeatMouseDown;
		#endregion Scroll/Scale Accelerator Controls
		private Primitive OldPrimitive = null;
		private Primitive PrimitiveUnderConsideration;

		private int ValidEndSignalMask = 8160;
		private int ValidTooltipSignalMask = 2146;

		private int ValidEventSignalMask = 5120;

		private int ValidXhairSignalMask = 2;
	}
}
