using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using System.Reflection;
using System.Security;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// Form that hosts a floating dock area pane.
	/// </summary>
	[ToolboxItem(false)]
	public class FloatingWindowContainer : Form, IUltraControlElement, IReceiveMouseMessage, IOwnedForm
	{
		private System.ComponentModel.Container components = null;

		private DockAreaPane		dockArea	= null;

		private UltraDockManager	manager		= null;

		private FloatingWindowContainerUIElement controlElement = null;

		private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		private bool synchronizing = false;

		private bool hooksInstalled = false;

		private bool creatingHandle = false;

		internal FloatingWindowContainer() : base( )
        {
			// Turn off auto scaling by default.
			//
			this.AutoScale = false;

			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// The form paints its whole surface itself, opaque and without a separate background
			// pass, and never takes focus on its own.
			this.SetStyle( ControlStyles.UserPaint, true );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			this.SetStyle( ControlStyles.Opaque, true );
			this.SetStyle( ControlStyles.UserMouse, true );
			this.SetStyle( ControlStyles.Selectable, false );
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, false );
			this.UpdateStyles();
        }

		/// <summary>
		/// Associates the docking area pane with this floating window.
		/// </summary>
		/// <param name="dockArea">Docking area pane.</param>
		internal void Initialize( DockAreaPane dockArea )
		{
			// Removes any hook from an earlier use of this form before a new pane is attached, so
			// hooks are not added twice.
			this.UninstallHooks( );

			this.dockArea = dockArea;
			this.manager = dockArea.Manager;

			this.SynchronizeDockAreaProperties( );
			
			this.dockArea.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.InstallHooks( );
		}

		internal void SynchronizeDockAreaProperties( )
		{
			if ( null == this.dockArea )
				return;

			if( this.IsDisposed )
				return;

			if ( this.Disposing )
				return;

			this.SynchronizeBounds( true );

			// ------------------------------------------------------------------------
			bool visible = this.Manager.IsFloatingWindowVisible( this );
			bool wasVisible = this.Visible;

			// activate the owning control if the window is no longer visible.
			//
			if ( wasVisible && ! visible && null != this.Manager.ActivePane && null != this.DockAreaPane && this.DockAreaPane.Contains( this.Manager.ActivePane, true ) )
			{
				try
				{
					Form owner = Utilities.GetOwner( this );

					// Activate the window.
					//
					if ( null != owner && owner.CanSelect )
						Utilities.ActivateForm( owner );
				}
				catch ( System.Security.SecurityException )
				{
				}
			}
			this.Visible = visible;

			// Bring to front
			//
			if ( visible && ! wasVisible )
				this.BringToFront( );

			this.Enabled = this.Manager.Enabled;
			// ------------------------------------------------------------------------
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new Size( 5, 13 );			

			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;

			this.Name = "FloatingWindowContainer";
			this.ShowInTaskbar = false;
			this.Text = "";
		}

		#region code

		#region Cursor

		/// <summary>
		/// Specifies the current cursor for the form.
		/// </summary>
		public override Cursor Cursor
		{
			get
			{
				// If the mouse is currently over some UI element, then return the cursor from
				// that element. Otherwise return the one from the manager.
				//
				// ----------------------------------------------------
				if ( null != this.ControlUIElement )
				{
					Cursor cursor = this.ControlUIElement.CurrentCursor;
					if ( null != cursor )
						return cursor;
				}

				if ( null != this.manager )
					return this.manager.Cursor;
				// ----------------------------------------------------

				return base.Cursor;
			}
			set
			{
				base.Cursor = value;
			}
		}

		#endregion // Cursor
		#region DisplayRectangle

		/// <summary>
		/// Returns the valid display area within the control's client region; that
		/// is, the region offset by the control's Padding property and adjusted
		/// by any scrollbars and non client area;
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle rect = base.DisplayRectangle;

				Size frameSize = this.FrameSize;
				// The frame is drawn by this form, not by Windows, since the border style is None,
				// so the display area is shrunk by the frame on each side.
				rect.Inflate( -frameSize.Width, -frameSize.Height );

				return rect;
			}
		}

		#endregion // DisplayRectangle
		#region Manager

		/// <summary>
		/// Returns the UltraDockManager that this floating window is associated with.
		/// </summary>
		public UltraDockManager Manager
		{
			get
			{
				return this.manager;
			}
		}

		#endregion // Manager
		#region DockAreaPane

		/// <summary>
		/// Returns the dock area pane associated with this floating window.
		/// </summary>
		public DockAreaPane DockAreaPane
		{
			get
			{
				return this.dockArea;
			}
		}

		#endregion // DockAreaPane
		#region DockingArea

		internal WindowDockingArea DockingArea
		{
			get
			{
				DockAreaPane							dockArea		= this.DockAreaPane;

				return null == dockArea
					? null
					: dockArea.Container;
			}
		}

		#endregion // DockingArea
		#region ControlUIElement

		/// <summary>
		/// Returns the Control UI Element that contains this control element.
		/// </summary>
		protected virtual ControlUIElementBase ControlUIElement
		{
			get
			{
				// Create the UI element if one doesn't exist yet.
				//
                 if (null == this.controlElement && null != this.Manager)
                    this.controlElement = new FloatingWindowContainerUIElement(this, this.Manager);

				return this.controlElement;
			}
		}

		#endregion // ControlUIElement
		#region SubObjectPropChangeHandler

		/// <summary>
		/// Cached event handler delegate
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( null == this.subObjectPropChangeHandler )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                
				return this.subObjectPropChangeHandler;
			}
		}

		#endregion // SubObjectPropChangeHandler
		#region FrameSize

		private Size FrameSize
		{
			get
			{
				DockAreaPane dockArea = this.DockAreaPane;

				if ( null == dockArea )
					return Size.Empty;

                // A resizable group uses the sizable frame border width, otherwise the thinner
                // fixed frame border.
                if (Infragistics.Win.DefaultableBoolean.True == dockArea.SettingsResolved.AllowResize)
					return SystemInformation.FrameBorderSize;
				else
					return SystemInformation.FixedFrameBorderSize;
			}
		}

		#endregion // FrameSize

		#region Hook code

		private void OnKeyHookMessage( object sender, KeyHookEventArgs e )
		{
			// Delegate the message to the managed control element.
			//
			if ( KeyHookEventType.KeyDown == e.EventType && null != this.ControlUIElement )
				this.ControlUIElement.ProcessKeyDown( e );
		}

        #region InstallHooks
        private void InstallHooks()
        {
            if (this.hooksInstalled)
                return;

            // The keyboard hook is installed only in design mode and only once; hooksInstalled
            // keeps AddHook and RemoveHook paired.
            if ( null == this.Manager || ! this.Manager.IsDesignMode )
                return;

            this.hooksInstalled = true;


            this.AddHook();
        }
        #endregion // InstallHooks

        #region AddHook
        private void AddHook()
        {
            KeyboardHookManager.KeyHook += new Infragistics.Win.KeyHookEventHandler(this.OnKeyHookMessage);
        } 
        #endregion // AddHook

        #region RemoveHook
        private void RemoveHook()
        {
            KeyboardHookManager.KeyHook -= new Infragistics.Win.KeyHookEventHandler(this.OnKeyHookMessage);
        }
        #endregion // RemoveHook

        #region UninstallHooks
        private void UninstallHooks()
        {
            if (!this.hooksInstalled)
                return;

            this.hooksInstalled = false;

            this.RemoveHook();
        }
        #endregion // UninstallHooks

		#endregion // Hook code

		#region Paint

		/// <summary>
		/// Paints the form.
		/// </summary>
		/// <param name="pe">Paint event arguments</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
            if (this.ControlUIElement != null && this.manager != null && !this.manager.IsUpdating)
            {
                // Layout is suspended while the UI element draws so drawing does not trigger
                // layout of child controls; nothing is drawn here while the manager is updating.
                this.SuspendLayout();
                // The element is told to double buffer itself only when the form's own
                // DoubleBuffer style is off.
                this.ControlUIElement.Draw(pe.Graphics, pe.ClipRectangle, !this.GetStyle(ControlStyles.DoubleBuffer), this.manager.AlphaBlendMode);
                this.ResumeLayout(true);
            }

			base.OnPaint (pe);
		}

		#endregion // Paint

		#region Dispose

		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
			}

			this.UninstallHooks();

			base.Dispose(disposing);

			// Called after base.Dispose so IsDisposed is already true; a form whose handle still
			// exists keeps its icon.
			this.DisposeFormIcon( );
		}

		#endregion // Dispose

		#region EnsureCaptionIsVisible

		internal void EnsureCaptionIsVisible( )
		{
			// Is the docking process still ongoing?
			//
			if ( null == this.Manager || this.Manager.DragManager.IsDragging )
				return;

			if ( ! this.IsHandleCreated )
				return;

			PaneCaptionUIElement elem = this.GetMainCaptionElement();
			// A control sitting at Left -10000 is treated as off screen, and its caption is not
			// used.
			Rectangle captionRect = elem != null && elem.Control != null && elem.Control.Left != -10000 ?
				RectangleToScreen( elem.Rect, elem.Control ): Rectangle.Empty;

			if ( captionRect.IsEmpty )
				return;

			Rectangle workArea = UIElement.GetDeskTopWorkArea( captionRect );
			// Any overlap with the work area is enough; the window is moved only when the caption
			// is entirely outside it.
			if ( workArea.IntersectsWith( captionRect ) )
				return;

			Rectangle rect = this.Bounds;

			// Move the window so it is completely visible within the work area.
			//
			if ( captionRect.Top < workArea.Top )
				this.Top = workArea.Top;
			else if ( captionRect.Top >= workArea.Bottom )
				this.Top = workArea.Bottom - rect.Height;
			else if ( captionRect.Left < workArea.Left )
				this.Left = workArea.Left;
			else if ( captionRect.Left >= workArea.Right )
				this.Left = workArea.Right - rect.Width;
		}

		private PaneCaptionUIElement GetMainCaptionElement( )
		{
			DockAreaPane dockArea = this.DockAreaPane;

			if ( null == dockArea )
				return null;

			DockControlBase container = dockArea.ContainingControl;
			PaneCaptionUIElement captionElem = this.GetCaptionElement( container );
			if ( null != captionElem )
				return captionElem;

			// The loop body always returns, so only the first pane is inspected and the branch
			// depends on the child pane style, not on that pane.
			foreach ( DockablePaneBase pane in dockArea.Panes )
			{
				switch ( dockArea.ChildPaneStyle )
				{
					case ChildPaneStyle.TabGroup :
					{
						DockablePaneBase selPane = dockArea.SelectedTabPane;
						// In a tab group the caption belongs to the selected tab, so that pane's
						// control is searched.
						return null == selPane ? null : GetCaptionElement( selPane.ContainingControl );
					}
					case ChildPaneStyle.SlidingGroup :
						return null;

					default :
					{
						if ( pane is DockableControlPane )
						{
							// A control pane outside the containing control would give a caption
							// not shown in this window, so none is returned.
							if ( ! container.Contains( pane.ContainingControl ) )
								return null;

							return GetCaptionElement( pane.ContainingControl );
						}
						return null;
					}
				}
			}

			return null;
		}

		private PaneCaptionUIElement GetCaptionElement( DockControlBase control )
		{
			if ( null == control )
				return null;

			UIElement mainElem = ((IUltraControlElement)control).MainUIElement;
			if ( null == mainElem )
				return null;

            // Stale child elements are rebuilt first so the caption lookup sees current layout,
            // but not while the manager's layout is suspended.
            if (!this.manager.IsLayoutSuspended && mainElem.ChildElementsDirty)
            {
                // ensure that the child elements in the main element of the control are
                // verified first.
                //				
                if (mainElem.Rect.IsEmpty)
                    mainElem.Rect = control.ClientRectangle;

                mainElem.VerifyChildElements(true);
            }

			return mainElem.GetDescendant( typeof( PaneCaptionUIElement ) ) as PaneCaptionUIElement;
		}

		#endregion // EnsureCaptionIsVisible

		#region OnLocationChanged

		/// <summary>
		/// Overriden. Called when the location changes.
		/// </summary>
		/// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnLocationChanged( System.EventArgs e )
		{
			if ( null != this.DockAreaPane )
			{
				// Syncrhonize the dock area pane and the form.
				//
				if ( ! this.synchronizing )
				{
					this.synchronizing = true;

					this.EnsureCaptionIsVisible( );

					this.DockAreaPane.FloatingLocation = this.Location;

					this.synchronizing = false;
				}
				else
				{
					this.DockAreaPane.FloatingLocation = this.Location;
				}
			}

			base.OnLocationChanged( e );
		}

		#endregion // OnLocationChanged

		#region AddFrameSize

		private Size AddFrameSize( Size size )
		{
			Size frameSize = this.FrameSize;
			size.Width += frameSize.Width * 2;
			size.Height += frameSize.Height * 2;
			return size;
		}

		#endregion // AddFrameSize

		#region RemoveFrameSize

		private Size RemoveFrameSize( Size size )
		{
			Size frameSize = this.FrameSize;
			size.Width -= frameSize.Width * 2;
			size.Height -= frameSize.Height * 2;
			return size;
		}

		#endregion // RemoveFrameSize

		#region CalculateBounds

		private Rectangle CalculateBounds( )
		{
			if ( null == this.DockAreaPane )
				return this.Bounds;

			Size size = this.DockAreaPane.Size;
			size = this.AddFrameSize( size );

			return new Rectangle( this.Location, size );
		}

		#endregion // CalculateBounds

		#region SynchronizeBounds

		private void SynchronizeBounds( bool initialize )
		{
			// Guards re-entry: setting Bounds, Location or ClientSize raises OnLocationChanged and
			// OnSizeChanged, which would otherwise push the form's in-between values back into the
			// pane.
			if ( this.synchronizing )
				return;

			this.synchronizing = true;

			Point location = this.DockAreaPane.FloatingLocation;

			// Let Windows position the form when the floating location was left at its default.
			//
			if ( initialize )
            {
                // A floating location left at its default lets Windows choose the position; any
                // other value is applied as given.
                if(this.DockAreaPane.FloatingLocation.Equals(DockAreaPane.FloatingLocationDefault))
                    this.StartPosition = FormStartPosition.WindowsDefaultLocation;
                else
                    this.StartPosition = FormStartPosition.Manual;
            }


			Size size = this.DockAreaPane.Size;
			size = this.AddFrameSize( size );

			bool relocate = location != this.Location;
			bool resize = this.Size != size;

			// With no visible child control pane the form keeps its current bounds, so an empty
			// group does not move or resize the window.
			if ( ! this.DockAreaPane.HasVisibleChildControlPane )
			{
				relocate = resize = false;
			}


			if ( relocate && resize )
			{
				Rectangle bounds = new Rectangle( location, size );

				// When the form has a non-client area, its thickness (outer size minus client
				// size) is added so the client area still gets the requested size.
				if (  this.Bounds != this.ClientRectangle  )
				{
					bounds.Width = bounds.Width + ( this.Width - this.ClientSize.Width );
					bounds.Height = bounds.Height + ( this.Height - this.ClientSize.Height );
				}

				this.Bounds = bounds;
			}
			else if ( relocate )
			{
				this.Location =  location;
			}
			else if ( resize )
			{
				// The size already includes the frame, but only the client area is set, so the
				// border is not counted twice.
				this.ClientSize = size;
			}

			// If the window was relocated, that means to make sure that the owning control becomes
			// visible, ensure that it is completely visible.
			//
			if ( relocate )
				this.EnsureCaptionIsVisible( );

			this.synchronizing = false;
		}

		#endregion // SynchronizeBounds

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when sub object changes.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.SynchronizeDockAreaProperties( );
		}

		#endregion // OnSubObjectPropChanged

		#region OnSizeChanged

		/// <summary>
		/// Overriden. Called when the form size changes.
		/// </summary>
		/// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged( e );

			if ( this.synchronizing )
				return;

			DockAreaPane ownerArea = this.DockAreaPane;

			if ( null == ownerArea )
				return;

			// WM_SIZE is being sent before WM_WINDOWPOSCHANGED in CreateWindow message
			// processing. If we set size on the owner area at that point, the bounds of
			// the floating window change from the correct size to what DockAreaPanes thinks
			// the size is. Newly created DockAreaPane has a default size of 200x200 and
			// therefore CreatedHandle method had to explicitly specify what the form's
			// bounds should be in the CreateWindow call so that the form doesn't change
			// its bounds when the size change notification comes.
			//
			if ( this.creatingHandle )
				return;

			// The pane size excludes the frame, so twice the frame border is taken off each
			// dimension; with a 4x4 frame a 208x208 form gives a 200x200 pane.
			Size frameSize = this.FrameSize;
			Size size = this.Size;

			size.Width -= frameSize.Width * 2;
			size.Height -= frameSize.Height * 2;

			// A form smaller than its frame would give a negative size, so each dimension is
			// clamped at zero before it reaches the pane.
			if ( size.Width < 0 )
				size.Width = 0;

			if ( size.Height < 0 )
				size.Height = 0;

			ownerArea.Size = size;
		}

		#endregion // OnSizeChanged

		#region CreateHandle

		/// <summary>
		/// Creates a handle for the control.
		/// </summary>
		protected override void CreateHandle( )
		{
			// WM_SIZE is being sent before WM_WINDOWPOSCHANGED in CreateWindow message
			// processing. If we set size on the owner area at that point, the bounds of
			// the floating window change from the correct size to what DockAreaPanes thinks
			// the size is. Newly created DockAreaPane has a default size of 200x200 and
			// therefore CreatedHandle method had to explicitly specify what the form's
			// bounds should be in the CreateWindow call so that the form doesn't change
			// its bounds when the size change notification comes.
			//
			Rectangle rect = this.CalculateBounds( );
			bool origSynchronizing = this.synchronizing;
			// Setting synchronizing blocks OnSizeChanged and SynchronizeBounds from writing the
			// transient creation size back into the dock area pane; the previous value is restored
			// rather than cleared so a nested call keeps its state.
			this.synchronizing = true;

			this.creatingHandle = true;
			try
			{
				// Added teh try-catch-finall clause so we that when sizing etc... messages occur
				// while we are in the CreateWindow of WinFormsServerBase class, we will set the
				// bounds back to what they ended up as at the end of the method call because the
				// base.CreateHandle will create the window the first time with these messed up
				// bounds.
				// What needs to happen is that WM_SIZE should happen before WM_WINDOWPOSCHANGED
				// so we shoudln't reset the bounds back to what they became but that's something
				// outside our control so we will reset the bounds back. Prior to the code above
				// this wasn't a problem because DockAreaPane's intial size was zero.
				//
				this.SuspendLayout( );

				// Call the base class which does the windows stuff.
				//
				base.CreateHandle ();

				this.ResumeLayout( false );
			}
			finally
			{
				// Runs even if creation throws, so the form always ends with the bounds computed
				// from the pane rather than whatever the creation messages left.
				this.Bounds = rect;

				this.synchronizing = origSynchronizing;

				this.creatingHandle = false;
			}
		}

		#endregion // CreateHandle

		#region OnActivated

		/// <summary>
		/// Overriden. Called when the form gets activated.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);

			if ( null != this.Manager )
				this.Manager.NotifyPossibleActivePaneChange( );

			this.EnsureCaptionIsVisible( );

			if ( null != this.ControlUIElement )
				this.ControlUIElement.Invalidate( );
		}

		#endregion // OnActivated

		#region OnDeactivate

		/// <summary>
		/// Overriden. Called when the form gets deactivated.
		/// </summary>
		/// <param name="e">Event data.</param>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate (e);

			if ( null != this.Manager )
				this.Manager.NotifyPossibleActivePaneChange( );

			if ( null != this.ControlUIElement )
				this.ControlUIElement.Invalidate( );
		}

		#endregion // OnDeactivate

		#region ProcessDialogKey

		/// <summary>
		/// Overriden. Processes the Alt+F4 keypress.
		/// </summary>
		/// <param name="keyData">Key combination.</param>
		/// <returns>true if key if processed; otherwise false.</returns>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch ( keyData )
			{
				// Alt+F4 closes the owning form, not only this window, and is always reported as
				// handled, so the base class never closes this window itself.
				case Keys.F4 | Keys.Alt:
				{
					Form owner = Utilities.GetOwner( this );

					// Be sure to base window closing on close() and not close handle to 
					// avoid other un-expected side effects and memory leaks
					//
					if ( null != owner )
						NativeWindowMethods.CloseForm( owner );
					else
					{
						Debug.Assert( false, "No owner for floating window !" );
					}

					return true;
				}
			}

			return base.ProcessDialogKey (keyData);
		}

		#endregion // ProcessDialogKey

		#region DisposeFormIcon

		private void DisposeFormIcon( )
		{
			// If the window handle is created or being created, don't do anything
			// as this form is being recycled.
			//
			if ( this.IsHandleCreated || ! this.IsDisposed )
				return;

			try
			{
				// ResetIcon is not public, so it is looked up by reflection; a missing method or a
				// failed call is ignored.
				MethodInfo methodInfo = typeof( Form ).GetMethod( "ResetIcon", 
					 BindingFlags.NonPublic | BindingFlags.Instance );

				if ( null != methodInfo )
					methodInfo.Invoke( this, new object[] { } );
			}
			catch
			{
			}
		}

		#endregion // DisposeFormIcon

        /// <summary>
        /// Adds each control's Left and Top up the parent chain to get screen coordinates; for a
        /// top-level form, Left and Top are already screen positions.
        /// </summary>
        private static Rectangle RectangleToScreen(Rectangle controlRect, Control control)
        {
            try
            {
                UIPermission uiPerms = new UIPermission(UIPermissionWindow.AllWindows);
                uiPerms.Assert();

                Point computedPoint = controlRect.Location;
                while (control != null)
                {
                    computedPoint.X += control.Left;
                    computedPoint.Y += control.Top;
                    control = control.Parent;
                }
                controlRect.Location = computedPoint;

                return controlRect;
            }
            catch (SecurityException)
            {
                // By this point control may have been set to a parent during the walk, so the
                // fallback conversion uses that control.
                return control.RectangleToScreen(controlRect);
            }
        }
		#endregion // code

		#region IUltraControlElement Interface Implementation

		Infragistics.Win.ControlUIElementBase IUltraControlElement.MainUIElement
		{
			get
			{
				return this.ControlUIElement;
			}
		}


		#endregion // IUltraControlElement Interface Implementation

		#region IReceiveMouseMessage interface implementation

		void IReceiveMouseMessage.MouseDown(MouseEventArgs e)
		{
			this.OnMouseDown(e);
		}

		void IReceiveMouseMessage.MouseMove(MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		void IReceiveMouseMessage.MouseUp(MouseEventArgs e)
		{
			this.OnMouseUp(e);
		}

		void IReceiveMouseMessage.DoubleClick(MouseEventArgs e)
		{
			this.OnDoubleClick(EventArgs.Empty);
		}

		#endregion // IReceiveMouseMessage interface implementation

		#region IOwnedForm Interface
		
		Control IOwnedForm.Owner
		{
			get
			{
				// The owner reported is the manager's host control, or null when there is no
				// manager yet.
				return null != this.Manager ? this.Manager.HostControl : null;
			}
		}

		#endregion // IOwnedForm Interface

		#region OnHandleCreated

		/// <summary>
		/// Called when a handle gets created.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);

			// Since the floating window container gets recycled now when the window needs
			// to be closed and then re-hooked-up again, automatic tooltip manager won't
			// associate that with the floating window container.
			// 
			if ( null != this.Manager )
				this.Manager.ResetTreeToolTips( this );
		}

		#endregion // OnHandleCreated
		
		// Property so we can demand ui permissions when in full trust.
		// 
		protected virtual bool IsFullTrust
		{
			get
			{
				return false;
			}
		}
	}

	// Floating window container used when running in full trust.
	// 
	internal class FloatingWindowContainerEx : FloatingWindowContainer
	{
		internal FloatingWindowContainerEx( ) : base( )
		{
		}

		protected override bool IsFullTrust
		{
			get
			{
				return true;
			}
		}
	}
}
