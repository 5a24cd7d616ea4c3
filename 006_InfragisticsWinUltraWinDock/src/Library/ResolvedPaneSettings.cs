// The settings in effect for a pane: a value left at Default on the pane is taken from the groups
// above it, then from the manager's default settings.
using System;
using System.Runtime.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The default settings of the manager's group panes.</summary>
	[Serializable]
	public class GroupSettings : PaneSettings
	{
		public GroupSettings()
		{
		}

		protected GroupSettings( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}
	}

	/// <summary>Resolves a pane's settings along its groups and the manager's defaults.</summary>
	public class ResolvedPaneSettings
	{
		private readonly DockablePaneBase pane;

		internal ResolvedPaneSettings( DockablePaneBase pane )
		{
			this.pane = pane;
		}

		private DefaultableBoolean Resolve( Func<PaneSettings, DefaultableBoolean> read )
		{
			for ( DockablePaneBase p = this.pane; p != null; p = p.Parent )
			{
				if ( p.HasSettings )
				{
					DefaultableBoolean value = read( p.Settings );
					if ( value != DefaultableBoolean.Default )
						return value;
				}
			}
			UltraDockManager m = this.pane.Manager;
			if ( m != null )
			{
				DefaultableBoolean value = read( this.pane is DockableGroupPane ? m.DefaultGroupSettings : m.DefaultPaneSettings );
				if ( value != DefaultableBoolean.Default )
					return value;
				if ( this.pane is DockableGroupPane )
				{
					value = read( m.DefaultPaneSettings );
					if ( value != DefaultableBoolean.Default )
						return value;
				}
			}
			return DefaultableBoolean.True;
		}

		public DefaultableBoolean AllowClose { get { return this.Resolve( s => s.AllowClose ); } }
		public DefaultableBoolean AllowDockAsTab { get { return this.Resolve( s => s.AllowDockAsTab ); } }
		public DefaultableBoolean AllowDockBottom { get { return this.Resolve( s => s.AllowDockBottom ); } }
		public DefaultableBoolean AllowDockLeft { get { return this.Resolve( s => s.AllowDockLeft ); } }
		public DefaultableBoolean AllowDockRight { get { return this.Resolve( s => s.AllowDockRight ); } }
		public DefaultableBoolean AllowDockTop { get { return this.Resolve( s => s.AllowDockTop ); } }
		public DefaultableBoolean AllowDragging { get { return this.Resolve( s => s.AllowDragging ); } }
		public DefaultableBoolean AllowFloating { get { return this.Resolve( s => s.AllowFloating ); } }
		public DefaultableBoolean AllowMaximize { get { return this.Resolve( s => s.AllowMaximize ); } }
		public DefaultableBoolean AllowMinimize { get { return this.Resolve( s => s.AllowMinimize ); } }
		public DefaultableBoolean AllowPin { get { return this.Resolve( s => s.AllowPin ); } }
		public DefaultableBoolean AllowResize { get { return this.Resolve( s => s.AllowResize ); } }
		public DefaultableBoolean ShowCaption { get { return this.Resolve( s => s.ShowCaption ); } }

		/// <summary>Merges the tab appearances of the pane, its groups and the manager's defaults (nearest first).</summary>
		public void ResolveTabAppearance( ref AppearanceData data, ref AppearancePropFlags requestedProps )
		{
			for ( DockablePaneBase p = this.pane; p != null && requestedProps != 0; p = p.Parent )
			{
				if ( p.HasSettings && p.Settings.HasTabAppearance )
					p.Settings.TabAppearance.MergeData( ref data, ref requestedProps );
			}
			UltraDockManager m = this.pane.Manager;
			if ( m != null && requestedProps != 0 && m.DefaultPaneSettings.HasTabAppearance )
				m.DefaultPaneSettings.TabAppearance.MergeData( ref data, ref requestedProps );
		}
	}
}
