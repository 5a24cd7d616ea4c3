// Unpinned panes: an UnpinnedTabArea at each side of the host shows a tab per unpinned pane; the
// AutoHideControl slides a pane out from its tab area when the tab is hovered or clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The tabs of a group: the panes unpinned from one parent group, or the children of a tab group.</summary>
	internal class TabManagerBase
	{
		private readonly DockableGroupPane group;
		private readonly ArrayList tabs = new ArrayList();
		private readonly Control owner;

		internal TabManagerBase( Control owner, DockableGroupPane group )
		{
			this.owner = owner;
			this.group = group;
		}

		internal DockableGroupPane Group { get { return this.group; } }

		/// <summary>The panes that have a tab here.</summary>
		internal virtual ArrayList Tabs { get { return this.tabs; } }

		/// <summary>The control that draws the tabs.</summary>
		internal virtual Control Owner { get { return this.owner; } }

		/// <summary>Repaints the tab of a pane.</summary>
		internal void InvalidateTabItem( DockablePaneBase pane )
		{
			Control c = this.Owner;
			if ( this.Tabs.Contains( pane ) && c != null && !c.IsDisposed )
				c.Invalidate( true );
		}
	}

	/// <summary>The tabs of a docked tab group: its child panes, drawn in its dock area.</summary>
	internal class GroupTabManager : TabManagerBase
	{
		internal GroupTabManager( DockableGroupPane group ) : base( null, group )
		{
		}

		internal override ArrayList Tabs
		{
			get
			{
				ArrayList tabs = new ArrayList();
				foreach ( DockablePaneBase pane in this.Group.Panes )
					tabs.Add( pane );
				return tabs;
			}
		}

		internal override Control Owner
		{
			get { return this.Group.DockAreaPane != null ? this.Group.DockAreaPane.Container : null; }
		}
	}

	/// <summary>The tab groups of an unpinned tab area.</summary>
	internal class UnpinnedTabGroupsCollection : IEnumerable
	{
		private readonly UnpinnedTabArea area;
		private readonly List<TabManagerBase> groups = new List<TabManagerBase>();

		internal UnpinnedTabGroupsCollection( UnpinnedTabArea area )
		{
			this.area = area;
		}

		public int Count { get { return this.groups.Count; } }

		public TabManagerBase this[ int index ] { get { return this.groups[ index ]; } }

		public void Clear()
		{
			this.groups.Clear();
			this.area.UpdateSize();
		}

		/// <summary>The tab group of a parent group (null when it has none).</summary>
		internal TabManagerBase TabInfoFromPane( DockableGroupPane group )
		{
			foreach ( TabManagerBase info in this.groups )
			{
				if ( info.Group == group )
					return info;
			}
			return null;
		}

		internal TabManagerBase GetOrAdd( DockableGroupPane group )
		{
			TabManagerBase info = this.TabInfoFromPane( group );
			if ( info == null )
			{
				info = new TabManagerBase( this.area, group );
				this.groups.Add( info );
			}
			return info;
		}

		internal void Remove( TabManagerBase info )
		{
			this.groups.Remove( info );
		}

		/// <summary>Puts the groups and their tabs into the order that was saved.</summary>
		internal void SortGroupsAndItems( UnpinnedTabAreaInfo info )
		{
			List<Guid> order = info.PaneIds;
			Comparison<object> byOrder = ( a, b ) => Rank( order, a ).CompareTo( Rank( order, b ) );
			foreach ( TabManagerBase group in this.groups )
			{
				ArrayList sorted = new ArrayList( group.Tabs );
				sorted.Sort( Comparer<object>.Create( byOrder ) );
				group.Tabs.Clear();
				group.Tabs.AddRange( sorted );
			}
			this.groups.Sort( ( a, b ) => Rank( order, a.Tabs.Count > 0 ? a.Tabs[ 0 ] : null ).CompareTo( Rank( order, b.Tabs.Count > 0 ? b.Tabs[ 0 ] : null ) ) );
		}

		private static int Rank( List<Guid> order, object pane )
		{
			DockablePaneBase p = pane as DockablePaneBase;
			int i = p == null ? -1 : order.IndexOf( p.InternalId );
			return i < 0 ? int.MaxValue : i;
		}

		public IEnumerator GetEnumerator()
		{
			return this.groups.GetEnumerator();
		}
	}

	/// <summary>The saved order of the tabs of an unpinned tab area.</summary>
	[Serializable]
	internal class UnpinnedTabAreaInfo
	{
		private readonly DockedSide side;
		private readonly List<Guid> paneIds = new List<Guid>();

		internal UnpinnedTabAreaInfo( UnpinnedTabArea area )
		{
			this.side = UltraDockManager.DockStyleToDockedSide( area.Dock );
			foreach ( TabManagerBase group in area.TabGroups )
			{
				foreach ( DockablePaneBase pane in group.Tabs )
					this.paneIds.Add( pane.InternalId );
			}
		}

		internal DockedSide TabAreaSide { get { return this.side; } }

		internal List<Guid> PaneIds { get { return this.paneIds; } }
	}

	/// <summary>The strip at a side of the host that shows a tab for each unpinned pane of that side.</summary>
	[ToolboxItem( false )]
	public class UnpinnedTabArea : Control
	{
		private UltraDockManager owner;
		private readonly UnpinnedTabGroupsCollection tabGroups;

		public UnpinnedTabArea()
		{
			this.tabGroups = new UnpinnedTabGroupsCollection( this );
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
		}

		/// <summary>The manager that owns the area.</summary>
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

		internal UnpinnedTabGroupsCollection TabGroups { get { return this.tabGroups; } }

		private bool IsVertical { get { return this.Dock == DockStyle.Left || this.Dock == DockStyle.Right; } }

		/// <summary>The thickness of the strip while it shows tabs.</summary>
		private int Thickness { get { return this.Font.Height + 8; } }

		/// <summary>Adds a tab for a pane (grouped by the pane's parent group).</summary>
		internal void AddUnpinnedPane( DockableControlPane pane )
		{
			TabManagerBase group = this.tabGroups.GetOrAdd( pane.Parent );
			if ( !group.Tabs.Contains( pane ) )
				group.Tabs.Add( pane );
			this.UpdateSize();
			this.Invalidate();
		}

		internal void RemoveUnpinnedPane( DockableControlPane pane )
		{
			foreach ( TabManagerBase group in this.tabGroups )
			{
				if ( group.Tabs.Contains( pane ) )
				{
					group.Tabs.Remove( pane );
					if ( group.Tabs.Count == 0 )
						this.tabGroups.Remove( group );
					break;
				}
			}
			this.UpdateSize();
			this.Invalidate();
		}

		/// <summary>Drops the tab group of a group that was removed; true when there was one.</summary>
		internal bool ProcessRemovedGroupPane( DockableGroupPane group )
		{
			TabManagerBase info = this.tabGroups.TabInfoFromPane( group );
			if ( info == null )
				return false;
			this.tabGroups.Remove( info );
			this.UpdateSize();
			this.Invalidate();
			return true;
		}

		/// <summary>Makes the pane the selected tab of its group.</summary>
		internal void VerifyPaneIsSelected( DockableControlPane pane )
		{
			if ( pane == null )
				return;
			TabManagerBase info = this.tabGroups.TabInfoFromPane( pane.Parent );
			if ( info != null && info.Tabs.Contains( pane ) && pane.Parent != null && pane.Parent.Panes.Contains( pane ) )
				pane.Parent.SelectedTabPane = pane;
			this.Invalidate();
		}

		/// <summary>Sizes the strip: its thickness while it has tabs, nothing otherwise.</summary>
		internal void UpdateSize()
		{
			int thickness = this.TabCount > 0 ? this.Thickness : 0;
			if ( this.IsVertical )
				this.Width = thickness;
			else
				this.Height = thickness;
		}

		private int TabCount
		{
			get
			{
				int count = 0;
				foreach ( TabManagerBase group in this.tabGroups )
					count += group.Tabs.Count;
				return count;
			}
		}

		/// <summary>The panes with their tab rectangles.</summary>
		private List<KeyValuePair<DockableControlPane, Rectangle>> TabRects()
		{
			List<KeyValuePair<DockableControlPane, Rectangle>> list = new List<KeyValuePair<DockableControlPane, Rectangle>>();
			int offset = 2;
			using ( Graphics g = this.CreateGraphics() )
			{
				foreach ( TabManagerBase group in this.tabGroups )
				{
					foreach ( DockableControlPane pane in group.Tabs )
					{
						int length = TextRenderer.MeasureText( g, pane.Text, this.Font ).Width + 12;
						Rectangle r = this.IsVertical
							? new Rectangle( 0, offset, this.Width, length )
							: new Rectangle( offset, 0, length, this.Height );
						list.Add( new KeyValuePair<DockableControlPane, Rectangle>( pane, r ) );
						offset += length + 2;
					}
					offset += 6;
				}
			}
			return list;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			e.Graphics.Clear( this.BackColor );
			foreach ( KeyValuePair<DockableControlPane, Rectangle> tab in this.TabRects() )
			{
				Rectangle r = tab.Value;
				e.Graphics.DrawRectangle( SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1 );
				TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
				if ( this.IsVertical )
				{
					var state = e.Graphics.Save();
					e.Graphics.TranslateTransform( r.Right, r.Top );
					e.Graphics.RotateTransform( 90 );
					TextRenderer.DrawText( e.Graphics, tab.Key.Text, this.Font, new Rectangle( 0, 0, r.Height, r.Width ), this.ForeColor, flags );
					e.Graphics.Restore( state );
				}
				else
				{
					TextRenderer.DrawText( e.Graphics, tab.Key.Text, this.Font, r, this.ForeColor, flags );
				}
			}
		}

		private DockableControlPane PaneAt( Point pt )
		{
			foreach ( KeyValuePair<DockableControlPane, Rectangle> tab in this.TabRects() )
			{
				if ( tab.Value.Contains( pt ) )
					return tab.Key;
			}
			return null;
		}

		protected override void OnMouseClick( MouseEventArgs e )
		{
			DockableControlPane pane = this.PaneAt( e.Location );
			if ( pane != null && this.owner != null )
				this.owner.ShowFlyoutPane( pane, true, false );
			base.OnMouseClick( e );
		}

		protected override void OnMouseHover( EventArgs e )
		{
			if ( this.owner != null && this.owner.UnpinnedTabHoverAction == UnpinnedTabHoverAction.Flyout )
			{
				DockableControlPane pane = this.PaneAt( this.PointToClient( Cursor.Position ) );
				if ( pane != null && this.owner.FlyoutPane != pane )
					this.owner.ShowFlyoutPane( pane, false, false );
			}
			base.OnMouseHover( e );
		}
	}

	/// <summary>The control an unpinned pane slides out in, next to its tab area.</summary>
	[ToolboxItem( false )]
	public class AutoHideControl : Control
	{
		private UltraDockManager owner;
		private DockableControlPane flyoutPane;
		private UnpinnedTabArea flyoutTabArea;
		private DockStyle flyoutSide = DockStyle.Left;
		private Timer autoHideTimer;

		public AutoHideControl()
		{
			this.Visible = false;
		}

		/// <summary>Slides the pane back in once neither the mouse nor the focus has been on it (or its tab area) for the delay.</summary>
		private void OnAutoHideTimerTick( object sender, EventArgs e )
		{
			if ( this.flyoutPane == null || this.IsDisposed || this.ContainsFocus )
				return;
			Point mouse = Cursor.Position;
			if ( this.RectangleToScreen( this.ClientRectangle ).Contains( mouse ) )
				return;
			if ( this.flyoutTabArea != null && !this.flyoutTabArea.IsDisposed && this.flyoutTabArea.RectangleToScreen( this.flyoutTabArea.ClientRectangle ).Contains( mouse ) )
				return;
			this.HideFlyoutPane( false );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && this.autoHideTimer != null )
			{
				this.autoHideTimer.Dispose();
				this.autoHideTimer = null;
			}
			base.Dispose( disposing );
		}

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

		/// <summary>The pane slid out (null when none is).</summary>
		internal DockableControlPane FlyoutPane { get { return this.flyoutPane; } }

		internal bool IsPaneDisplayed( DockableControlPane pane )
		{
			return pane != null && this.flyoutPane == pane && this.Visible;
		}

		/// <summary>Slides a pane out from its tab area over the host.</summary>
		internal void ShowFlyoutPane( DockableControlPane pane, UnpinnedTabArea tabArea, bool slide, DefaultableBoolean honorActiveState )
		{
			if ( pane == null || pane.Container == null || pane.Container.IsDisposed )
				return;
			if ( this.flyoutPane != null && this.flyoutPane != pane )
				this.HideFlyoutPane( false );
			if ( this.flyoutPane != pane && this.owner != null && !this.owner.RaiseBeforeShowFlyout( pane ) )
				return;

			this.flyoutPane = pane;
			Control host = this.Parent;
			DockStyle side = tabArea != null ? tabArea.Dock : DockStyle.Left;
			this.flyoutSide = side;
			this.flyoutTabArea = tabArea;
			if ( host != null )
			{
				Rectangle client = host.ClientRectangle;
				if ( tabArea != null && tabArea.Parent == host )
				{
					switch ( side )
					{
						case DockStyle.Left: client.X = tabArea.Right; client.Width -= tabArea.Right; break;
						case DockStyle.Right: client.Width = tabArea.Left; break;
						case DockStyle.Top: client.Y = tabArea.Bottom; client.Height -= tabArea.Bottom; break;
						case DockStyle.Bottom: client.Height = tabArea.Top; break;
					}
				}
				Size size = pane.Size;
				Rectangle bounds;
				switch ( side )
				{
					case DockStyle.Right:
						bounds = new Rectangle( client.Right - Math.Min( size.Width, client.Width ), client.Top, Math.Min( size.Width, client.Width ), client.Height );
						break;
					case DockStyle.Top:
						bounds = new Rectangle( client.Left, client.Top, client.Width, Math.Min( size.Height, client.Height ) );
						break;
					case DockStyle.Bottom:
						bounds = new Rectangle( client.Left, client.Bottom - Math.Min( size.Height, client.Height ), client.Width, Math.Min( size.Height, client.Height ) );
						break;
					default:
						bounds = new Rectangle( client.Left, client.Top, Math.Min( size.Width, client.Width ), client.Height );
						break;
				}
				this.Bounds = bounds;
			}
			if ( pane.Container.Parent != this && this.owner != null )
				this.owner.ReparentControl( pane.Container, this );
			pane.Container.Dock = DockStyle.Fill;
			pane.Container.Visible = true;
			this.Visible = true;
			this.BringToFront();
			if ( tabArea != null )
				tabArea.VerifyPaneIsSelected( pane );
			if ( this.autoHideTimer == null )
			{
				this.autoHideTimer = new Timer();
				this.autoHideTimer.Tick += this.OnAutoHideTimerTick;
			}
			this.autoHideTimer.Interval = Math.Max( 1, this.owner != null ? this.owner.AutoHideDelay : 500 );
			this.autoHideTimer.Start();
			if ( this.owner != null )
				this.owner.VerifyIsInViewState();
		}

		internal void HideFlyoutPane( bool slide )
		{
			this.HideFlyoutPane( slide, false );
		}

		/// <summary>Slides the pane back in (there is no sliding animation: the pane is hidden at once).</summary>
		internal void HideFlyoutPane( bool slide, bool force )
		{
			DockableControlPane pane = this.flyoutPane;
			this.flyoutPane = null;
			this.flyoutTabArea = null;
			if ( this.autoHideTimer != null )
				this.autoHideTimer.Stop();
			if ( pane != null && pane.Container != null && !pane.Container.IsDisposed && pane.Container.Parent == this )
				pane.Container.Visible = false;
			this.Visible = false;
			if ( pane != null && this.owner != null )
			{
				this.owner.VerifyIsInViewState();
				this.owner.RaiseAfterHideFlyout( pane );
			}
		}

		/// <summary>Keeps the flyout at its pane's size.</summary>
		internal void ResynchronizeFlyoutSize()
		{
			if ( this.flyoutPane == null || !this.Visible )
				return;
			Size size = this.flyoutPane.Size;
			switch ( this.flyoutSide )
			{
				case DockStyle.Right:
					this.SetBounds( this.Right - size.Width, this.Top, size.Width, this.Height );
					break;
				case DockStyle.Top:
					this.Height = size.Height;
					break;
				case DockStyle.Bottom:
					this.SetBounds( this.Left, this.Bottom - size.Height, this.Width, size.Height );
					break;
				default:
					this.Width = size.Width;
					break;
			}
		}

		/// <summary>Forgets the flyout pane (when the panes are set up again).</summary>
		internal void Reset()
		{
			this.flyoutPane = null;
			this.flyoutTabArea = null;
			if ( this.autoHideTimer != null )
				this.autoHideTimer.Stop();
			this.Visible = false;
		}
	}
}
