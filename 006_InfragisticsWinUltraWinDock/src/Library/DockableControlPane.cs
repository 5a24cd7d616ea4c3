// A pane that shows one control; the manager puts the control into a DockableWindow inside the
// pane's dock area (or behind an unpinned tab, or into an MDI child form).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	[Serializable]
	public class DockableControlPane : DockablePaneBase
	{
		[NonSerialized] private Control control;
		[NonSerialized] private DockableWindow container;
		private string controlName;
		private Rectangle originalControlBounds;
		private bool unpinned;
		private bool isMdiChild;
		private bool showInNavigator = true;
		private string toolTipCaption;
		[NonSerialized] private bool isUnpinning;
		[NonSerialized] private bool lastInView;

		public DockableControlPane()
		{
		}

		public DockableControlPane( Control control ) : this( null, control != null ? control.Name : null, control )
		{
		}

		public DockableControlPane( string key, string text, Control control ) : base( key, text )
		{
			this.Control = control;
		}

		/// <summary>The form the designer writes: the pane's id and the places it goes back to when docked or floated.</summary>
		public DockableControlPane( Guid id, Guid parentDockedId, int parentDockedIndex, Guid parentFloatingId, int parentFloatingIndex ) : base( id )
		{
			this.SetStoredParents( parentDockedId, parentDockedIndex, parentFloatingId, parentFloatingIndex );
		}

		/// <summary>The control shown in the pane.</summary>
		public Control Control
		{
			get { return this.control; }
			set
			{
				if ( this.control == value )
					return;
				Control old = this.control;
				this.control = value;
				if ( value != null && this.originalControlBounds.IsEmpty )
					this.originalControlBounds = value.Bounds;
				UltraDockManager m = this.Manager;
				if ( m != null && this.container != null )
				{
					if ( old != null && old.Parent == this.container )
						m.ReparentControl( old, m.HostControl );
					m.ReparentControl( value, this.container );
				}
			}
		}

		/// <summary>Where the control was before it was docked.</summary>
		public Rectangle OriginalControlBounds
		{
			get { return this.originalControlBounds; }
			set { this.originalControlBounds = value; }
		}

		/// <summary>The window that holds the control.</summary>
		[Browsable( false )]
		public DockableWindow Container
		{
			get { return this.container; }
			internal set { this.container = value; }
		}

		public override DockControlBase ContainingControl { get { return this.container; } }

		public override string Text
		{
			get
			{
				string text = base.Text;
				if ( text.Length == 0 && this.control != null )
					return this.control.Text ?? string.Empty;
				return text;
			}
			set { base.Text = value; }
		}

		public string ToolTipCaption
		{
			get { return this.toolTipCaption ?? string.Empty; }
			set { this.toolTipCaption = value; }
		}

		/// <summary>Whether the pane is listed in the navigator.</summary>
		public bool ShowInNavigator
		{
			get { return this.showInNavigator; }
			set { this.showInNavigator = value; }
		}

		#region Pinning

		public override bool IsUnpinned { get { return this.unpinned; } }

		internal bool IsUnpinning
		{
			get { return this.isUnpinning; }
			set { this.isUnpinning = value; }
		}

		public override void Pin()
		{
			if ( !this.unpinned )
				return;
			UltraDockManager m = this.Manager;
			if ( m != null && this.container != null )
				m.PinPane( this );
			this.unpinned = false;
			this.NotifyChange( PropertyIds.Pinned );
			this.AfterPinnedChange( m );
		}

		public override void Unpin()
		{
			if ( this.unpinned )
				return;
			if ( this.DockedState == DockedState.Floating )
				throw new NotSupportedException( Infragistics.Shared.SR.GetString( "LE_V2_Exception_45" ) );
			UltraDockManager m = this.Manager;
			if ( m != null && this.container != null )
				m.UnpinPane( this );
			this.unpinned = true;
			this.NotifyChange( PropertyIds.Pinned );
			this.AfterPinnedChange( m );
		}

		private void AfterPinnedChange( UltraDockManager m )
		{
			if ( m == null )
				return;
			DockAreaPane area = this.DockAreaPane;
			if ( area != null )
				area.VerifyContainerVisibility();
			m.VerifyIsInViewState();
		}

		/// <summary>Brings the pane's window to the front when it is pinned, so its z-order follows its state.</summary>
		internal void InitializePinnedState( bool force )
		{
			if ( this.container == null || this.container.IsDisposed )
				return;
			if ( !this.unpinned || force )
				this.container.BringToFront();
		}

		#endregion

		#region MDI child

		/// <summary>Whether the pane shows as an MDI child form of the host form.</summary>
		public bool IsMdiChild
		{
			get { return this.isMdiChild; }
			set
			{
				if ( this.isMdiChild == value )
					return;
				this.isMdiChild = value;
				UltraDockManager m = this.Manager;
				if ( m != null && this.container != null && !m.IsInitializing )
					this.isMdiChild = m.ToggleMdiChildState( this, value ) && value;
			}
		}

		#endregion

		#region Activation

		public override bool IsActive
		{
			get { return this.control != null && !this.control.IsDisposed && this.control.ContainsFocus; }
		}

		/// <summary>Shows the pane (sliding it out when unpinned) and gives the focus to its control.</summary>
		public override void Activate()
		{
			UltraDockManager m = this.Manager;
			if ( this.Closed )
				this.Closed = false;
			if ( m != null && this.unpinned )
				m.ShowFlyoutPane( this, false, true );
			for ( DockablePaneBase p = this; p != null && p.Parent != null; p = p.Parent )
			{
				if ( p.PaneStyle == ChildPaneStyle.TabGroup || p.PaneStyle == ChildPaneStyle.SlidingGroup )
					p.IsSelectedTab = true;
			}
			if ( this.control != null && this.control.CanFocus )
				this.control.Focus();
		}

		#endregion

		#region Visibility

		/// <summary>Puts the pane's window into the state that follows from the pane's and the manager's state.</summary>
		internal void DirtyUIElement()
		{
			UltraDockManager m = this.Manager;
			if ( m == null || this.container == null || this.container.IsDisposed )
				return;
			if ( this.unpinned )
			{
				if ( !this.IsVisible && m.FlyoutPane == this )
					m.HideFlyoutPane( false );
			}
			else
			{
				m.SetControlVisibility( this.container, m.Visible && this.IsVisible );
			}
			this.container.DirtyElements();
		}

		/// <summary>Whether the pane is in view: shown in its area, or slid out when unpinned.</summary>
		internal bool IsInView
		{
			get
			{
				UltraDockManager m = this.Manager;
				if ( m == null || !m.Visible || !this.IsVisible || this.container == null )
					return false;
				if ( this.unpinned )
					return m.FlyoutPane == this;
				return true;
			}
		}

		/// <summary>Raises PaneDisplayed or PaneHidden when the pane came into or went out of view.</summary>
		internal void VerifyIsInViewState()
		{
			UltraDockManager m = this.Manager;
			if ( m == null || m.AreIsInViewEventsSuspended )
				return;
			bool inView = this.IsInView;
			if ( inView == this.lastInView )
				return;
			this.lastInView = inView;
			if ( inView )
				m.FireEvent( DockManagerEventIds.PaneDisplayed, new PaneDisplayedEventArgs( this ) );
			else
				m.FireEvent( DockManagerEventIds.PaneHidden, new PaneHiddenEventArgs( this ) );
		}

		#endregion

		/// <summary>Keeps the control's name with a saved layout (the control itself is not saved).</summary>
		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing( System.Runtime.Serialization.StreamingContext context )
		{
			if ( this.control != null )
				this.controlName = this.control.Name;
		}

		/// <summary>Binds the pane to a manager; a pane read back from a saved layout finds its control again by name in the host.</summary>
		internal override void InitControl( UltraDockManager manager )
		{
			base.InitControl( manager );
			if ( this.control == null && !string.IsNullOrEmpty( this.controlName ) && manager != null && manager.HostControl != null )
			{
				foreach ( Control found in manager.HostControl.Controls.Find( this.controlName, true ) )
				{
					if ( !( found is DockControlBase ) )
					{
						this.control = found;
						break;
					}
				}
			}
		}

		protected override DockablePaneBase ClonePane()
		{
			DockableControlPane clone = new DockableControlPane();
			clone.InitializeFrom( this, PropertyCategories.All );
			clone.Text = base.Text;
			clone.Key = this.Key;
			return clone;
		}
	}
}
