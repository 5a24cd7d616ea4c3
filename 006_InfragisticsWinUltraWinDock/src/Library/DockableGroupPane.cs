// A pane that holds other panes, split side by side or shown as tabs.
using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	[Serializable]
	public class DockableGroupPane : DockablePaneBase
	{
		private DockablePanesCollection panes;
		private ChildPaneStyle childPaneStyle = ChildPaneStyle.HorizontalSplit;
		[NonSerialized] private DockablePaneBase selectedTabPane;
		[NonSerialized] private int layoutSuspendCount;
		[NonSerialized] private TabManagerBase tabInfo;
		[NonSerialized] private TabManagerBase temporaryUnpinnedTabInfo;

		public DockableGroupPane()
		{
		}

		public DockableGroupPane( Guid id ) : base( id )
		{
		}

		public DockableGroupPane( string key, string text ) : base( key, text )
		{
		}

		/// <summary>The child panes.</summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public DockablePanesCollection Panes
		{
			get
			{
				if ( this.panes == null )
				{
					this.panes = new DockablePanesCollection( this );
					this.panes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.panes;
			}
		}

		/// <summary>Whether the group has any child pane.</summary>
		public bool HasChildPanes()
		{
			return this.panes != null && this.panes.Count > 0;
		}

		/// <summary>How the children are shown: split horizontally or vertically, or as tabs.</summary>
		public ChildPaneStyle ChildPaneStyle
		{
			get { return this.childPaneStyle; }
			set
			{
				if ( this.childPaneStyle == value )
					return;
				if ( !Enum.IsDefined( typeof( ChildPaneStyle ), value ) )
					throw new InvalidEnumArgumentException( "value", (int)value, typeof( ChildPaneStyle ) );
				this.childPaneStyle = value;
				this.RefreshLayout();
			}
		}

		/// <summary>The child shown when the group shows its children as tabs (the first visible one by default).</summary>
		[Browsable( false )]
		public DockablePaneBase SelectedTabPane
		{
			get
			{
				if ( this.selectedTabPane != null && this.panes != null && this.panes.Contains( this.selectedTabPane ) && this.selectedTabPane.IsVisible )
					return this.selectedTabPane;
				return this.FirstVisiblePane;
			}
			set
			{
				if ( value != null && ( this.panes == null || !this.panes.Contains( value ) ) )
					throw new ArgumentException( "The pane is not a child of this group.", "value" );
				if ( this.selectedTabPane == value )
					return;
				this.selectedTabPane = value;
				this.RefreshLayout();
			}
		}

		/// <summary>The tabs of the group when it shows its children as tabs (null otherwise).</summary>
		internal TabManagerBase TabInfo
		{
			get
			{
				if ( this.childPaneStyle != ChildPaneStyle.TabGroup && this.childPaneStyle != ChildPaneStyle.SlidingGroup )
					return null;
				if ( this.tabInfo == null )
					this.tabInfo = new GroupTabManager( this );
				return this.tabInfo;
			}
		}

		/// <summary>The unpinned tab group the group's panes use while the group is being unpinned.</summary>
		internal TabManagerBase TemporaryUnpinnedTabInfo
		{
			get { return this.temporaryUnpinnedTabInfo; }
			set { this.temporaryUnpinnedTabInfo = value; }
		}

		#region Searching the tree

		/// <summary>Whether the pane is a child (or, with recursive, a descendant) of the group.</summary>
		public bool Contains( DockablePaneBase pane, bool recursive )
		{
			if ( pane == null || this.panes == null )
				return false;
			foreach ( DockablePaneBase child in this.panes )
			{
				if ( child == pane )
					return true;
				if ( recursive && child is DockableGroupPane && ( (DockableGroupPane)child ).Contains( pane, true ) )
					return true;
			}
			return false;
		}

		/// <summary>Whether a control pane is among the children (or, with recursive, the descendants).</summary>
		public bool HasChildControlPane( bool recursive )
		{
			return this.FindControlPane( recursive, p => true ) != null;
		}

		internal DockableControlPane FindControlPane( bool recursive, Predicate<DockableControlPane> match )
		{
			if ( this.panes == null )
				return null;
			foreach ( DockablePaneBase child in this.panes )
			{
				DockableControlPane cp = child as DockableControlPane;
				if ( cp != null && match( cp ) )
					return cp;
				if ( recursive && child is DockableGroupPane )
				{
					DockableControlPane found = ( (DockableGroupPane)child ).FindControlPane( true, match );
					if ( found != null )
						return found;
				}
			}
			return null;
		}

		internal bool HasControlPaneWithDockedParent { get { return this.FindControlPane( true, p => p.ParentDocked != null ) != null; } }

		internal bool HasControlPaneWithoutDockedParent { get { return this.FindControlPane( true, p => p.ParentDocked == null ) != null; } }

		internal bool HasControlPaneWithFloatingParent { get { return this.FindControlPane( true, p => p.ParentFloating != null ) != null; } }

		internal bool HasControlPaneWithoutFloatingParent { get { return this.FindControlPane( true, p => p.ParentFloating == null ) != null; } }

		/// <summary>Whether a descendant control pane shows in the group's area (visible, pinned, not an MDI child).</summary>
		internal bool HasVisibleChildControlPane
		{
			get { return this.FirstVisibleControlPane != null; }
		}

		internal DockableControlPane FirstVisibleControlPane
		{
			get { return this.FindControlPane( true, p => p.IsVisible && !p.IsUnpinned && !p.IsMdiChild ); }
		}

		/// <summary>The first child that is visible.</summary>
		internal DockablePaneBase FirstVisiblePane
		{
			get
			{
				if ( this.panes == null )
					return null;
				foreach ( DockablePaneBase child in this.panes )
				{
					if ( child.IsVisible && !child.IsUnpinned )
						return child;
				}
				return null;
			}
		}

		internal DockablePaneBase GetNextVisiblePane( DockablePaneBase pane )
		{
			int index = this.panes == null ? -1 : this.panes.IndexOf( pane );
			for ( int i = index + 1; this.panes != null && i < this.panes.Count; i++ )
			{
				if ( this.panes[ i ].IsVisible && !this.panes[ i ].IsUnpinned )
					return this.panes[ i ];
			}
			return null;
		}

		internal DockablePaneBase GetPreviousVisiblePane( DockablePaneBase pane )
		{
			if ( this.panes == null )
				return null;
			int index = this.panes.IndexOf( pane );
			if ( index < 0 )
				index = this.panes.Count;
			for ( int i = index - 1; i >= 0; i-- )
			{
				if ( this.panes[ i ].IsVisible && !this.panes[ i ].IsUnpinned )
					return this.panes[ i ];
			}
			return null;
		}

		#endregion

		#region Visibility, pinning, activation

		/// <summary>A group shows while it is not closed and one of its control panes shows in it.</summary>
		public override bool IsVisible
		{
			get { return base.IsVisible && this.HasVisibleChildControlPane; }
		}

		/// <summary>A group is unpinned when it has control panes and all of them are unpinned.</summary>
		public override bool IsUnpinned
		{
			get
			{
				return this.HasChildControlPane( true ) && this.FindControlPane( true, p => !p.IsUnpinned ) == null;
			}
		}

		public override void Pin()
		{
			UltraDockManager m = this.Manager;
			if ( m != null )
				m.BeginGroupPin( this );
			try
			{
				foreach ( DockableControlPane pane in this.ControlPanesOf() )
					pane.Pin();
			}
			finally
			{
				if ( m != null )
					m.EndGroupPin( this );
			}
		}

		public override void Unpin()
		{
			UltraDockManager m = this.Manager;
			if ( m != null )
				m.BeginGroupUnpin( this );
			try
			{
				foreach ( DockableControlPane pane in this.ControlPanesOf() )
					pane.Unpin();
			}
			finally
			{
				if ( m != null )
					m.EndGroupUnpin( this );
			}
		}

		private System.Collections.Generic.List<DockableControlPane> ControlPanesOf()
		{
			System.Collections.Generic.List<DockableControlPane> list = new System.Collections.Generic.List<DockableControlPane>();
			this.FindControlPane( true, p => { list.Add( p ); return false; } );
			return list;
		}

		/// <summary>Closes the group; with closeChildren its panes are closed too.</summary>
		public void Close( bool closeChildren )
		{
			UltraDockManager m = this.Manager;
			if ( m != null )
				m.BeginGroupClose( this );
			try
			{
				if ( closeChildren && this.panes != null )
				{
					foreach ( DockablePaneBase child in this.panes )
					{
						if ( child is DockableGroupPane )
							( (DockableGroupPane)child ).Close( true );
						else
							child.Closed = true;
					}
				}
				this.Closed = true;
			}
			finally
			{
				if ( m != null )
					m.EndGroupClose( this );
			}
		}

		/// <summary>Shows the group and all its panes; with pinUnpinnedPanes unpinned panes are pinned again.</summary>
		internal void ShowChildPanes( bool pinUnpinnedPanes )
		{
			this.Closed = false;
			if ( this.panes == null )
				return;
			foreach ( DockablePaneBase child in this.panes )
			{
				if ( child is DockableGroupPane )
					( (DockableGroupPane)child ).ShowChildPanes( pinUnpinnedPanes );
				else
				{
					child.Closed = false;
					if ( pinUnpinnedPanes && child.IsUnpinned )
						child.Pin();
				}
			}
		}

		public override bool IsActive
		{
			get
			{
				UltraDockManager m = this.Manager;
				if ( m == null )
					return false;
				DockableControlPane active = this.FindControlPane( true, p => p.IsActive );
				return active != null;
			}
		}

		public override void Activate()
		{
			DockablePaneBase pane = this.SelectedTabPane ?? this.FindControlPane( true, p => !p.Closed );
			if ( pane != null )
				pane.Activate();
		}

		#endregion

		#region Layout

		public override DockControlBase ContainingControl
		{
			get
			{
				DockAreaPane area = this.DockAreaPane;
				return area != null ? area.Container : null;
			}
		}

		internal void SuspendPaneLayout()
		{
			this.layoutSuspendCount++;
		}

		internal void ResumePaneLayout()
		{
			if ( this.layoutSuspendCount > 0 )
				this.layoutSuspendCount--;
			if ( this.layoutSuspendCount == 0 )
				this.RefreshLayout();
		}

		internal bool IsPaneLayoutSuspended { get { return this.layoutSuspendCount > 0; } }

		/// <summary>Lays the dock area's windows out again.</summary>
		internal void RefreshLayout()
		{
			if ( this.layoutSuspendCount > 0 )
				return;
			DockAreaPane area = this.DockAreaPane;
			if ( area != null && area.Container != null && !area.Container.IsDisposed )
			{
				area.Container.DirtyElements();
				area.Container.PerformLayout();
			}
		}

		#endregion

		#region Tree binding and copying

		internal override void InitControl( UltraDockManager manager )
		{
			base.InitControl( manager );
			if ( this.panes != null )
			{
				foreach ( DockablePaneBase child in this.panes )
				{
					child.SetParent( this );
					child.InitControl( manager );
				}
			}
		}

		internal override void InitializeFrom( DockablePaneBase source, PropertyCategories categories )
		{
			base.InitializeFrom( source, categories );
			DockableGroupPane group = source as DockableGroupPane;
			if ( group != null )
				this.childPaneStyle = group.childPaneStyle;
		}

		/// <summary>An empty group with the same settings.</summary>
		protected override DockablePaneBase ClonePane()
		{
			DockableGroupPane clone = new DockableGroupPane();
			clone.InitializeFrom( this, PropertyCategories.All );
			clone.Key = this.Key;
			clone.Text = this.Text;
			return clone;
		}

		/// <summary>Links the children to the group again after deserializing.</summary>
		internal void RelinkChildren()
		{
			if ( this.panes == null )
				return;
			this.panes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.panes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.panes.RelinkOwner( this );
			foreach ( DockablePaneBase child in this.panes )
			{
				child.SetParent( this );
				if ( child is DockableGroupPane )
					( (DockableGroupPane)child ).RelinkChildren();
			}
		}

		#endregion

		protected override void OnDispose()
		{
			if ( this.panes != null )
				this.panes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			base.OnDispose();
		}
	}
}
