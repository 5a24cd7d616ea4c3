// The base of the dock library's panes: a pane sits in a group (its Parent), the groups form a tree
// whose root is a DockAreaPane, and the dock areas belong to an UltraDockManager.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The base of control panes, group panes and dock areas.</summary>
	[Serializable]
	public abstract class DockablePaneBase : SubObjectBase, ICloneable
	{
		private Guid id;
		private string key;
		private string text;
		private Size size = new Size( 100, 100 );
		private bool closed;
		private PaneSettings settings;
		private bool minimized;
		private bool maximized;

		[NonSerialized] private DockableGroupPane parent;
		[NonSerialized] internal UltraDockManager manager;
		[NonSerialized] private DockableGroupPane parentDocked;
		[NonSerialized] private DockableGroupPane parentFloating;
		private Guid parentDockedId;
		private Guid parentFloatingId;
		private int parentDockedIndex = -1;
		private int parentFloatingIndex = -1;

		[NonSerialized] private bool isBeingRepositioned;
		[NonSerialized] private bool isPromotingToParentGroup;
		[NonSerialized] private bool automaticallyGenerated;
		[NonSerialized] private bool isInitialized;

		protected DockablePaneBase() : this( Guid.NewGuid() )
		{
		}

		protected DockablePaneBase( Guid id )
		{
			this.id = id;
		}

		protected DockablePaneBase( string key, string text ) : this()
		{
			this.key = key;
			this.text = text;
		}

		#region Identity

		/// <summary>The unique id of the pane (kept across save and load).</summary>
		[Browsable( false )]
		public Guid InternalId { get { return this.id; } }

		internal string InternalIdString { get { return this.id.ToString(); } }

		public string Key
		{
			get { return this.key; }
			set { this.key = value; }
		}

		public virtual string Text
		{
			get { return this.text ?? string.Empty; }
			set
			{
				if ( this.text == value )
					return;
				this.text = value;
				this.DirtyPaneElements();
			}
		}

		public override string ToString()
		{
			return this.Text;
		}

		#endregion

		#region Tree

		/// <summary>The group that holds the pane (null for a dock area or a pane not yet added).</summary>
		[Browsable( false )]
		public DockableGroupPane Parent { get { return this.parent; } }

		internal void SetParent( DockableGroupPane newParent )
		{
			this.parent = newParent;
		}

		/// <summary>The dock area at the root of the pane's tree.</summary>
		[Browsable( false )]
		public DockAreaPane DockAreaPane
		{
			get
			{
				DockablePaneBase pane = this;
				while ( pane.parent != null )
					pane = pane.parent;
				return pane as DockAreaPane;
			}
		}

		/// <summary>The manager the pane belongs to.</summary>
		[Browsable( false )]
		public UltraDockManager Manager
		{
			get
			{
				if ( this.manager != null )
					return this.manager;
				DockAreaPane area = this.DockAreaPane;
				return area != null && area != this ? area.manager : null;
			}
		}

		/// <summary>Binds the pane (and its children) to a manager; null releases it.</summary>
		internal virtual void InitControl( UltraDockManager manager )
		{
			this.manager = manager;
			if ( this.settings != null )
			{
				this.settings.InitControl( manager );
				this.settings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		/// <summary>The style of the group the pane is in.</summary>
		[Browsable( false )]
		public ChildPaneStyle PaneStyle
		{
			get { return this.parent != null ? this.parent.ChildPaneStyle : ChildPaneStyle.HorizontalSplit; }
		}

		/// <summary>Whether the pane is the selected tab of a tab or sliding group.</summary>
		[Browsable( false )]
		public bool IsSelectedTab
		{
			get { return this.parent != null && this.parent.SelectedTabPane == this; }
			set
			{
				if ( value && this.parent != null )
					this.parent.SelectedTabPane = this;
			}
		}

		#endregion

		#region Settings

		public PaneSettings Settings
		{
			get
			{
				if ( this.settings == null )
				{
					this.settings = this.CreateSettings();
					this.settings.InitControl( this.Manager );
					this.settings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.settings;
			}
		}

		protected bool ShouldSerializeSettings()
		{
			return this.settings != null && this.settings.ShouldSerialize();
		}

		internal bool HasSettings { get { return this.settings != null; } }

		protected virtual PaneSettings CreateSettings()
		{
			return new PaneSettings();
		}

		/// <summary>The settings in effect: the pane's own, then its groups', then the manager's defaults.</summary>
		[Browsable( false )]
		public ResolvedPaneSettings SettingsResolved { get { return new ResolvedPaneSettings( this ); } }

		public Size Size
		{
			get { return this.size; }
			set
			{
				if ( this.size == value )
					return;
				this.size = value;
				this.NotifyPropChange( PropertyIds.Size );
				this.OnSizeChanged();
			}
		}

		protected virtual void OnSizeChanged()
		{
		}

		#endregion

		#region Closed / visibility

		/// <summary>Whether the pane is closed (hidden by the user or by code).</summary>
		public bool Closed
		{
			get { return this.closed; }
			set
			{
				if ( this.closed == value )
					return;
				this.closed = value;
				this.OnClosedChanged();
			}
		}

		/// <summary>Hides the pane.</summary>
		public void Close()
		{
			this.Closed = true;
		}

		/// <summary>Shows a closed pane again.</summary>
		public void Show()
		{
			this.Closed = false;
		}

		/// <summary>Whether a group above the pane is closed.</summary>
		[Browsable( false )]
		public bool IsAncestorClosed
		{
			get
			{
				for ( DockableGroupPane p = this.parent; p != null; p = p.Parent )
				{
					if ( p.Closed )
						return true;
				}
				return false;
			}
		}

		/// <summary>Whether the pane shows: it is in a dock area, and neither it nor a group above it is closed.</summary>
		[Browsable( false )]
		public virtual bool IsVisible
		{
			get { return !this.closed && !this.IsAncestorClosed && this.DockAreaPane != null; }
		}

		protected virtual void OnClosedChanged()
		{
			UltraDockManager m = this.Manager;
			if ( m == null )
				return;

			m.UpdateControlPaneVisibility( this );
			DockAreaPane area = this.DockAreaPane;
			if ( area != null )
				area.VerifyContainerVisibility();
			if ( this.closed )
				m.OnPaneClosed( this );
			m.VerifyIsInViewState();
		}

		#endregion

		#region Docked state, pinning

		/// <summary>Docked, floating, or none (not in a dock area).</summary>
		[Browsable( false )]
		public DockedState DockedState
		{
			get
			{
				DockAreaPane area = this.DockAreaPane;
				if ( area == null )
					return DockedState.None;
				return area.DockedLocation == DockedLocation.Floating ? DockedState.Floating : DockedState.Docked;
			}
		}

		/// <summary>Whether the pane is pinned (shown in its dock area rather than behind an unpinned tab).</summary>
		public bool Pinned
		{
			get { return !this.IsUnpinned; }
			set
			{
				if ( value )
					this.Pin();
				else
					this.Unpin();
			}
		}

		[Browsable( false )]
		public abstract bool IsUnpinned { get; }

		public abstract void Pin();

		public abstract void Unpin();

		/// <summary>Floats the pane: back to its last floating window when it has one, else in a new one.</summary>
		public void Float()
		{
			UltraDockManager m = this.Manager;
			if ( m == null )
				return;
			// a new floating window opens where the pane shows now (at the mouse when it does not show)
			Control shown = this.ContainingControl;
			Point location = shown != null && shown.IsHandleCreated && shown.Visible ? shown.PointToScreen( Point.Empty ) : Cursor.Position;
			Rectangle bounds = new Rectangle( location, this.Size );
			m.FloatPane( this, true, bounds );
		}

		/// <summary>Docks the pane back to its last docked place (toggleState), or to the left side.</summary>
		public void Dock( bool toggleState )
		{
			UltraDockManager m = this.Manager;
			if ( m == null )
				return;
			m.DockPane( this, toggleState, DockedSide.Left, this.Size );
		}

		/// <summary>The group the pane goes back to when docked again.</summary>
		[Browsable( false )]
		public DockableGroupPane ParentDocked
		{
			get
			{
				if ( this.parentDocked == null )
					this.parentDocked = this.FindStoredGroup( this.parentDockedId );
				return this.parentDocked;
			}
		}

		internal Guid ParentDockedId { get { return this.parentDockedId; } }

		internal int ParentDockedIndex { get { return this.parentDockedIndex; } }

		/// <summary>The group the pane goes back to when floated again.</summary>
		[Browsable( false )]
		public DockableGroupPane ParentFloating
		{
			get
			{
				if ( this.parentFloating == null )
					this.parentFloating = this.FindStoredGroup( this.parentFloatingId );
				return this.parentFloating;
			}
		}

		/// <summary>The group of a stored id (a place written by the designer or a saved layout), once the manager knows it.</summary>
		private DockableGroupPane FindStoredGroup( Guid id )
		{
			UltraDockManager m = this.Manager;
			if ( id == Guid.Empty || m == null )
				return null;
			return m.PaneFromId( id ) as DockableGroupPane;
		}

		internal Guid ParentFloatingId { get { return this.parentFloatingId; } }

		internal int ParentFloatingIndex { get { return this.parentFloatingIndex; } }

		internal void SetParentDocked( DockableGroupPane group )
		{
			this.parentDocked = group;
			this.parentDockedId = group != null ? group.InternalId : Guid.Empty;
			if ( group == null )
				this.parentDockedIndex = -1;
		}

		internal void SetParentFloating( DockableGroupPane group )
		{
			this.parentFloating = group;
			this.parentFloatingId = group != null ? group.InternalId : Guid.Empty;
			if ( group == null )
				this.parentFloatingIndex = -1;
		}

		/// <summary>Stored place ids from a designer (resolved to groups once the dock areas are known).</summary>
		protected void SetStoredParents( Guid parentDockedId, int parentDockedIndex, Guid parentFloatingId, int parentFloatingIndex )
		{
			this.parentDockedId = parentDockedId;
			this.parentDockedIndex = parentDockedIndex;
			this.parentFloatingId = parentFloatingId;
			this.parentFloatingIndex = parentFloatingIndex;
		}

		/// <summary>Records the pane's current group and index as its docked or floating place.</summary>
		internal void StoreCurrentIndexes()
		{
			if ( this.parent == null )
				return;
			int index = this.parent.Panes.IndexOf( this );
			if ( this.DockedState == DockedState.Floating )
			{
				this.SetParentFloating( this.parent );
				this.parentFloatingIndex = index;
			}
			else if ( this.DockedState == DockedState.Docked )
			{
				this.SetParentDocked( this.parent );
				this.parentDockedIndex = index;
			}
		}

		/// <summary>Called by a panes collection once the pane is in a group.</summary>
		internal virtual void OnAddedToGroup( DockableGroupPane group )
		{
			this.parent = group;
			if ( this.isBeingRepositioned || this.isPromotingToParentGroup )
				return;
			this.StoreCurrentIndexes();
			UltraDockManager m = group.Manager;
			if ( m != null && !m.IsInitializing && group.DockAreaPane != null && m.DockAreas.Contains( group.DockAreaPane ) )
				m.FireEvent( DockManagerEventIds.DockChange, new PaneEventArgs( this ) );
		}

		#endregion

		#region State flags

		[Browsable( false )]
		internal bool IsBeingRepositioned
		{
			get { return this.isBeingRepositioned; }
			set { this.isBeingRepositioned = value; }
		}

		internal bool IsPromotingToParentGroup
		{
			get { return this.isPromotingToParentGroup; }
			set { this.isPromotingToParentGroup = value; }
		}

		/// <summary>Whether the manager made the pane (rather than the program).</summary>
		[Browsable( false )]
		public bool AutomaticallyGenerated
		{
			get { return this.automaticallyGenerated; }
			set { this.automaticallyGenerated = value; }
		}

		internal bool IsInitialized { get { return this.isInitialized; } }

		/// <summary>Marks the pane as initialized (after its InitializePane event).</summary>
		internal void Initialized()
		{
			this.isInitialized = true;
		}

		public bool Minimized
		{
			get { return this.minimized; }
			set { this.minimized = value; }
		}

		public bool Maximized
		{
			get { return this.maximized; }
			set { this.maximized = value; }
		}

		/// <summary>Maximized, when the settings allow it.</summary>
		internal bool MaximizedResolved
		{
			get { return this.maximized && this.SettingsResolved.AllowMaximize != DefaultableBoolean.False; }
		}

		/// <summary>Whether the caption runs along the side; the pane windows here always draw their caption across the top.</summary>
		internal bool HasVerticalCaption
		{
			get { return false; }
		}

		#endregion

		#region Containers and elements

		/// <summary>The control that shows the pane: its window, or its dock area's control.</summary>
		[Browsable( false )]
		public abstract DockControlBase ContainingControl { get; }

		/// <summary>The element that draws the pane (null when none is shown).</summary>
		[Browsable( false )]
		public UIElement Element
		{
			get
			{
				UltraDockManager m = this.Manager;
				return m != null ? m.GetPaneUIElement( this, false ) : null;
			}
		}

		/// <summary>Repaints the pane's elements.</summary>
		internal void DirtyPaneElements()
		{
			DockControlBase c = this.ContainingControl;
			if ( c != null && !c.IsDisposed )
				c.DirtyElements();
		}

		/// <summary>Gives the focus to the pane's control.</summary>
		public abstract void Activate();

		[Browsable( false )]
		public abstract bool IsActive { get; }

		#endregion

		#region Copying

		/// <summary>Takes on the settings (and size) of another pane.</summary>
		internal virtual void InitializeFrom( DockablePaneBase source, PropertyCategories categories )
		{
			if ( source == null )
				return;
			this.size = source.size;
			if ( source.settings != null )
				this.Settings.InitializeFrom( source.settings );
		}

		object ICloneable.Clone()
		{
			return this.ClonePane();
		}

		protected abstract DockablePaneBase ClonePane();

		#endregion

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.DirtyPaneElements();
			base.OnSubObjectPropChanged( propChange );
		}

		internal void NotifyChange( PropertyIds id )
		{
			this.NotifyPropChange( id );
		}
	}
}
