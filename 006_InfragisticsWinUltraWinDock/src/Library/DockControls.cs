// The controls the dock manager puts on the host form: a WindowDockingArea per dock area (docked at a
// side, or filling a floating window) and a DockableWindow per control pane (holding the pane's control
// under a caption), with the UI elements that draw them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The base of the controls owned by a dock manager.</summary>
	[ToolboxItem( false )]
	public abstract class DockControlBase : ContainerControl, IUltraControlElement
	{
		private UltraDockManager owner;
		private DockControlUIElement mainElement;

		protected DockControlBase()
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
		}

		/// <summary>The manager that owns the control.</summary>
		[Browsable( false )]
		public UltraDockManager Owner
		{
			get { return this.owner; }
			set
			{
				if ( this.owner == value )
					return;
				this.owner = value;
				if ( value != null )
					value.InitializeManagedControl( this );
			}
		}

		/// <summary>The pane the control shows (a dock area or a control pane).</summary>
		internal abstract DockablePaneBase ShownPane { get; }

		internal bool HasControlUIElement { get { return this.mainElement != null; } }

		ControlUIElementBase IUltraControlElement.MainUIElement { get { return this.MainUIElement; } }

		internal DockControlUIElement MainUIElement
		{
			get
			{
				if ( this.mainElement == null )
					this.mainElement = new DockControlUIElement( this );
				return this.mainElement;
			}
		}

		/// <summary>Marks the elements for rebuilding and repaints.</summary>
		internal void DirtyElements()
		{
			if ( this.mainElement != null )
				this.mainElement.DirtyChildElements();
			this.Invalidate();
		}

		/// <summary>The height of the caption (0 when the pane shows none).</summary>
		internal virtual int CaptionHeight { get { return 0; } }

		protected override void OnPaint( PaintEventArgs e )
		{
			this.MainUIElement.Draw( e.Graphics, e.ClipRectangle, true, this.owner != null ? this.owner.AlphaBlendMode : AlphaBlendMode.Optimized );
		}

		protected override void OnResize( EventArgs e )
		{
			this.DirtyElements();
			base.OnResize( e );
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			this.MainUIElement.ProcessMouseDown( e );
			base.OnMouseDown( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			this.MainUIElement.ProcessMouseMove( e );
			Cursor cursor = this.MainUIElement.CurrentCursor;
			this.Cursor = cursor ?? Cursors.Default;
			base.OnMouseMove( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			this.MainUIElement.ProcessMouseUp( e );
			base.OnMouseUp( e );
		}

		protected override void OnMouseDoubleClick( MouseEventArgs e )
		{
			UIElement element = this.MainUIElement.ElementFromPoint( e.Location );
			if ( element is PaneCaptionUIElement || ( element != null && element.GetAncestor( typeof( PaneCaptionUIElement ) ) != null ) )
			{
				DockablePaneBase pane = this.ShownPane;
				if ( pane is DockAreaPane )
					pane = ( (DockAreaPane)pane ).FirstVisibleControlPane;
				if ( pane != null && pane.SettingsResolved.AllowFloating != DefaultableBoolean.False )
				{
					if ( pane.DockedState == DockedState.Floating )
						pane.Dock( true );
					else
						pane.Float();
				}
			}
			base.OnMouseDoubleClick( e );
		}
	}

	/// <summary>The control of a dock area: docked at a side of the host, or filling a floating window.</summary>
	public class WindowDockingArea : DockControlBase
	{
		private DockAreaPane dockAreaPane;
		private bool resizing;
		private Point resizeStart;
		private Size resizeStartSize;

		public WindowDockingArea()
		{
		}

		/// <summary>The dock area shown.</summary>
		[Browsable( false )]
		public DockAreaPane DockAreaPane
		{
			get { return this.dockAreaPane; }
			set
			{
				this.dockAreaPane = value;
				this.DirtyElements();
				this.PerformLayout();
			}
		}

		internal override DockablePaneBase ShownPane { get { return this.dockAreaPane; } }

		/// <summary>Takes the size the area shows at as its pane's size.</summary>
		internal void SynchronizePaneDisplaySize()
		{
			if ( this.dockAreaPane != null && this.Visible && !this.Size.IsEmpty )
				this.dockAreaPane.Size = this.Size;
		}

		/// <summary>The splitter bar on the inner edge (none when floating or filling the host).</summary>
		internal Rectangle SplitterRect
		{
			get
			{
				UltraDockManager m = this.Owner;
				if ( m == null || this.dockAreaPane == null || !m.IsSplitterBarRequired( this.dockAreaPane ) )
					return Rectangle.Empty;
				int w = m.SplitterBarWidth;
				Rectangle r = this.ClientRectangle;
				switch ( this.Dock )
				{
					case DockStyle.Left: return new Rectangle( r.Right - w, r.Top, w, r.Height );
					case DockStyle.Right: return new Rectangle( r.Left, r.Top, w, r.Height );
					case DockStyle.Top: return new Rectangle( r.Left, r.Bottom - w, r.Width, w );
					case DockStyle.Bottom: return new Rectangle( r.Left, r.Top, r.Width, w );
					default: return Rectangle.Empty;
				}
			}
		}

		/// <summary>The area the panes' windows are laid out in.</summary>
		internal Rectangle PaneArea
		{
			get
			{
				Rectangle r = this.ClientRectangle;
				Rectangle s = this.SplitterRect;
				if ( s.IsEmpty )
					return r;
				switch ( this.Dock )
				{
					case DockStyle.Left: r.Width -= s.Width; break;
					case DockStyle.Right: r.X += s.Width; r.Width -= s.Width; break;
					case DockStyle.Top: r.Height -= s.Height; break;
					case DockStyle.Bottom: r.Y += s.Height; r.Height -= s.Height; break;
				}
				return r;
			}
		}

		private readonly List<KeyValuePair<DockableGroupPane, Rectangle>> tabStrips = new List<KeyValuePair<DockableGroupPane, Rectangle>>();

		/// <summary>The tab strips of the area's tab groups, from the last layout.</summary>
		internal List<KeyValuePair<DockableGroupPane, Rectangle>> TabStrips { get { return this.tabStrips; } }

		protected override void OnLayout( LayoutEventArgs e )
		{
			this.tabStrips.Clear();
			if ( this.dockAreaPane != null )
				this.LayoutGroup( this.dockAreaPane, this.PaneArea );
			this.DirtyElements();
			base.OnLayout( e );
		}

		/// <summary>Gives each shown control pane's window its part of the rectangle.</summary>
		private void LayoutGroup( DockableGroupPane group, Rectangle rect )
		{
			System.Collections.Generic.List<DockablePaneBase> shown = new System.Collections.Generic.List<DockablePaneBase>();
			foreach ( DockablePaneBase child in group.Panes )
			{
				if ( child.IsVisible && !child.IsUnpinned && !( child is DockableControlPane && ( (DockableControlPane)child ).IsMdiChild ) )
					shown.Add( child );
			}
			if ( shown.Count == 0 )
				return;

			if ( group.ChildPaneStyle == ChildPaneStyle.TabGroup || group.ChildPaneStyle == ChildPaneStyle.SlidingGroup )
			{
				// the children share the rectangle above a strip with a tab for each of them
				if ( shown.Count > 1 )
				{
					int strip = this.Font.Height + 6;
					Rectangle stripRect = new Rectangle( rect.Left, rect.Bottom - strip, rect.Width, strip );
					this.tabStrips.Add( new KeyValuePair<DockableGroupPane, Rectangle>( group, stripRect ) );
					rect.Height -= strip;
				}
				DockablePaneBase selected = group.SelectedTabPane;
				foreach ( DockablePaneBase child in shown )
					this.Place( child, rect, child == selected );
				return;
			}

			bool vertical = group.ChildPaneStyle == ChildPaneStyle.HorizontalSplit;
			int total = 0;
			foreach ( DockablePaneBase child in shown )
				total += Math.Max( 1, vertical ? child.Size.Height : child.Size.Width );
			int available = vertical ? rect.Height : rect.Width;
			int offset = 0;
			for ( int i = 0; i < shown.Count; i++ )
			{
				DockablePaneBase child = shown[ i ];
				int part = i == shown.Count - 1
					? available - offset
					: (int)( (long)available * Math.Max( 1, vertical ? child.Size.Height : child.Size.Width ) / total );
				Rectangle r = vertical
					? new Rectangle( rect.Left, rect.Top + offset, rect.Width, part )
					: new Rectangle( rect.Left + offset, rect.Top, part, rect.Height );
				this.Place( child, r, true );
				offset += part;
			}
		}

		private void Place( DockablePaneBase pane, Rectangle rect, bool front )
		{
			DockableControlPane cp = pane as DockableControlPane;
			if ( cp != null )
			{
				if ( cp.Container != null && cp.Container.Parent == this )
				{
					if ( cp.Container.Bounds != rect )
						cp.Container.Bounds = rect;
					if ( front && this.Controls.GetChildIndex( cp.Container ) != 0 )
						cp.Container.BringToFront();
				}
			}
			else if ( pane is DockableGroupPane )
			{
				this.LayoutGroup( (DockableGroupPane)pane, rect );
			}
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			if ( e.Button == MouseButtons.Left && this.SplitterRect.Contains( e.Location ) && this.dockAreaPane != null
				&& this.dockAreaPane.SettingsResolved.AllowResize != DefaultableBoolean.False )
			{
				this.resizing = true;
				this.resizeStart = this.PointToScreen( e.Location );
				this.resizeStartSize = this.Size;
				this.Capture = true;
				return;
			}
			base.OnMouseDown( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			if ( this.resizing )
			{
				Point pt = this.PointToScreen( e.Location );
				int dx = pt.X - this.resizeStart.X, dy = pt.Y - this.resizeStart.Y;
				Size size = this.resizeStartSize;
				switch ( this.Dock )
				{
					case DockStyle.Left: size.Width += dx; break;
					case DockStyle.Right: size.Width -= dx; break;
					case DockStyle.Top: size.Height += dy; break;
					case DockStyle.Bottom: size.Height -= dy; break;
				}
				size.Width = Math.Max( size.Width, 20 );
				size.Height = Math.Max( size.Height, 20 );
				this.dockAreaPane.Size = size;
				return;
			}
			if ( !this.SplitterRect.IsEmpty && this.SplitterRect.Contains( e.Location ) )
			{
				this.Cursor = this.Dock == DockStyle.Left || this.Dock == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit;
				return;
			}
			base.OnMouseMove( e );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			if ( this.resizing )
			{
				this.resizing = false;
				this.Capture = false;
				return;
			}
			base.OnMouseUp( e );
		}
	}

	/// <summary>The window of a control pane: a caption over the pane's control.</summary>
	public class DockableWindow : DockControlBase
	{
		private DockableControlPane controlPane;

		public DockableWindow()
		{
		}

		/// <summary>The control pane shown.</summary>
		[Browsable( false )]
		public DockableControlPane ControlPane
		{
			get { return this.controlPane; }
			set
			{
				this.controlPane = value;
				this.DirtyElements();
				this.PerformLayout();
			}
		}

		internal override DockablePaneBase ShownPane { get { return this.controlPane; } }

		internal override int CaptionHeight
		{
			get
			{
				if ( this.controlPane == null || this.controlPane.SettingsResolved.ShowCaption == DefaultableBoolean.False )
					return 0;
				return this.Font.Height + 6;
			}
		}

		protected override void OnLayout( LayoutEventArgs e )
		{
			Control control = this.controlPane != null ? this.controlPane.Control : null;
			if ( control != null && control.Parent == this && control.Dock == DockStyle.None )
			{
				int caption = this.CaptionHeight;
				Rectangle r = this.ClientRectangle;
				Rectangle bounds = new Rectangle( r.Left, r.Top + caption, r.Width, Math.Max( 0, r.Height - caption ) );
				if ( control.Bounds != bounds )
					control.Bounds = bounds;
			}
			base.OnLayout( e );
		}

		protected override void OnControlAdded( ControlEventArgs e )
		{
			base.OnControlAdded( e );
			this.PerformLayout();
		}
	}

	/// <summary>The root element of a dock control: it holds the element of the pane the control shows.</summary>
	internal class DockControlUIElement : ControlUIElementBase
	{
		private readonly DockControlBase dockControl;

		public DockControlUIElement( DockControlBase control ) : base( control, control.Owner )
		{
			this.dockControl = control;
		}

		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			DockablePaneBase pane = this.dockControl.ShownPane;
			if ( pane == null )
				return;
			PaneUIElement paneElement = new PaneUIElement( this, pane );
			paneElement.Rect = this.Rect;
			this.ChildElements.Add( paneElement );
			int caption = this.dockControl.CaptionHeight;
			if ( caption > 0 && pane is DockableControlPane )
			{
				PaneCaptionUIElement captionElement = new PaneCaptionUIElement( paneElement, (DockableControlPane)pane );
				captionElement.Rect = new Rectangle( this.Rect.Left, this.Rect.Top, this.Rect.Width, caption );
				paneElement.ChildElements.Add( captionElement );
			}
			WindowDockingArea area = this.dockControl as WindowDockingArea;
			if ( area != null )
			{
				foreach ( KeyValuePair<DockableGroupPane, Rectangle> strip in area.TabStrips )
				{
					PaneTabStripUIElement tabs = new PaneTabStripUIElement( paneElement, strip.Key );
					tabs.Rect = strip.Value;
					paneElement.ChildElements.Add( tabs );
				}
			}
			if ( area != null && !area.SplitterRect.IsEmpty )
			{
				PaneSplitterUIElementBase splitter = new PaneSplitterUIElementBase( paneElement, area.DockAreaPane );
				splitter.Rect = area.SplitterRect;
				paneElement.ChildElements.Add( splitter );
			}
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			if ( drawParams.Graphics != null )
			{
				using ( SolidBrush brush = new SolidBrush( this.dockControl.BackColor ) )
					drawParams.Graphics.FillRectangle( brush, this.Rect );
			}
		}
	}

	/// <summary>The element of a pane (its context is the pane).</summary>
	internal class PaneUIElement : UIElement
	{
		public PaneUIElement( UIElement parent, DockablePaneBase pane ) : base( parent )
		{
			this.PrimaryContext = pane;
		}

		public DockablePaneBase Pane { get { return (DockablePaneBase)this.PrimaryContext; } }
	}

	/// <summary>The tabs of a tab group: clicking a tab shows (and activates) its pane.</summary>
	internal class PaneTabStripUIElement : UIElement
	{
		private readonly DockableGroupPane group;

		public PaneTabStripUIElement( UIElement parent, DockableGroupPane group ) : base( parent )
		{
			this.group = group;
			this.PrimaryContext = group;
		}

		private List<KeyValuePair<DockablePaneBase, Rectangle>> Tabs()
		{
			List<KeyValuePair<DockablePaneBase, Rectangle>> tabs = new List<KeyValuePair<DockablePaneBase, Rectangle>>();
			List<DockablePaneBase> shown = new List<DockablePaneBase>();
			foreach ( DockablePaneBase child in this.group.Panes )
			{
				if ( child.IsVisible && !child.IsUnpinned )
					shown.Add( child );
			}
			if ( shown.Count == 0 )
				return tabs;
			int width = this.Rect.Width / shown.Count;
			for ( int i = 0; i < shown.Count; i++ )
				tabs.Add( new KeyValuePair<DockablePaneBase, Rectangle>( shown[ i ], new Rectangle( this.Rect.Left + i * width, this.Rect.Top, width, this.Rect.Height ) ) );
			return tabs;
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;
			if ( g == null )
				return;
			g.FillRectangle( SystemBrushes.ControlDark, this.Rect );
			Control c = this.Control;
			Font font = c != null ? c.Font : SystemFonts.DefaultFont;
			DockablePaneBase selected = this.group.SelectedTabPane;
			foreach ( KeyValuePair<DockablePaneBase, Rectangle> tab in this.Tabs() )
			{
				Rectangle r = tab.Value;
				if ( tab.Key == selected )
					g.FillRectangle( SystemBrushes.Control, r );
				g.DrawRectangle( SystemPens.ControlDarkDark, r.Left, r.Top, r.Width - 1, r.Height - 1 );
				TextRenderer.DrawText( g, tab.Key.Text, font, r, SystemColors.ControlText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis );
			}
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			foreach ( KeyValuePair<DockablePaneBase, Rectangle> tab in this.Tabs() )
			{
				if ( tab.Value.Contains( e.Location ) )
				{
					this.group.SelectedTabPane = tab.Key;
					tab.Key.Activate();
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>The splitter bar between a dock area and the rest of the host.</summary>
	internal class PaneSplitterUIElementBase : UIElement
	{
		public PaneSplitterUIElementBase( UIElement parent, DockAreaPane area ) : base( parent )
		{
			this.PrimaryContext = area;
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			if ( drawParams.Graphics != null )
				drawParams.Graphics.FillRectangle( SystemBrushes.Control, this.Rect );
		}
	}

	/// <summary>The caption of a control pane: its text, a pin button and a close button.</summary>
	internal class PaneCaptionUIElement : UIElement
	{
		private readonly DockableControlPane pane;

		public PaneCaptionUIElement( UIElement parent, DockableControlPane pane ) : base( parent )
		{
			this.pane = pane;
			this.PrimaryContext = pane;
		}

		internal Rectangle CloseButtonRect
		{
			get
			{
				if ( this.pane.SettingsResolved.AllowClose == DefaultableBoolean.False )
					return Rectangle.Empty;
				int size = this.Rect.Height - 4;
				return new Rectangle( this.Rect.Right - size - 2, this.Rect.Top + 2, size, size );
			}
		}

		internal Rectangle PinButtonRect
		{
			get
			{
				if ( this.pane.SettingsResolved.AllowPin == DefaultableBoolean.False || this.pane.DockedState != DockedState.Docked )
					return Rectangle.Empty;
				int size = this.Rect.Height - 4;
				Rectangle close = this.CloseButtonRect;
				int right = close.IsEmpty ? this.Rect.Right - 2 : close.Left - 2;
				return new Rectangle( right - size, this.Rect.Top + 2, size, size );
			}
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;
			if ( g == null )
				return;
			bool active = this.pane.IsActive;
			g.FillRectangle( active ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, this.Rect );
			Control c = this.Control;
			Font font = c != null ? c.Font : SystemFonts.DefaultFont;
			Rectangle text = new Rectangle( this.Rect.Left + 3, this.Rect.Top, this.Rect.Width - 6, this.Rect.Height );
			TextRenderer.DrawText( g, this.pane.Text, font, text, active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine );
			Rectangle close = this.CloseButtonRect;
			if ( !close.IsEmpty )
			{
				g.DrawLine( SystemPens.ControlText, close.Left + 2, close.Top + 2, close.Right - 3, close.Bottom - 3 );
				g.DrawLine( SystemPens.ControlText, close.Right - 3, close.Top + 2, close.Left + 2, close.Bottom - 3 );
			}
			Rectangle pin = this.PinButtonRect;
			if ( !pin.IsEmpty )
			{
				if ( this.pane.IsUnpinned )
					g.DrawRectangle( SystemPens.ControlText, pin.Left + 2, pin.Top + pin.Height / 3, pin.Width - 5, pin.Height / 3 );
				else
					g.DrawRectangle( SystemPens.ControlText, pin.Left + pin.Width / 3, pin.Top + 2, pin.Width / 3, pin.Height - 5 );
			}
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( e.Button != MouseButtons.Left )
				return false;
			if ( this.CloseButtonRect.Contains( e.Location ) )
			{
				this.pane.Close();
				return true;
			}
			if ( this.PinButtonRect.Contains( e.Location ) )
			{
				this.pane.Pinned = this.pane.IsUnpinned;
				return true;
			}
			this.pane.Activate();
			UltraDockManager m = this.pane.Manager;
			Control c = this.Control;
			if ( m != null && c != null && this.pane.SettingsResolved.AllowDragging != DefaultableBoolean.False )
			{
				m.DragManager.BeginDrag( m, this.pane, c.PointToScreen( e.Location ) );
				captureMouseForElement = this;
			}
			return true;
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			UltraDockManager m = this.pane.Manager;
			Control c = this.Control;
			if ( m != null && c != null && ( m.DragManager.IsDragPending || m.DragManager.IsDragging ) )
				m.DragManager.MoveTo( c.PointToScreen( e.Location ) );
		}

		protected override bool OnMouseUp( MouseEventArgs e )
		{
			UltraDockManager m = this.pane.Manager;
			if ( m == null || !( m.DragManager.IsDragPending || m.DragManager.IsDragging ) )
				return false;
			m.DragManager.EndDrag( false );
			return true;
		}

		protected override void OnCaptureAborted()
		{
			UltraDockManager m = this.pane.Manager;
			if ( m != null )
				m.DragManager.EndDrag( true );
		}
	}

	/// <summary>The MDI child form that shows a control pane.</summary>
	public class MdiChildFormBase : Form
	{
		private DockableControlPane pane;
		private readonly UltraDockManager manager;

		public MdiChildFormBase( DockableControlPane pane, UltraDockManager manager )
		{
			this.pane = pane;
			this.manager = manager;
			if ( pane != null )
				this.Text = pane.Text;
		}

		internal UltraDockManager Manager { get { return this.manager; } }

		/// <summary>The pane the form shows.</summary>
		public DockableControlPane Pane
		{
			get { return this.pane; }
			internal set { this.pane = value; }
		}

		/// <summary>Closing the form closes the pane instead.</summary>
		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			if ( e.CloseReason == CloseReason.UserClosing && this.pane != null )
			{
				e.Cancel = true;
				this.pane.Close();
				return;
			}
			base.OnFormClosing( e );
		}
	}

	/// <summary>The MDI child form the manager makes when it may use unmanaged code.</summary>
	internal class MdiChildForm : MdiChildFormBase
	{
		public MdiChildForm( DockableControlPane pane, UltraDockManager manager ) : base( pane, manager )
		{
		}
	}
}
