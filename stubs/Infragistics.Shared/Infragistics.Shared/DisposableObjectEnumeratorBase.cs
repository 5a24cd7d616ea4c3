// Stand-in for Infragistics.Shared.DisposableObjectEnumeratorBase (vendor base library, not in the tree): only the members this tree calls.
// Walks a DisposableObjectCollectionBase; typed enumerators derive from it.
using System.Collections;

namespace Infragistics.Shared
{
	public abstract class DisposableObjectEnumeratorBase : IEnumerator
	{
		private readonly IEnumerator inner;

		protected DisposableObjectEnumeratorBase( DisposableObjectCollectionBase collection )
		{
			this.inner = ( (IEnumerable)collection ).GetEnumerator();
		}

		object IEnumerator.Current { get { return this.inner.Current; } }

		public bool MoveNext()
		{
			return this.inner.MoveNext();
		}

		public void Reset()
		{
			this.inner.Reset();
		}
	}
}
