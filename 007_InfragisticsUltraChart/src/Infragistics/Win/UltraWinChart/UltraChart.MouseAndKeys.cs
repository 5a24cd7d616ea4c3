/*
 * Handles the chart control's mouse, key and focus input and its IChartComponent services. The
 * mouse and double-click overrides set a bit in DFAState and call processState. processState first
 * dispatches signals for the bits that match the end, tooltip, event and crosshair masks. It then
 * clears the passing bits and runs a small state machine that hit-tests the point, tracks the
 * hovered primitive in OldPrimitive and PrimitiveUnderConsideration, and re-enters itself with
 * follow-up bits. With Ctrl held on a 3D chart, dragging rotates view3dAppearance and the wheel
 * changes its Scale. The IChartComponent members let the chart core ask for repaints at a chosen
 * cache level, look up appearance objects and read hit information.
 */
namespace Infragistics.Win.UltraWinChart {
	#region Using Directives
	using System;
	using System.IO;
	using System.Data;
	using System.Security.Permissions;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Core.Layers;
	using Infragistics.UltraChart.Resources;
	
	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	

	using Infragistics.UltraChart.Shared.Events;

	using Infragistics.Win.UltraWinChart.WinChartHelper;
    using Infragistics.Win.UltraWinChart.WinChartHelper.Shared;

	using Infragistics.UltraChart.Core;

	using System.ComponentModel.Design.Serialization;
	using Infragistics.UltraChart.Core.Util;

	using System.Reflection;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	#endregion Using Directives

	/// <summary>
	/// A high performance charting component for Windows Forms projects
	/// </summary>
	public partial class UltraChart : System.Windows.Forms.UserControl, IChartComponent, System.ComponentModel.ISupportInitialize, ISupportPresetSerialization, IUltraLicensedComponent
    {
        #region "IChartComponent implementation..."

        /// <summary>
        /// Does nothing while _ChartInitilizing is set. The level is stored in cacheLevel before
        /// branching. The image, adornment and scene-graph levels only repaint the control. Every
        /// other level, such as the LayerLevelCache that the 3D rotate and zoom cases below
        /// request, takes the default branch.
        /// </summary>
        void IChartComponent.Invalidate(CacheLevel cacheLevel)
        {
            if (this._ChartInitilizing)
                return;

            this.cacheLevel = cacheLevel;
            switch (cacheLevel)
            {
                case CacheLevel.ImageLevelCache: // very quickly svels state of chart and redraws the image
                case CacheLevel.AdornmentLayerCache: // tooltips, annotations, highlights,
                    base.Invalidate();
                    break;
                case CacheLevel.SceneGraphLevelCache: // data points (filtering, max|total markers, axe extents like time)
                    base.Invalidate();
                    break;
                default:

                    // the highlight primitive and the highlight scene graph are reset as well

                    if (adornmentLayer != null)
                    {   
                        adornmentLayer.highlightPrimitive = null;
                        adornmentLayer.Clear();
                    }
                    if (HilightSceneGraph != null)
                    {
                        HilightSceneGraph.Clear();
                    }

                    // Dirty is set before the repaint is queued; the lighter levels above never
                    // touch it.
                    chartCore.Dirty = true;
                    base.Invalidate();
                    break;
            }
        }

        void IChartComponent.ResizeAll()
        {
            this.chartCore.ResizeAllLayers();
        }

        /// <summary>
        /// Unlike HitTest, no inner-bounds filter is applied: whatever primitive the core finds at
        /// the point is turned into ChartDataEventArgs. DataItemOut and the drill-down path in
        /// TerminateEventSignal rely on this.
        /// </summary>
        ChartDataEventArgs IChartComponent.GetChartInfoFromPoint(Point point)
        {
            return ChartCore.GetChartInfoFromPrimitive(ChartCore.GetChartPrimitiveFromPoint(point));
        }

        /// <summary>
        /// Regenerate Layers to render.
        /// </summary>
        public void InvalidateLayers()
        {
            // Each layer in LayerHash is pointed back at this control and its current chartCore
            // before anything repaints, so every layer reports to this instance.
            foreach ( object o in chartCore.LayerHash.Keys)
            {
                ((ILayer)chartCore.LayerHash[o]).ChartCore = chartCore;
                ((ILayer)chartCore.LayerHash[o]).ChartComponent = this;
            }

            base.Invalidate();
            this.chartCore.Invalidate();
        }

        ChartType IChartComponent.ChartType
        {
            get
            {
                return this.getChartType();
            }
        }

        /// <summary>
        /// Maps an appearance kind to the object holding its settings. Chart-type kinds come from
        /// fixed positions in chartTypeAppearance, and those positions have to agree with how that
        /// array is filled. The other kinds come from dedicated fields or properties. Any kind
        /// without a case returns null, so callers must handle null.
        /// </summary>
        ChartAppearance IChartComponent.GetChartAppearance(ChartAppearanceTypes appearanceType)
        {
            switch ( appearanceType ) { 
                #region Cast
                case ChartAppearanceTypes.Area:
                    return (ChartAppearance)chartTypeAppearance[2];
                case ChartAppearanceTypes.AxisX:
                    return (ChartAppearance)this.gridAppearance.X;
                case ChartAppearanceTypes.AxisX2:
                    return (ChartAppearance)this.gridAppearance.X2;
                case ChartAppearanceTypes.AxisY:
                    return (ChartAppearance)this.gridAppearance.Y;
                case ChartAppearanceTypes.AxisY2:
                    return (ChartAppearance)this.gridAppearance.Y2;
                case ChartAppearanceTypes.AxisZ:
                    return (ChartAppearance)this.gridAppearance.Z;
                case ChartAppearanceTypes.AxisZ2:
                    return (ChartAppearance)this.gridAppearance.Z2;
                case ChartAppearanceTypes.Bar:
                    return (ChartAppearance)chartTypeAppearance[1];
                case ChartAppearanceTypes.Bar3D:
                    return (ChartAppearance)chartTypeAppearance[8];
                case ChartAppearanceTypes.Border:
                    return (ChartAppearance)this.borderAppearance;
                case ChartAppearanceTypes.Bubble:
                    return (ChartAppearance)chartTypeAppearance[5];
                case ChartAppearanceTypes.Color:
                    return (ChartAppearance)this.colorAppearance;
                case ChartAppearanceTypes.Column:
                    return (ChartAppearance)chartTypeAppearance[0];
                case ChartAppearanceTypes.Column3D:
                    return (ChartAppearance)chartTypeAppearance[9];
                case ChartAppearanceTypes.Data:
                    return (ChartAppearance)this.dataAppearance;
                case ChartAppearanceTypes.HeatMap:
                    return (ChartAppearance)chartTypeAppearance[7];
                case ChartAppearanceTypes.Legend:
                    return (ChartAppearance)this.legendAppearance;
                case ChartAppearanceTypes.Line:
                    return (ChartAppearance)chartTypeAppearance[3];
                case ChartAppearanceTypes.Pie:
                    return (ChartAppearance)chartTypeAppearance[4];
                case ChartAppearanceTypes.Radar:
                    return (ChartAppearance)chartTypeAppearance[19];
                case ChartAppearanceTypes.Scatter:
                    return (ChartAppearance)chartTypeAppearance[6];
                case ChartAppearanceTypes.TitleBottom:
                    return (ChartAppearance)titleAppearance[3];
                case ChartAppearanceTypes.TitleLeft:
                    return (ChartAppearance)titleAppearance[1];
                case ChartAppearanceTypes.TitleRight:
                    return (ChartAppearance)titleAppearance[2];
                case ChartAppearanceTypes.TitleTop:
                    return (ChartAppearance)titleAppearance[0];
                case ChartAppearanceTypes.Tooltip:
                    return (ChartAppearance)this.tooltipAppearance;
                case ChartAppearanceTypes.View3D:
                    return (ChartAppearance)this.view3dAppearance;
                case ChartAppearanceTypes.Candle:
                    return (ChartAppearance)chartTypeAppearance[14];
                case ChartAppearanceTypes.Axis:
                    return (ChartAppearance)gridAppearance;
                case ChartAppearanceTypes.Stack:
                    return (ChartAppearance)stackAppearance;
                case ChartAppearanceTypes.Doughnut:
                    return (ChartAppearance)chartTypeAppearance[20];
                case ChartAppearanceTypes.Spline:
                    return (ChartAppearance)chartTypeAppearance[21];
                case ChartAppearanceTypes.SplineArea:
                    return (ChartAppearance)chartTypeAppearance[22];
                case ChartAppearanceTypes.ColumnLine:
                    return (ChartAppearance)chartTypeAppearance[23];
                case ChartAppearanceTypes.ScatterLine:
                    return (ChartAppearance)chartTypeAppearance[24];
                case ChartAppearanceTypes.Skin:
                    return (ChartAppearance)colorAppearance.Skin;
                case ChartAppearanceTypes.Drill:
                    return (ChartAppearance)drillDownAppearance;
                case ChartAppearanceTypes.Annotations:
                    return (ChartAppearance)Annotations;
                case ChartAppearanceTypes.Effects:
                    return (ChartAppearance)Effects;
                case ChartAppearanceTypes.Override:
                    return (ChartAppearance)this.Override;
                case ChartAppearanceTypes.Gantt:
                    return (ChartAppearance)chartTypeAppearance[27];
                case ChartAppearanceTypes.Polar:
                    return (ChartAppearance)chartTypeAppearance[28];
                case ChartAppearanceTypes.Empty:
                    return (ChartAppearance)Data.EmptyStyle;
                case ChartAppearanceTypes.Pareto:
                    return (ChartAppearance)chartTypeAppearance[29];
                case ChartAppearanceTypes.Series:
                    return (ChartAppearance)this.Series;
				case ChartAppearanceTypes.Composite:
					return (ChartAppearance)this.CompositeChart;
				case ChartAppearanceTypes.BoxChart:
					return (ChartAppearance)this.BoxChart;
				case ChartAppearanceTypes.Probability:
					return (ChartAppearance)chartTypeAppearance[41];
                case ChartAppearanceTypes.Point3D:
					return (ChartAppearance)this.PointChart3D;
                case ChartAppearanceTypes.Funnel:
                    return (ChartAppearance)this.FunnelChart;
                case ChartAppearanceTypes.Funnel3D:
                    return (ChartAppearance)this.FunnelChart3D;
                case ChartAppearanceTypes.Pyramid:
                    return (ChartAppearance)this.PyramidChart;
                case ChartAppearanceTypes.Pyramid3D:
                    return (ChartAppearance)this.PyramidChart3D;
                case ChartAppearanceTypes.Cone3D:
                    return (ChartAppearance)this.ConeChart3D;
                case ChartAppearanceTypes.SplineArea3D:
                    return (ChartAppearance)this.SplineAreaChart3D;
                case ChartAppearanceTypes.Spline3D:
                    return (ChartAppearance)this.SplineChart3D;
                #endregion Cast
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Signals attached properties that the appearance associated with this chart has changed. This enables
        /// grids bound to the chart to detect the change at design-time.
        /// </summary>
        void IChartComponent.OnAppearanceChanged()
        {
            if (base.DesignMode)
            {
                // The change service is only available when a designer hosts the control. Passing
                // null for the member and both values reports that the component as a whole
                // changed.
                System.ComponentModel.Design.IComponentChangeService changeService = this.GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;

                if (changeService != null)
                {
                    changeService.OnComponentChanged(this, null, null, null);
                }
            }
        }

        /// <summary>
        /// Gives code outside the control access to the protected DesignMode flag.
        /// </summary>
        public bool IsDesignMode()
        {
            return base.DesignMode;
        }

        object IChartComponent.GetComponentInfo()
        {
            return this.propsToRemove;
        }

        /// <summary>
        /// The first character selects the operation: '+' adds the handler and '-' removes it. Only
        /// ChartTypeChanged is recognised; any other name, or a name without a prefix, is ignored
        /// without error.
        /// </summary>
        void IChartComponent.Subscribe(string evtName, System.EventHandler handler)
        {
            if (evtName.StartsWith("+"))
            {
                if (evtName == "+ChartTypeChanged")
                    this.chartTypeChangedHandler += handler;
            }
            else if (evtName.StartsWith("-"))
            {
                if (evtName == "-ChartTypeChanged")
                    this.chartTypeChangedHandler -= handler;
            }
        }

        #endregion "IChartComponent implementation..."

		/// <summary>
		/// Used by the designer to display version.
		/// <p class="body"><b>Note:</b> This propertyy is meaningless at runtime.</p>
		/// </summary>
		[DesignOnly(true)]
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_32")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ParenthesizePropertyName(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public object About
		{
			get
			{
				return null;
			}
		}

		

		/// <summary>
		/// Filters the core's hit result by the adornment layer's inner bounds. A primitive found
		/// outside those bounds is dropped only if its Value is non-null. Primitives with a null
		/// Value are returned wherever they lie.
		/// </summary>
		private Primitive HitTest(Point p)
		{
			Primitive xp = this.ChartCore.GetChartPrimitiveFromPoint(p);
			if (!IsInsideRect(p.X, p.Y, this.adornmentLayer.GetInnerBounds()) && xp!=null && xp.Value!=null)
				xp = null;
			return xp;

		}//

		/// <summary>
		/// Only a key event whose modifiers are exactly Control (Ctrl+Shift does not count) on a 3D
		/// chart sets the key-down bit. That bit lets later presses, moves and wheel turns reach
		/// the rotate and zoom cases in processState.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
            // now we iterate allthe interactions with mask
            if (chartCore.Is3D && e.Modifiers == Keys.Control)
                DFAState |= WinChartConstants.D2STATEKEYDOWN;

			base.OnKeyDown (e);
		} // OnKeyDown()

		/// <summary>
		/// Plain wrapper over _IsKeyDown; ProcessKeyState reads it to choose between raising
		/// KeyDown and KeyUp.
		/// </summary>
		private bool IsKeyDown
		{
			get
			{
				return this._IsKeyDown;
			}

			set
			{
				this._IsKeyDown = value;
			}
		} // IsKeyDown{}

		/// <summary>
		/// Any key release clears the key-down bit, whichever key it was.
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			this.DFAState &= ~WinChartConstants.D2STATEKEYDOWN;
			base.OnKeyUp (e);
		}

		/// <summary>
		/// processState runs before the MouseMove event reaches subscribers, so hover tracking is
		/// already updated when they see it.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			this.DFAState |= WinChartConstants.D2STATEMOUSEMOVE;
			this.processState(e);
			base.OnMouseMove (e);
		} // OnMouseMove()

		/// <summary>
		/// Works from the live Control.ModifierKeys rather than from an event. When IsKeyDown is
		/// false and a modifier is held, it raises a synthetic KeyDown; when IsKeyDown is true, it
		/// raises KeyUp. The base methods are called directly, so the overrides in this class and
		/// their DFAState changes are bypassed.
		/// </summary>
		private void ProcessKeyState()
		{
			if (!this.IsKeyDown && Control.ModifierKeys != Keys.None)
			{
				KeyEventArgs keArgs = new KeyEventArgs(Control.ModifierKeys);
				base.OnKeyDown(keArgs);
			}
			else if (this.IsKeyDown)
			{
				KeyEventArgs keArgs = new KeyEventArgs(Control.ModifierKeys);
				base.OnKeyUp(keArgs);
			}
		} // ProcessKeyState()

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			this.DFAState |= WinChartConstants.D2STATEMOUSEWHEEL;
			this.processState(e);
			base.OnMouseWheel (e);
		} // OnMouseWheel()


		/// <summary>
		/// processState runs first, so interactions and hit-testing see the press before any
		/// MouseDown subscriber does. When AcceptsFocus is false, RaiseMouseDown is tried, and if
		/// it succeeds, base.OnMouseDown is skipped entirely. A SecurityException from that
		/// reflection falls back to the normal base call.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.DFAState |= WinChartConstants.D2STATEMOUSEDOWN;
			this.processState(e);
			try
			{
				if (!this.AcceptsFocus && RaiseMouseDown(e))
					return;

				base.OnMouseDown(e);
			}
			catch (System.Security.SecurityException)
			{
				base.OnMouseDown(e);
			}
		} // OnMouseDown()


		/// <summary>
		/// Reads Control's non-public static EventMouseDown field by reflection to get the key
		/// under which MouseDown handlers are stored, then raises the event through
		/// RaiseMouseEvent. Returns true only when both the field and its value were found; false
		/// tells OnMouseDown to use the base method.
		/// </summary>
		private bool RaiseMouseDown(MouseEventArgs e)
		{
			FieldInfo f = typeof(Control).GetField("EventMouseDown",
				BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);

			if (f != null)
			{
				object o = f.GetValue(this);

				if (o != null)
				{
					base.RaiseMouseEvent(o, e);
					return true;
				}
			}

			return false;
		} // RaiseMouseDown()

		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.DFAState |= WinChartConstants.D2STATEMOUSEUP;
			this.processState(e);
			// StopRepeating runs after processState, so a repeat armed during the press on a
			// continuous-interaction primitive ends once the release has been processed.
			this.StopRepeating();
			base.OnMouseUp (e);
			
		} // OnMouseUp()

		#region Mouse events
		/// <summary>
		/// Invokes the leave delegate
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Undoes the parent subscriptions that OnMouseEnter made when the chart does not
			// accept focus.
			if (false == this.AcceptsFocus) 
			{
				this.AttachFocusEvents(this.TopLevelControl, false);
			}
			if (this.tooltip != null) { tooltip.Hide(); }
			this.crossHair.hairx = -1;
			this.crossHair.hairy = -1;
			// Only the 3D spline and spline-area types rebuild their layers on leave; other types
			// rely on HideHilight below.
			switch (this.ChartType)
			{
				case ChartType.SplineChart3D:
				case ChartType.SplineAreaChart3D:
					this.InvalidateLayers();
					break;
			}

			this.HideHilight();
			base.OnMouseLeave (e);
		} // OnMouseLeave()


		protected override void OnMouseEnter(EventArgs e)
		{
			// When AcceptsFocus is false, the top-level control's KeyDown, KeyUp and MouseWheel
			// are subscribed for as long as the pointer is over the chart. OnMouseLeave detaches
			// them again.
			if (false == this.AcceptsFocus) {
				this.AttachFocusEvents(this.TopLevelControl, true);
			}

			base.OnMouseEnter (e);
		} // OnMouseEnter()

		// Use the key and mouse wheel events in case the chart is inside an 
		// ultra scrollable container
		//
		private void AttachFocusEvents(Control parent, bool attach)
		{
			// A null parent, as when the chart has no top-level control yet, makes this do
			// nothing. Removal only works if the three handler properties return the same
			// delegates that were added.
			if (parent != null) 
			{
				if (attach) 
				{
					parent.KeyDown += this.ParentKeyDownHandler;
					parent.KeyUp += this.ParentKeyUpHandler;
					parent.MouseWheel += this.ParentMouseWheelHandler;
				} 
				else 
				{
					parent.KeyDown -= this.ParentKeyDownHandler;
					parent.KeyUp -= this.ParentKeyUpHandler;
					parent.MouseWheel -= this.ParentMouseWheelHandler;
				}
			}
		} // AttachFocusEvents()

		/// <summary>
		/// Forwarding to the overrides, not to the base methods, lets parent key and wheel events
		/// drive DFAState and processState exactly like the chart's own.
		/// </summary>
		private void Parent_OnKeyDown(object sender, KeyEventArgs e)
		{
            this.OnKeyDown(e);
		} // Parent_OnKeyDown()

		private void Parent_OnKeyUp(object sender, KeyEventArgs e)
		{
			this.OnKeyUp(e);
		} // Parent_OnKeyUp()

		private void Parent_OnMouseWheel(object sender, MouseEventArgs e)
		{
			this.OnMouseWheel(e);
		} // Parent_OnMouseWheel()
		#endregion // Mouse events

		#region LostFocus
		/// <summary>
		/// Clears the same passing bits that processState clears and leaves the key-down bit as it
		/// is.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEWHEEL;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEMOVE;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEDOWN;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEUP;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEOVER;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSELEAVE;
			this.DFAState &= ~256;
			this.DFAState &= ~512;
			this.DFAState &= ~1024;
			this.DFAState &= ~2048;
			this.DFAState &= ~WinChartConstants.D2STATEDOUBLECLICK;

			// The flags scheme is geared towards mouse operations. To leverage best
			// use of this scheme, a keyboard "event" will be considered a mouse operation itself.
			// When scrolling with the up/down arrow keys, sill need to have a mouse leave operation
			// to trigger the signal dispatch and reset the flags. 
			base.OnMouseLeave (e);
			// The next processState call still dispatches signals for its bits and clears them,
			// but then returns before the state switch. The first input after a focus loss
			// therefore does no hit test and advances no state.
			this.TerminateEventNow = true;
		} // OnLostFocus()

		private bool TerminateEventNow
		{
			get
			{
				return this._TerminateEventNow;
			}

			set
			{
				this._TerminateEventNow = value;
			}
		} // TerminateEventNow{}
		#endregion

		#region DoubleClick
		/// <summary>
		/// A double-click carries no coordinates here, so processState receives null for e and
		/// passes it on to the signal, tooltip and event handlers.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			this.DFAState |= WinChartConstants.D2STATEDOUBLECLICK;
			this.processState(null);
			base.OnDoubleClick (e);
		} // OnDoubleClick()
		#endregion

		/// <summary>
		/// Runs one step of the input state machine over DFAState. It dispatches signals for the
		/// current bits, snapshots them, clears the passing bits and switches on the snapshot.
		/// Several cases add a follow-up bit and call it again, so one user action can fire a chain
		/// of states. For example, a press over a primitive without Ctrl reaches the mouse-down
		/// case, which sets 128 and recurses. The release then hits the 128 | mouse-up case, which
		/// removes 128, sets 2048 and recurses, and case 2048 adds 1024 and recurses once more.
		/// </summary>
		private void processState(MouseEventArgs e)
		{
			// Process a Signal when a final state was reached. This depends on
			// ValidEndSignalMask
			if ((ValidEndSignalMask & this.DFAState) > 0 &&
				this.DFAState != 130 &&
				this.DFAState != 144)
			{
				//Detect whether we have a valid repetition before the MouseDown handler would fire.
				if (this.PrimitiveUnderConsideration != null && (this.PrimitiveUnderConsideration.Caps & PCaps.ContinuousInteractionHandling) > 0 && this.DFAState == 128)
				{
					// Only a state of exactly 128 on a primitive with
					// ContinuousInteractionHandling arms RepeatMouseDown. It stores the primitive,
					// the state as an InteractionEvent and the mouse args.
					RepeatMouseDown.Parameters[0] = this.PrimitiveUnderConsideration;
					RepeatMouseDown.Parameters[1] = (InteractionEvent)this.DFAState;
					RepeatMouseDown.Parameters[2] = e;
					this.RepeatMouseDown.Repeating = true;
				}

				// During a leave, PrimitiveUnderConsideration already holds the new target, so the
				// primitive being left is read from OldPrimitive.
				if (this.DFAState != WinChartConstants.D2STATEMOUSELEAVE)
				{
					TerminateEventSignal(this.PrimitiveUnderConsideration, (InteractionEvent)this.DFAState, e);
					ProcessCustomTooltip(this.PrimitiveUnderConsideration, (InteractionEvent)this.DFAState, e);
				}
				//come back from MouseLeave state
				else
				{
					TerminateEventSignal(this.OldPrimitive, (InteractionEvent)this.DFAState, e);
					ProcessCustomTooltip(this.OldPrimitive, (InteractionEvent)this.DFAState, e);
				}
			}
			// Tooltip, event and crosshair dispatch each test their own mask, in this order, so
			// one state can trigger any combination of them.
			if (( this.DFAState & ValidTooltipSignalMask) > 0)
			{
				this.ProcessTooltip(this.PrimitiveUnderConsideration, this.DFAState, e);
			}
			if ((this.DFAState & ValidEventSignalMask) > 0 )	
			{
				this.SendEvents(this.PrimitiveUnderConsideration, this.DFAState, e);
			}
			if ((this.DFAState & ValidXhairSignalMask) > 0)
			{
				this.PositionsCrossHair(this.PrimitiveUnderConsideration, this.DFAState, e);
			}
			// DataItemOver fires only when it has subscribers and the core can describe the
			// primitive; a null description skips it.
			if ((this.DFAState & WinChartConstants.D2STATEMOUSEOVER) > 0 && this.dataItemOverHandler!=null && this.dataItemOverHandler.GetInvocationList().Length>0)
			{
				ChartDataEventArgs d = this.chartCore.GetChartInfoFromPrimitive(this.PrimitiveUnderConsideration);
				if ( null != d )
					this.OnDataItemOver(d);
			}

			if ((this.DFAState & WinChartConstants.D2STATEMOUSELEAVE) > 0)
			{
                this.HideHilight();
				if (this.dataItemOutHandler != null && this.dataItemOutHandler.GetInvocationList().Length>0)		
				{
					// First describes whatever lies under the last recorded point lastX, lastY.
					// Only if that yields nothing does it fall back to OldPrimitive, which the
					// mouse-move case still holds during its leave recursion.
					ChartDataEventArgs d = ((IChartComponent)this).GetChartInfoFromPoint(new Point(lastX, lastY));
					if (d != null)
						this.OnDataItemOut(d);
					else
					{
						d = this.ChartCore.GetChartInfoFromPrimitive(this.OldPrimitive);
						if (d != null)
							this.OnDataItemOut(d);
					}
				}
			}
			
            // The snapshot is taken before clearing because the switch below must see the bits
            // this call arrived with.
            int lastState = this.DFAState;

            // In 3D the key-down bit follows the real Ctrl state, so a Ctrl release this control
            // never received cannot leave rotate and zoom mode on. In 2D it is always cleared.
            if (!chartCore.Is3D || (Control.ModifierKeys & Keys.Control) == 0)
                this.DFAState &= ~WinChartConstants.D2STATEKEYDOWN;
            else
                this.DFAState |= WinChartConstants.D2STATEKEYDOWN;

			// Bit 128 is not in this list, so it survives between calls. It stays set from a press
			// over a primitive until the 128 | mouse-up case removes it, which lets later moves
			// and the release reach the 128 cases.
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEWHEEL;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEMOVE;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEDOWN;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEUP;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSEOVER;
			this.DFAState &= ~WinChartConstants.D2STATEMOUSELEAVE;
			this.DFAState &= ~256;
			this.DFAState &= ~512;
			this.DFAState &= ~1024;
			this.DFAState &= ~2048;
			this.DFAState &= ~WinChartConstants.D2STATEDOUBLECLICK;
			
			// Flags only last until a definitive state is reached(!)
			// In this case the flags must be reset
			if (this.TerminateEventNow == true)
			{
				// Resetting here uses up the flag, so only the first call after OnLostFocus is cut
				// short.
				this.TerminateEventNow = false;
				return;
			}

			switch ( lastState ) { 
				#region Cast
				// A hit at this point adds 1024 and re-enters; a miss ends the chain.
				case 0:
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
					if (this.PrimitiveUnderConsideration == null)
						break;
					this.DFAState |= 1024;
					this.processState(e);
					break;
				case WinChartConstants.D2STATEMOUSEMOVE:
					// Hover is tracked by comparing the new hit with OldPrimitive; nothing fires
					// while the pointer stays on the same primitive.
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
                    // On the newer 3D charts, a miss, or a Path primitive with Row and Column both
                    // -1, clears the highlighted primitives. The scene-graph repaint happens only
                    // while clearHighlight is true, which is once after each change of hovered
                    // primitive.
                    if (this.ChartCore.Is3DNew)
                    {
                        if (this.PrimitiveUnderConsideration == null)
                        {
                            // For 3d exploded ring chart, if we are not over any axis clear the highlight semantics. Because we are always over something...
                            this.ClearHighlightedPrimitives();
                            if (this.clearHighlight)
                            {
                                ((IChartComponent)this).Invalidate(CacheLevel.SceneGraphLevelCache);
                                this.clearHighlight = false;
                            }
                        }

                        if (this.PrimitiveUnderConsideration is Infragistics.UltraChart.Core.Primitives.Path && this.PrimitiveUnderConsideration.Column == -1 && this.PrimitiveUnderConsideration.Row == -1)
                        {
                            // For 3d exploded ring chart, if we are not over any axis clear the highlight semantics. Because we are always over something...
                            this.ClearHighlightedPrimitives();
                            if (this.clearHighlight)
                            {
                                ((IChartComponent)this).Invalidate(CacheLevel.SceneGraphLevelCache);
                                this.clearHighlight = false;
                            }
                        }
                    }

					if (this.OldPrimitive == this.PrimitiveUnderConsideration)
						break;

					// A change leaves the old primitive before entering the new one, each through
					// its own recursive call, so DataItemOut is raised before DataItemOver.
					this.clearHighlight = true;
					if (this.OldPrimitive != null)
					{
						this.DFAState |= WinChartConstants.D2STATEMOUSELEAVE;
						this.processState(e);
						this.OldPrimitive = null;
					} 

					if (this.PrimitiveUnderConsideration != null)
					{
						this.DFAState |= WinChartConstants.D2STATEMOUSEOVER;
						this.processState(e);
						this.OldPrimitive = this.PrimitiveUnderConsideration;
					} 
					break;
				case WinChartConstants.D2STATEKEYDOWN | WinChartConstants.D2STATEMOUSEMOVE:
					// Ctrl plus left-drag on a 3D chart rotates by the pointer movement since the
					// last event. A vertical move of Width pixels, or a horizontal move of Height
					// pixels, turns 360 degrees. For example, on a 400-pixel-wide chart, moving up
					// 20 pixels adds 20 * 360 / 400 = 18 degrees of XRotation.
					if (chartCore.Is3D && e.Button == MouseButtons.Left)
					{
						this.xtheta = this.xtheta + ((this.prevy - e.Y)*360.0f/this.Width);
						this.ytheta = this.ytheta + ((this.prevx - e.X )*360.0f/this.Height);
						
						this.view3dAppearance.XRotation = this.xtheta;
						this.view3dAppearance.YRotation = this.ytheta;
						((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
						this.OnChart3DTransformed(new ChartTransform3DEventArgs(Transform3D));
					} 
					// prevx and prevy are updated on every such move, even without the left
					// button, so the next drag step starts from the latest point.
					this.prevx = e.X ; 
					this.prevy = e.Y ;
					break;
				case WinChartConstants.D2STATEMOUSEWHEEL:
					// A wheel turn over a primitive adds 512 and re-enters; over nothing the chain
					// ends.
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
					if (this.PrimitiveUnderConsideration == null)
						break;
					this.DFAState |= 512;
					this.processState(e);
					break;
				case WinChartConstants.D2STATEKEYDOWN | WinChartConstants.D2STATEMOUSEWHEEL :					
					if (!chartCore.Is3D)
						break;
					// Ctrl plus wheel on a 3D chart steps Scale by 5 per event, and a Delta of 0
					// counts as up. Going down only subtracts while Scale is above 5, so 5 stays 5
					// and 4 stays 4. Going up from 98 gives 103, which the clamp below cuts to
					// 100.
					float delta = 5;
					this.scale = this.view3dAppearance.Scale;
					if (e.Delta < 0) 
					{
						if (this.scale > delta)
							this.scale = this.scale - delta;
					} 
					else 
					{
						this.scale = this.scale + delta;
					}
					// To restrict the scaling between 0 and 100, 
					//
					this.view3dAppearance.Scale = Math.Max(Math.Min(this.scale, 100), 0);
					((IChartComponent)this).Invalidate(CacheLevel.LayerLevelCache);
					break;
				case WinChartConstants.D2STATEMOUSEDOWN:
					// A press over a primitive adds 128 and re-enters, and that bit stays set
					// until the release.
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
					if (this.PrimitiveUnderConsideration == null)
						break;
					this.DFAState |= 128;
					this.processState(e);
					break;
				case WinChartConstants.D2STATEKEYDOWN | WinChartConstants.D2STATEMOUSEDOWN:
					// Ctrl plus press records the drag start point and, in 3D, loads the current
					// rotation and scale, so the drag accumulates from the view's present angles.
					this.prevx = e.X ;
					this.prevy = e.Y ;
					if (!chartCore.Is3D)
						break;
					this.xtheta = this.view3dAppearance.XRotation;
					this.ytheta = this.view3dAppearance.YRotation;

					this.scale = this.view3dAppearance.Scale;

					break;
				case 128 | WinChartConstants.D2STATEMOUSEMOVE:
					// While 128 is held, each move over a primitive adds 256 and re-enters; moves
					// over nothing end the chain without clearing 128.
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
					if (this.PrimitiveUnderConsideration == null)
						break;
					this.DFAState |= 256;
					this.processState(e);
					break;
				case 128 | WinChartConstants.D2STATEMOUSEUP:
					// 128 is removed before the hit test, so a release over nothing still ends the
					// pressed phase, just without the 2048 and 1024 follow-ups.
					this.DFAState &= ~128;
					this.PrimitiveUnderConsideration = this.HitTest(new Point(e.X, e.Y));
					if (this.PrimitiveUnderConsideration == null)
						break;
					this.DFAState |= 2048;
					this.processState(e);
					break;
				case 2048:
					// 2048 chains straight into 1024 on the same primitive without a new hit test.
					this.DFAState |= 1024;
					this.processState(e);
					break;
				default:
					break;

				#endregion Cast
			}
		} // processState()


		/// <summary>
		/// Delivers a final state to user code. When drill-down is enabled, a MouseClick on a
		/// primitive without InteractionPrimitive caps goes to drill-down and nothing else runs.
		/// Otherwise, for primitives with a Path, Interactions is scanned in order. Only the first
		/// element whose FireMask shares a bit with the event and whose FireExp matches the Path
		/// has its handler invoked, with the primitive, the event and the mouse args.
		/// </summary>
		private void TerminateEventSignal(Primitive p, InteractionEvent ie, MouseEventArgs e)
		{
			if (p != null)
			{
				if (ie == InteractionEvent.MouseClick && this.drillDownAppearance.Enabled && (p.Caps & PCaps.InteractionPrimitive) != PCaps.InteractionPrimitive)
				{
					this.drillDownAppearance.DrillDownHandler(p.Path, ((IChartComponent)this).GetChartInfoFromPoint(new Point(e.X, e.Y)));
					return;
				}

				if (p.Path != null)
				{
					InteractionElement ies;
					Delegate del = null;
					for (int i = 0, cnt = this.Interactions.Length; i < cnt; i++)
					{
						ies = this.Interactions[i];
						int mask = (int)ies.FireMask;
						int invmask = (int)ie;
						if ((mask & invmask) > 0 && ies.FireExp.Match(p.Path).Success)
						{
							del = ies.Handler;
							break;
						}
					}
					if (del != null)
						del.DynamicInvoke(new object[] { p, ie, e });
				}
			}
		} // TerminateEventSignal()

		/// <summary>
		///		Raised when invalid autoconversions are detected by the ChartDataProvider object.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		public event ChartDataInvalidEventHandler InvalidDataReceived
		{
			// Synchronized accessors lock on the control instance, as do those of the events
			// below, so concurrent add and remove calls are serialized.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.invalidDataReceivedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.invalidDataReceivedHandler -= value;
			}
		} // InvalidDataReceived

		/// <summary>
		///		Raised when a thrid party connects to the chart control.
		///		<b>Note:</b> Inheriting from chart allows for more flexible
		///		events handling.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_2")]
		public event ChartDataClickedEventHandler ChartDataClicked
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.chartDataClickedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.chartDataClickedHandler -= value;
			}
		} // ChartDataClicked

		/// <summary>
		///		Raised when a thrid party connects to the chart control.
		///		<b>Note:</b> Inheriting from chart allows for more flexible
		///		events handling.
		/// </summary>
		public event ChartDataClickedEventHandler ChartDataDoubleClicked
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.chartDataDoubleClickedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.chartDataDoubleClickedHandler -= value;
			}
		} // ChartDataDoubleClicked

		/// <summary>
		///		Raised when a thrid party connects to the chart control.
		/// </summary>
		public event ChartScrollScaleEventHandler Scrolling
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.scrollingHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.scrollingHandler -= value;
			}
		} // Scrolling

		/// <summary>
		///		Raised when a thrid party connects to the chart control.
		/// </summary>
		public event ChartScrollScaleEventHandler Scaling
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.scalingHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.scalingHandler -= value;
			}
		} // Scaling

		/// <summary>
		///		Signals third party events handlers that the chart
		///		performed drill down going from one state a target state.
		/// </summary>
		[LocalizedCategory("Win_SR_1")]
		[LocalizedDescription("Win_SR_2")]
		public event DrillDownEventHandler DrilledDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.drilledDownHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.drilledDownHandler -= value;
			}
		} // DrilledDown

		#region IUltraLicensedComponent Members

		/// <summary>
		/// The explicit interface implementation keeps the license off the public surface of
		/// UltraChart; it can only be read through IUltraLicensedComponent.
		/// </summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		} // License{}

		#endregion IUltraLicensedComponent Members

	} // UltraChart
} // Infragistics.Win.UltraWinChart
