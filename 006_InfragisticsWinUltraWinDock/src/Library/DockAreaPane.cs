// The root group of a dock area: it sits at a side of the host control (in a WindowDockingArea) or
// floats in its own window.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	[Serializable]
	public class DockAreaPane : DockableGroupPane
	{
		/// <summary>The floating location of an area that was never placed.</summary>
		public static readonly Point FloatingLocationDefault = new Point( int.MinValue, int.MinValue );

		private DockedLocation dockedLocation;
		private Point floatingLocation = FloatingLocationDefault;
		private Size unfilledSize = Size.Empty;
		[NonSerialized] private WindowDockingArea container;

		public DockAreaPane() : this( DockedLocation.DockedLeft )
		{
		}

		public DockAreaPane( DockedLocation location )
		{
			this.SetLocation( location );
		}

		public DockAreaPane( DockedLocation location, Guid id ) : base( id )
		{
			this.SetLocation( location );
		}

		private void SetLocation( DockedLocation location )
		{
			if ( !Enum.IsDefined( typeof( DockedLocation ), location ) )
				throw new InvalidEnumArgumentException( "location", (int)location, typeof( DockedLocation ) );
			this.dockedLocation = location;
		}

		/// <summary>The side of the host control the area is docked to, or Floating.</summary>
		public DockedLocation DockedLocation
		{
			get { return this.dockedLocation; }
			set
			{
				if ( this.dockedLocation == value )
					return;
				UltraDockManager m = this.Manager;
				if ( m != null && m.DockAreas.Contains( this ) )
				{
					if ( value == DockedLocation.Floating )
					{
						// The area's panes go to a new floating area; this area is then removed.
						Point location = this.floatingLocation == FloatingLocationDefault ? Cursor.Position : this.floatingLocation;
						m.FloatPane( this, false, new Rectangle( location, this.Size ) );
						return;
					}
					this.SetLocation( value );
					if ( this.container != null && this.container.Parent == m.HostControl )
					{
						this.container.Dock = DockedLocationToDockStyle( value );
						m.VerifyFillPane( false );
					}
					return;
				}
				this.SetLocation( value );
			}
		}

		/// <summary>The control that shows the area.</summary>
		[Browsable( false )]
		public WindowDockingArea Container
		{
			get { return this.container; }
			internal set { this.container = value; }
		}

		public Point FloatingLocation
		{
			get { return this.floatingLocation; }
			set { this.floatingLocation = value; }
		}

		/// <summary>The size the area had before it was made to fill the host.</summary>
		internal Size UnfilledSize
		{
			get { return this.unfilledSize; }
			set { this.unfilledSize = value; }
		}

		internal void ResetUnfilledSize()
		{
			this.unfilledSize = Size.Empty;
		}

		/// <summary>The smallest size a floating area can be resized to.</summary>
		internal Size MinimumSizeResolved
		{
			get { return new Size( SystemInformation.MinimumWindowSize.Width, SystemInformation.CaptionHeight * 2 ); }
		}

		/// <summary>The largest size a floating area can be resized to.</summary>
		internal Size MaximumSizeResolved
		{
			get { return SystemInformation.VirtualScreen.Size; }
		}

		protected override void OnSizeChanged()
		{
			if ( this.container == null || this.container.IsDisposed )
				return;
			DockStyle dock = this.container.Dock;
			if ( dock == DockStyle.Left || dock == DockStyle.Right )
				this.container.Width = this.Size.Width;
			else if ( dock == DockStyle.Top || dock == DockStyle.Bottom )
				this.container.Height = this.Size.Height;
			else if ( dock == DockStyle.None )
				this.container.Size = this.Size;
		}

		/// <summary>Lays the area out again after its panes were set up.</summary>
		internal void ResumeLayout()
		{
			this.VerifyContainerVisibility();
			this.RefreshLayout();
		}

		/// <summary>Shows or hides the area's control (or its floating window) as the area's state asks.</summary>
		internal void VerifyContainerVisibility()
		{
			UltraDockManager m = this.Manager;
			if ( m == null || this.container == null || this.container.IsDisposed )
				return;
			FloatingWindowContainer floater = Utilities.GetParent( this.container ) as FloatingWindowContainer;
			if ( floater != null )
			{
				bool visible = m.IsFloatingWindowVisible( floater );
				this.container.Visible = visible;
				if ( floater.Visible != visible && !floater.IsDisposed )
					m.SetControlVisibility( floater, visible );
			}
			else
			{
				m.SetControlVisibility( this.container, m.IsWindowDockingAreaVisible( this.container ) );
			}
			this.container.DirtyElements();
		}

		/// <summary>The number of control panes that show in the area.</summary>
		internal int GetVisibleControlPaneCount()
		{
			int count = 0;
			this.FindControlPane( true, p =>
			{
				if ( p.IsVisible && !p.IsUnpinned && !p.IsMdiChild )
					count++;
				return false;
			} );
			return count;
		}

		/// <summary>Keeps the selected tab of each tab group on a pane that shows.</summary>
		internal void VerifyTabInfoCollection()
		{
			this.VerifySelectedTabs( this );
		}

		private void VerifySelectedTabs( DockableGroupPane group )
		{
			if ( !group.HasChildPanes() )
				return;
			DockablePaneBase selected = group.SelectedTabPane;
			if ( selected != null && selected != group.Panes[ 0 ] )
				group.SelectedTabPane = selected;
			foreach ( DockablePaneBase child in group.Panes )
			{
				if ( child is DockableGroupPane )
					this.VerifySelectedTabs( (DockableGroupPane)child );
			}
		}

		/// <summary>Called after deserializing: links the panes to their groups again.</summary>
		internal void DeserializationCallback( object sender )
		{
			this.RelinkChildren();
		}

		internal override void InitializeFrom( DockablePaneBase source, PropertyCategories categories )
		{
			base.InitializeFrom( source, categories );
			DockAreaPane area = source as DockAreaPane;
			if ( area != null )
				this.floatingLocation = area.floatingLocation;
		}

		/// <summary>The dock style a location gives the area's control.</summary>
		internal static DockStyle DockedLocationToDockStyle( DockedLocation location )
		{
			switch ( location )
			{
				case DockedLocation.DockedLeft:
					return DockStyle.Left;
				case DockedLocation.DockedRight:
					return DockStyle.Right;
				case DockedLocation.DockedTop:
					return DockStyle.Top;
				case DockedLocation.DockedBottom:
					return DockStyle.Bottom;
				default:
					return DockStyle.Fill;
			}
		}

		internal static DockedLocation DockedSideToDockedLocation( DockedSide side )
		{
			switch ( side )
			{
				case DockedSide.Right:
					return DockedLocation.DockedRight;
				case DockedSide.Top:
					return DockedLocation.DockedTop;
				case DockedSide.Bottom:
					return DockedLocation.DockedBottom;
				default:
					return DockedLocation.DockedLeft;
			}
		}
	}
}
