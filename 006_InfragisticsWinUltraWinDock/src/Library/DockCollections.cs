// The collections of the dock library: the panes of a group, the control panes of a manager and the
// dock areas of a manager, with their typed enumerators. Each collection tells its owner of changes
// of its items through SubObjectPropChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The base of the dock collections: a list of sub-objects whose changes are passed on.</summary>
	[Serializable]
	public abstract class DockCollectionBase : DisposableObjectCollectionBase, IDisposable
	{
		[NonSerialized] private SubObjectPropChangeEventHandler itemChangeHandler;
		[NonSerialized] private bool disposed;

		public bool Disposed { get { return this.disposed; } }

		/// <summary>Lets go of the items (and disposes them).</summary>
		public void Dispose()
		{
			if ( this.disposed )
				return;
			this.disposed = true;
			foreach ( SubObjectBase item in new ArrayList( this.List ) )
			{
				item.SubObjectPropChanged -= this.ItemChangeHandler;
				item.Dispose();
			}
			this.List.Clear();
			this.SubObjectPropChanged = null;
		}

		/// <summary>Raised when an item is added or removed, or a property of an item changes.</summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		private SubObjectPropChangeEventHandler ItemChangeHandler
		{
			get
			{
				if ( this.itemChangeHandler == null )
					this.itemChangeHandler = new SubObjectPropChangeEventHandler( this.OnItemPropChanged );
				return this.itemChangeHandler;
			}
		}

		protected void NotifyPropChange( PropertyIds id, PropChangeInfo trigger )
		{
			SubObjectPropChangeEventHandler handler = this.SubObjectPropChanged;
			if ( handler != null )
				handler( new PropChangeInfo( this, id, trigger ) );
		}

		private void OnItemPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( this.ItemChangeId, propChange );
		}

		/// <summary>The id under which changes of items are passed on.</summary>
		protected abstract PropertyIds ItemChangeId { get; }

		protected void InsertItem( int index, SubObjectBase item )
		{
			this.List.Insert( index, item );
			item.SubObjectPropChanged -= this.ItemChangeHandler;
			item.SubObjectPropChanged += this.ItemChangeHandler;
		}

		protected void RemoveItem( SubObjectBase item )
		{
			item.SubObjectPropChanged -= this.ItemChangeHandler;
			this.List.Remove( item );
		}

		public bool Contains( object item )
		{
			return this.List.Contains( item );
		}

		public int IndexOf( object item )
		{
			return this.List.IndexOf( item );
		}

		/// <summary>Listens to the items again (after deserializing).</summary>
		internal void RelinkItems()
		{
			foreach ( SubObjectBase item in this.List )
			{
				item.SubObjectPropChanged -= this.ItemChangeHandler;
				item.SubObjectPropChanged += this.ItemChangeHandler;
			}
		}
	}

	/// <summary>The panes of a group.</summary>
	[Serializable]
	public class DockablePanesCollection : DockCollectionBase
	{
		[NonSerialized] private DockableGroupPane owner;

		internal DockablePanesCollection( DockableGroupPane owner )
		{
			this.owner = owner;
		}

		protected override PropertyIds ItemChangeId { get { return PropertyIds.ControlPanes; } }

		public DockablePaneBase this[ int index ] { get { return (DockablePaneBase)this.GetItem( index ); } }

		internal DockableGroupPane Owner { get { return this.owner; } }

		internal void RelinkOwner( DockableGroupPane group )
		{
			this.owner = group;
			this.RelinkItems();
		}

		public int Add( DockablePaneBase pane )
		{
			this.Insert( pane, this.Count );
			return this.Count - 1;
		}

		public void AddRange( DockablePaneBase[] panes )
		{
			if ( panes == null )
				throw new ArgumentNullException( "panes" );
			foreach ( DockablePaneBase pane in panes )
				this.Add( pane );
		}

		/// <summary>Puts a pane into the group at an index (a pane in another group leaves that group first).</summary>
		public void Insert( DockablePaneBase pane, int index )
		{
			if ( pane == null )
				throw new ArgumentNullException( "pane" );
			if ( pane is DockAreaPane )
				throw new NotSupportedException( "A dock area cannot be put into a group." );
			if ( pane == this.owner || ( pane is DockableGroupPane && ( (DockableGroupPane)pane ).Contains( this.owner, true ) ) )
				throw new NotSupportedException( "A group cannot be put into itself." );
			if ( this.Contains( pane ) )
				return;
			if ( pane.Parent != null )
				pane.Parent.Panes.Remove( pane );

			index = Math.Max( 0, Math.Min( index, this.Count ) );
			this.InsertItem( index, pane );
			pane.OnAddedToGroup( this.owner );

			UltraDockManager m = this.owner.Manager;
			pane.InitControl( m );
			if ( m != null )
				m.IncrementPanesCollectionVersion();
			this.NotifyPropChange( PropertyIds.ControlPanes, null );

			if ( m != null && this.owner.DockAreaPane != null && m.DockAreas.Contains( this.owner.DockAreaPane ) && !this.owner.IsBeingRepositioned )
				m.PaneAdded( pane );
		}

		public void Remove( DockablePaneBase pane )
		{
			if ( pane == null || !this.Contains( pane ) )
				return;
			UltraDockManager m = this.owner.Manager;
			bool attached = m != null && this.owner.DockAreaPane != null && m.DockAreas.Contains( this.owner.DockAreaPane );

			this.RemoveItem( pane );
			pane.SetParent( null );
			if ( m != null )
				m.IncrementPanesCollectionVersion();
			this.NotifyPropChange( PropertyIds.ControlPaneRemoved, null );

			if ( attached && !this.owner.IsBeingRepositioned )
				m.PaneRemoved( pane );
		}

		public void RemoveAt( int index )
		{
			this.Remove( this[ index ] );
		}

		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.Remove( this[ i ] );
		}

		/// <summary>Walks a snapshot of the panes, so the group may change while it is walked.</summary>
		public IEnumerator GetEnumerator()
		{
			return new ArrayList( this.List ).GetEnumerator();
		}

	}

	/// <summary>The control panes of a manager (every pane that shows a control, wherever it is docked).</summary>
	[Serializable]
	public class DockableControlPanesCollection : DockCollectionBase
	{
		[NonSerialized] private UltraDockManager manager;

		public DockableControlPanesCollection()
		{
		}

		protected override PropertyIds ItemChangeId { get { return PropertyIds.ControlPanes; } }

		public DockableControlPane this[ int index ] { get { return (DockableControlPane)this.GetItem( index ); } }

		/// <summary>The pane that shows a control (null when none does).</summary>
		public DockableControlPane this[ Control control ]
		{
			get
			{
				foreach ( DockableControlPane pane in this.List )
				{
					if ( pane.Control == control )
						return pane;
				}
				return null;
			}
		}

		/// <summary>Whether a pane, or a pane showing the control, is in the collection.</summary>
		public new bool Contains( object item )
		{
			if ( item is Control )
				return this[ (Control)item ] != null;
			return base.Contains( item );
		}

		/// <summary>The number of panes that have a control to save.</summary>
		internal int SerializablePaneCount
		{
			get
			{
				int count = 0;
				foreach ( DockableControlPane pane in this.List )
				{
					if ( pane.Control != null )
						count++;
				}
				return count;
			}
		}

		internal void InitControl( UltraDockManager manager )
		{
			this.manager = manager;
			this.RelinkItems();
			foreach ( DockableControlPane pane in this.List )
			{
				if ( pane.DockAreaPane == null )
					pane.InitControl( manager );
			}
		}

		public int Add( DockableControlPane pane )
		{
			if ( pane == null )
				throw new ArgumentNullException( "pane" );
			if ( !this.Contains( pane ) )
			{
				this.InsertItem( this.Count, pane );
				if ( this.manager != null && pane.DockAreaPane == null )
					pane.InitControl( this.manager );
				this.NotifyPropChange( PropertyIds.ControlPanes, null );
			}
			return this.IndexOf( pane );
		}

		public void Remove( DockableControlPane pane )
		{
			if ( pane == null || !base.Contains( pane ) )
				return;
			this.RemoveItem( pane );
			if ( pane.Parent != null )
				pane.Parent.Panes.Remove( pane );
			this.NotifyPropChange( PropertyIds.ControlPaneRemoved, null );
			if ( this.manager != null )
				this.manager.ControlPaneRemoved( pane );
		}

		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
			{
				DockableControlPane pane = this[ i ];
				this.RemoveItem( pane );
				if ( pane.Parent != null )
					pane.Parent.Panes.Remove( pane );
			}
			this.NotifyPropChange( PropertyIds.ControlPaneClear, null );
		}

		/// <summary>Puts the panes into the order they have in the manager's dock areas.</summary>
		internal void SortSerializedControlPanes()
		{
			if ( this.manager == null )
				return;
			List<DockableControlPane> order = new List<DockableControlPane>();
			foreach ( DockAreaPane area in this.manager.DockAreas )
				area.FindControlPane( true, p => { order.Add( p ); return false; } );
			ArrayList sorted = new ArrayList( this.List );
			sorted.Sort( Comparer<object>.Create( ( a, b ) =>
			{
				int ia = order.IndexOf( (DockableControlPane)a ), ib = order.IndexOf( (DockableControlPane)b );
				if ( ia < 0 ) ia = int.MaxValue;
				if ( ib < 0 ) ib = int.MaxValue;
				return ia.CompareTo( ib );
			} ) );
			this.List.Clear();
			foreach ( object pane in sorted )
				this.List.Add( pane );
		}

		public DockableControlPaneEnumerator GetEnumerator()
		{
			return new DockableControlPaneEnumerator( new ArrayList( this.List ) );
		}
	}

	/// <summary>The dock areas of a manager.</summary>
	[Serializable]
	public class DockAreasCollection : DockCollectionBase
	{
		[NonSerialized] private UltraDockManager manager;

		public DockAreasCollection()
		{
		}

		protected override PropertyIds ItemChangeId { get { return PropertyIds.DockAreas; } }

		public DockAreaPane this[ int index ] { get { return (DockAreaPane)this.GetItem( index ); } }

		/// <summary>Binds the areas to their manager (once it is initialized).</summary>
		internal void InitControl( UltraDockManager manager )
		{
			this.manager = manager;
			this.RelinkItems();
			foreach ( DockAreaPane area in this.List )
				area.InitControl( manager );
		}

		public int Add( DockAreaPane area )
		{
			this.Insert( area, this.Count );
			return this.IndexOf( area );
		}

		public void AddRange( DockAreaPane[] areas )
		{
			if ( areas == null )
				throw new ArgumentNullException( "areas" );
			foreach ( DockAreaPane area in areas )
				this.Add( area );
		}

		public void Insert( DockAreaPane area, int index )
		{
			if ( area == null )
				throw new ArgumentNullException( "area" );
			if ( this.Contains( area ) )
				return;
			index = Math.Max( 0, Math.Min( index, this.Count ) );
			this.InsertItem( index, area );
			this.NotifyPropChange( PropertyIds.DockAreas, null );
			if ( this.manager != null )
			{
				this.manager.IncrementPanesCollectionVersion();
				area.InitControl( this.manager );
				this.manager.PaneAdded( area );
			}
		}

		public void Remove( DockAreaPane area )
		{
			if ( area == null || !this.Contains( area ) )
				return;
			this.RemoveItem( area );
			this.NotifyPropChange( PropertyIds.DockAreas, null );
			if ( this.manager != null )
			{
				this.manager.IncrementPanesCollectionVersion();
				this.manager.PaneRemoved( area );
			}
		}

		public void Clear()
		{
			for ( int i = this.Count - 1; i >= 0; i-- )
				this.Remove( this[ i ] );
		}

		public DockAreaPaneEnumerator GetEnumerator()
		{
			return new DockAreaPaneEnumerator( new ArrayList( this.List ) );
		}
	}

	/// <summary>Walks a snapshot of the control panes of a manager.</summary>
	public class DockableControlPaneEnumerator : IEnumerator
	{
		private readonly IEnumerator inner;

		internal DockableControlPaneEnumerator( ArrayList snapshot )
		{
			this.inner = snapshot.GetEnumerator();
		}

		public DockableControlPane Current { get { return (DockableControlPane)this.inner.Current; } }

		object IEnumerator.Current { get { return this.inner.Current; } }

		public bool MoveNext() { return this.inner.MoveNext(); }

		public void Reset() { this.inner.Reset(); }
	}

	/// <summary>Walks a snapshot of the dock areas of a manager.</summary>
	public class DockAreaPaneEnumerator : IEnumerator
	{
		private readonly IEnumerator inner;

		internal DockAreaPaneEnumerator( ArrayList snapshot )
		{
			this.inner = snapshot.GetEnumerator();
		}

		public DockAreaPane Current { get { return (DockAreaPane)this.inner.Current; } }

		object IEnumerator.Current { get { return this.inner.Current; } }

		public bool MoveNext() { return this.inner.MoveNext(); }

		public void Reset() { this.inner.Reset(); }
	}
}
