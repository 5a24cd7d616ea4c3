namespace Infragistics.Win.UltraWinChart 
{
	#region Using directives
	
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Infragistics.UltraChart.Core;
	using Infragistics.UltraChart.Core.Primitives;
	using Infragistics.UltraChart.Shared.Styles;
	using Infragistics.UltraChart.Resources.Appearance;
	
	#endregion

	/// <summary>
	/// Custom tool tip for UltraWinChart.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class IGWinTooltip : Control
	{
		private System.Drawing.Point TopLocation=new Point();
		
		private System.Drawing.Point locationCache;
		private System.Windows.Forms.Control control;
		private SceneGraph scene;
		private Infragistics.UltraChart.Render.ChartRender render;
		private System.Windows.Forms.Control topLevel;
		
		private ArrayList _ParentChangedHookedControls = new ArrayList();
		private ArrayList _LocationChangedHookedControls=new ArrayList();

		/// <summary>
		/// Default constructor.
		/// </summary>
		[System.ComponentModel.ToolboxItem(false)]
		public IGWinTooltip()
		{
			// Double buffering is switched off here; painting draws the scene straight onto the
			// supplied Graphics.
			this.SetStyle(ControlStyles.DoubleBuffer, false);
			this.TabStop = false;
		}
		
		/// <summary>
		/// Painting method.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs  e)
		{
			base.OnPaint(e);
			if (this.render!=null&& this.scene!=null)
			{
				//  The default back color is beige, so we need to set it to
				//  transparent in order for the semi-transparent backcolor to
				//  actually work here.
				this.render.BackColor = System.Drawing.Color.Transparent;
				// Renders only once both the renderer and the scene have been set; until then only
				// the base paint runs.
				this.render.RenderSceneGraph(this.scene, e.Graphics);
			}
		}

		/// <summary>
		/// Disposing method.
		/// </summary>
		public new void Dispose()
		{

			// unhook event handlers for controls that were watching for parentchanged
			if (this.ParentChangedHookedControls != null && this.ParentChangedHookedControls.Count > 0)
			{
				// Only ParentChanged handlers are removed here; LocationChanged subscriptions stay
				// on the hooked controls.
				foreach (System.Windows.Forms.Control ctlLoop in this.ParentChangedHookedControls)
				{
					ctlLoop.ParentChanged -= new EventHandler(this.handleParentChanged);
				}
				ParentChangedHookedControls.Clear();
			}

			// remove from the control's collection
			if (this.topLevel != null)
			{
				this.topLevel.Paint -= new PaintEventHandler(this.topLevel_Paint);
				this.topLevel.Controls.Remove(this);
				this.topLevel = null;
			}

			// The tooltip disposes the renderer and scene it was given, so callers must not reuse
			// them afterwards.
			if (this.render != null) this.render.Dispose();
			if (this.scene != null) this.scene.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Sets the location of the tool tip.
		/// </summary>
		/// <param name="location"></param>
		public void SetLocation(System.Drawing.Point location)
		{
			this.SetLocation(location, Rectangle.Empty);
		}

		/// <summary>
		/// Sets the location of the tooltip and supports keeping the tooltip inside its display parent's boundaries
		/// </summary>
		/// <param name="location"></param>
		/// <param name="containerBounds"></param>
		internal void SetLocation(System.Drawing.Point location, Rectangle containerBounds)
		{
			// add the background controls location offsets to the chart's location to compute the 
			// tooltip location 
            TopLocation = calcLocations(this.control, SubscribeLocation.None);
            
            // The tip is offset 15 pixels right and 25 pixels down from the point, after adding
            // the chart's summed offset within its top-level control. For a chart at (100, 50) and
            // a point (10, 10) that gives (125, 85) before clamping.
            Point finalPos = new Point(TopLocation.X + location.X + 15, 
				TopLocation.Y + location.Y + 25);
			
			// With an empty container rectangle both limits are 0 and the clamping below is
			// skipped.
			int maxScreenWidth		 = containerBounds.Right;	
			int maxScreenHeight		 = containerBounds.Bottom;	
			
			// first check if we are in a dockable window and get the descendant of a form control.
			// this descendant control is what really matters, most likely (undocked) or it's the mdi client
			System.Windows.Forms.Control iterCtl = this.Parent;
			
			bool bInDockableWindow = false;
			bool bPositionToDockable = false;
			// Walks up to the parentless Form. Once inside a control whose type name contains
			// "DockableWindow", and after reaching the child of an MdiClient, each level's
			// location is subtracted from the limits.
			while (iterCtl != null && !(iterCtl is Form && iterCtl.Parent == null))
			{
				if (iterCtl.GetType().ToString().IndexOf("DockableWindow") >= 0)
					bInDockableWindow = true;
				if (bInDockableWindow)			// moving up control chain, see if we have gotten to MDI client level
				{
					if (iterCtl.Parent is MdiClient)	// we found the descendent control
						bPositionToDockable = true;
				}

				// adjust screen attributes as we go along. We want to clip tips to the display area of the container
				// they are in, when we are in a dockable window. If we are going to clip to the container dispaly area
				// store away the offsets of the MDIclient
				if (bPositionToDockable)
				{
					maxScreenWidth -= iterCtl.Location.X;
					maxScreenHeight -= iterCtl.Location.Y;
				}

				iterCtl = iterCtl.Parent;
			}

			// position location to display mdi parent is we are in a dockable window
			if (bPositionToDockable)
			{
				// Within a dockable window under an MDI client the adjusted limits themselves are
				// added to the position.
				finalPos.X += maxScreenWidth;
				finalPos.Y += maxScreenHeight;
			}

			// shift tip left an up if the tip would appear off the visible
			// portion of the chart display area
			if (containerBounds!=System.Drawing.Rectangle.Empty)
            {                       
                // Shifts the tip left or up by exactly its overflow, so its right or bottom edge
                // lands on the limit.
                int chartRectRight=finalPos.X + this.Width;
                int chartRectBottom=finalPos.Y + this.Height;
				// actually use the chart display area 
				if(chartRectRight>maxScreenWidth)
					finalPos.X-=chartRectRight-maxScreenWidth;
				if(chartRectBottom>maxScreenHeight)
					finalPos.Y-=chartRectBottom-(maxScreenHeight);				
			}

			// Disabled so the tip does not take input.
			this.Enabled=false;

			UltraChart chartControl = this.control as UltraChart;
			if( chartControl != null )
				this.BackColor = chartControl.Tooltips.BackColor;

			this.locationCache = finalPos;
			this.Location=finalPos;
		}

		private System.Windows.Forms.Control FindDockableWindow(System.Windows.Forms.Control control)
		{
			// see if we are in a dockable window	
			if (control.GetType().ToString().IndexOf("DockableWindow") >= 0)
				return control;
			if (control.Parent != null)
				return FindDockableWindow(control.Parent);
			return null;
		}

		private System.Windows.Forms.Control GetHighestParent(System.Windows.Forms.Control sourceControl)
		{
			if (sourceControl.Parent == null) 
				return sourceControl;

			if (sourceControl.Parent is System.Windows.Forms.Form && ((System.Windows.Forms.Form)sourceControl.Parent).IsMdiContainer) 
				return sourceControl;
			if (sourceControl.Parent is MdiClient) return sourceControl;

			return GetHighestParent(sourceControl.Parent);
		}
		private System.Windows.Forms.Control GetControlToAttachTo(System.Windows.Forms.Control chartControl)
		{
			System.Windows.Forms.Control dockWindow = FindDockableWindow(chartControl);
			System.Windows.Forms.Control topParent = GetHighestParent(chartControl);

			if (dockWindow != null) return dockWindow;

			// A top-level control whose type is named "WindowForm" is skipped, falling back to the
			// parent or to the chart itself.
			if (chartControl.TopLevelControl != null && chartControl.TopLevelControl.GetType().Name != "WindowForm")
			{
				if (chartControl.TopLevelControl is System.Windows.Forms.Form && ((System.Windows.Forms.Form)chartControl.TopLevelControl).IsMdiContainer)
					return topParent;

				return chartControl.TopLevelControl;
			}
			// Order matters: a dockable window wins first, then a non-MDI top-level control, then
			// the topmost child below an MDI container.
			if (chartControl.Parent != null) return chartControl.Parent;
			return chartControl;
		}
		/// <summary>
		/// Attaches the tooltip to a given control and makes it visiable within that control's client area.
		/// </summary>
		/// <param name="chartControl"></param>
		public void Attach(System.Windows.Forms.Control chartControl)
		{
			if(chartControl != null)
			{
				control = chartControl;
				TopLocation = this.calcLocations(chartControl, SubscribeLocation.Register);

                // Holds only for OS version 5.2; there the tip is added on the host's first paint
                // instead of immediately.
                bool bModWindowsAero = (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 2) ? true : false;

				// if the address bar for the browser isn't displayed, the .window.TopLevelControl.Handle is still within a HWND_MESSAGE hwnd, 
				// so Control.FindForm() - called by ActivesSkin - currently DLL inits - ActiveSkin::OnSetSkin(), will return null
				// and cause a NRE. This topLevel property is consumed only in this object. chartControl.TopLevelControl.Handle 
				// might also be used here instead of GTOPC();
				topLevel = GetControlToAttachTo(chartControl);

				if (topLevel != null)
				{
					// Aero in Vista doesn't support de-activated transparent mod windows.  So, the next best thing is to just draw over the control.
					if (bModWindowsAero)
					{
						// Paint the tooltips over the anchor control
						topLevel.Paint += new PaintEventHandler(topLevel_Paint);
					}
					else
					{
						AddToControlsCollection(topLevel);
					}
				}
			}
		}
		/// <summary>
		/// Sums the Location of each control from c up to, but excluding, the top-level control,
		/// giving c's offset inside it. Register hooks each level at most once.
		/// </summary>
		private Point calcLocations(System.Windows.Forms.Control c, SubscribeLocation registerListener)
		{
			int iX = 0;
			int iY = 0;
			System.Windows.Forms.Control topLevel= c.TopLevelControl;
			// When there is no top-level control, as with a detached chain, the highest parent
			// serves as the stop point.
			if (topLevel == null) topLevel = GetHighestParent(c);
			if (topLevel != null)
			{
				Control current = c;
				while (current != topLevel && current != null)
				{
					switch (registerListener)
					{
						case SubscribeLocation.Register:
							if (!this.ParentChangedHookedControls.Contains(current))
							{
								current.ParentChanged += new EventHandler(this.handleParentChanged);
								this.ParentChangedHookedControls.Add(current);
							}
							if (!this.LocationChangedHookedControls.Contains(current))
							{
								current.LocationChanged += new EventHandler(this.handleLocationChanged);
								this.LocationChangedHookedControls.Add(current);
							}
							break;
						case SubscribeLocation.Unregister:
							current.LocationChanged -= new EventHandler(this.handleLocationChanged);
							current.ParentChanged -= new EventHandler(this.handleParentChanged);
							if (this.LocationChangedHookedControls.Contains(current))
								this.LocationChangedHookedControls.Remove(current);
							if (this.ParentChangedHookedControls.Contains(current))
								this.ParentChangedHookedControls.Remove(current);
							break;
					}

					iX += current.Location.X;
					iY += current.Location.Y;
					current = current.Parent;
				}
			}
			return new Point(iX, iY);
		}
		


		/// <summary>
		/// These lists record hooked controls so handlers can be removed, and so Register never
		/// subscribes the same control twice.
		/// </summary>
		private ArrayList ParentChangedHookedControls
		{
			get {return this._ParentChangedHookedControls;}
		}
		private ArrayList LocationChangedHookedControls
    {
      get {return this._LocationChangedHookedControls;}
    }
		// Returns true if the passed-in control is an ancestor.
		private bool IsMyParent(System.Windows.Forms.Control control)
		{
			bool bIsParent = false;

			System.Windows.Forms.Control current = this.Parent;
			while (current != null)
			{
				if (current == control) return true;
				current = current.Parent;
			}

			return bIsParent;
		}

		private void handleParentChanged(object sender, System.EventArgs e)
		{
			// The top-level control is recomputed here, because reparenting can change it.
			System.Windows.Forms.Control topLevel = control.TopLevelControl;
			if (topLevel == null)
				topLevel = GetHighestParent(control);

			System.Windows.Forms.Control recipient = sender as System.Windows.Forms.Control;
			// Ancestors of the tip and the current top-level control stay hooked; other senders
			// are unhooked.
			if (recipient != null && !this.IsMyParent(recipient) && recipient != topLevel)
			{
				recipient.ParentChanged -= new EventHandler(this.handleParentChanged);
				if (this.ParentChangedHookedControls.Contains(sender))
					this.ParentChangedHookedControls.Remove(sender);
			}
			// All location hooks are dropped and rebuilt along the new parent chain, so stale
			// ancestors stop raising updates.
			foreach (Control ctlLoop in this.LocationChangedHookedControls)
			{
				ctlLoop.LocationChanged -= new EventHandler(this.handleLocationChanged);
			}
			this.LocationChangedHookedControls.Clear();
			this.TopLocation = this.calcLocations(this.control, SubscribeLocation.Register);
		}

		private void handleLocationChanged(object sender, System.EventArgs e)
		{
			this.TopLocation = this.calcLocations(this.control, SubscribeLocation.None);
		}



		private enum SubscribeLocation
		{
			None,
			Register,
			Unregister
		}

		/// <summary>
		/// Get set the chart's scene graph.
		/// </summary>
		public Infragistics.UltraChart.Core.SceneGraph Scene
		{
			set{this.scene=value;this.Invalidate();}
			get{return this.scene;}
		}
		/// <summary>
		/// Get set the chart's renderer.
		/// </summary>
		public Infragistics.UltraChart.Render.ChartRender Renderer
		{
			set{this.render=value;}
			
		}
		private void AddToControlsCollection(System.Windows.Forms.Control controlToAttachTo)
		{
			// add it to the last in the list
			controlToAttachTo.SuspendLayout();
			// Child index 0 puts the tip at the front of the z-order above its siblings.
			controlToAttachTo.Controls.Add(this);
			controlToAttachTo.Controls.SetChildIndex(this, 0);
			controlToAttachTo.ResumeLayout(false);

		}

		private void topLevel_Paint(object sender, PaintEventArgs e)
		{
			Control controlToAttachTo = sender as Control;
			if (controlToAttachTo != null)
			{
				this.AddToControlsCollection(controlToAttachTo);
				// Unsubscribed after the first paint so the tip is added to the host only once.
				controlToAttachTo.Paint -= new PaintEventHandler(this.topLevel_Paint);
			}
		}
	}

	/// <summary>
	/// Linear decay of repeating rate.
	/// </summary>
	public class LinearDecay : ICalculateDelay 
	{

		private Point P1;

		/// <summary>
		/// Get ser the start decay point.
		/// </summary>
		public Point StartDecay
		{
			set{this.P1=value;}
			get{return this.P1;}
		}

		private Point P2;
		/// <summary>
		/// Get ser the end decay point.
		/// </summary>
		public Point EndDecay
		{
			set{this.P2=value;}
			get{return this.P2;}
		}
		/// <summary>
		/// Returns the delay.
		/// </summary>
		/// <param name="millisecondsElapsed"></param>
		/// <returns></returns>
		public int GetDelay(double millisecondsElapsed)
		{
            const int VAL = int.MaxValue;
			int retVal=VAL;
			// Holds P1.Y before P1.X, interpolates linearly up to P2.X, then holds P2.Y. Example:
			// P1=(0,500), P2=(1000,100) at 500 ms gives 500 - 400 * 500 / 1000 = 300. At exactly
			// P2.X none of the branches match, so int.MaxValue is returned.
			if (millisecondsElapsed<this.P1.X)
				retVal=this.P1.Y;
			else if (millisecondsElapsed<this.P2.X)
			{
				retVal = (int) ((double)this.P1.Y - (double)(this.P1.Y - this.P2.Y)*(millisecondsElapsed-this.P1.X)/(this.P2.X - this.P1.X));
			}
			else if (millisecondsElapsed>this.P2.X)
				retVal=this.P2.Y;
			return retVal;
		}
	}
	/// <summary>
	/// Performs an exponential decay of repeating rate.
	/// </summary>
	public class ExpDecay : ICalculateDelay
	{
		/// <summary>
		/// Returns the delay.
		/// </summary>
		/// <param name="millisecondsElapsed"></param>
		/// <returns></returns>
		public int GetDelay(double millisecondsElapsed) 
		{
		   // Starts at 100 ms and decays by a factor of e every second, floored at 10 ms; at 1000
		   // ms it gives 36.
		   double newVal=100.0 * System.Math.Exp(-0.001 * millisecondsElapsed);
			if (newVal<10.0)
				newVal=10.0;
			return (int)newVal;
		}
	}
	
	/// <summary>
	/// Repeater class.
	/// </summary>
	public class Repeater : IRepeat, IDisposable
	{
		private System.Windows.Forms.Timer timer;
		private ICalculateDelay delay;
		private System.DateTime then;
		private System.Delegate function;
		/// <summary>
		/// Default constructor.
		/// </summary>
		public Repeater()
		{
			this.timer=new Timer();
			// A maximal interval keeps the timer from firing before Repeating sets a real delay.
			this.timer.Interval=int.MaxValue;
			this.timer.Tick+=new EventHandler(RepeatingHandler);
		}

		#region IDisposable Members

		/// <summary>
		/// Deallocates the events mappings, timers.
		/// </summary>
		public void Dispose()
		{
			this.function = null;
			if (this.timer != null) this.timer.Dispose();
		}

		#endregion

		private void RepeatingHandler(object sender, EventArgs e)
		{
			// Elapsed time is measured from when repeating started, so the delay class sees the
			// total hold time and not the gap since the last tick.
			System.TimeSpan span=System.DateTime.Now.Subtract(this.then);
			if (this.delay!=null)
				this.timer.Interval = this.delay.GetDelay(span.TotalMilliseconds);
			if (this.function!=null)
				function.DynamicInvoke(this.param);
		}
		/// <summary>
		/// True to repeat, false to stop.
		/// </summary>
		public bool Repeating
		{
			set
			{
				if (value)
				{
					if (this.delay!=null)
					{
						// Without a delay class, setting Repeating to true does nothing.
						this.timer.Interval=this.delay.GetDelay(0);
						this.then=System.DateTime.Now;
						this.timer.Start();
					}
				}
				else
					this.timer.Stop();
			}
			get{return this.timer.Enabled;}
		}
		/// <summary>
		/// Get set the calling function.
		/// </summary>
		public System.Delegate Function
		{
			set{this.function=value;}
			get{return this.function;}
		}
		object[] param=null;

		/// <summary>
		/// Get set the parameters for the functino.
		/// </summary>
		public object[] Parameters
		{
			set{this.param=value;}
			get{return this.param;}
		}
		/// <summary>
		/// Get set the delay class.
		/// </summary>
		public ICalculateDelay DelayClass
		{
			set{this.delay=value;}
			get{return this.delay;}
		}


	}

	#region SRProvider Class

	/// <summary>
	/// Simple class used for accessing resources.
	/// </summary>
	public sealed class SRProvider
	{
		/// <summary>
		/// Retrieves the bitmap from the UltraChart.Resources.  on success null otherwise.
		/// </summary>
		/// <param name="name">The name of the resource.</param>
		/// <returns></returns>
		public static System.Drawing.Bitmap GetBitmap(string name)
		{
			return Infragistics.UltraChart.Resources.SR.GetBitmap(name);
		}

		/// <summary>
		/// Returns the UltraChart.Resources string based on the name.
		/// </summary>
		/// <param name="name">Name of the string.</param>
		/// <returns></returns>
		public static string GetString(string name)
		{
			return Infragistics.UltraChart.Resources.SR.GetString(name);
		}
	}
	#endregion
}
