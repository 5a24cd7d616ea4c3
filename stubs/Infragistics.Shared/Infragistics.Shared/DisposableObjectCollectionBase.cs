// Stand-in for Infragistics.Shared.DisposableObjectCollectionBase (vendor base library, not in the tree): only the members this tree calls.
// A collection over an ArrayList.
using System;
using System.Collections;

namespace Infragistics.Shared
{
	[Serializable]
	public abstract class DisposableObjectCollectionBase : ICollection
	{
		private readonly ArrayList list;

		protected DisposableObjectCollectionBase()
			: this( 0 )
		{
		}

		protected DisposableObjectCollectionBase( int initialCapacity )
		{
			this.list = new ArrayList( initialCapacity );
		}

		protected IList List { get { return this.list; } }

		public int Count { get { return this.list.Count; } }

		protected object GetItem( int index )
		{
			return this.list[ index ];
		}

		public void CopyTo( Array array, int index )
		{
			this.list.CopyTo( array, index );
		}

		bool ICollection.IsSynchronized { get { return false; } }

		object ICollection.SyncRoot { get { return this.list.SyncRoot; } }

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
