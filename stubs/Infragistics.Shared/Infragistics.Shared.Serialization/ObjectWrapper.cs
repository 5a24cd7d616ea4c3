// Stand-in for Infragistics.Shared.Serialization.ObjectWrapper (vendor base library, not in the tree): only what this tree uses.
// Holds one object inside a saved layout.
using System;

namespace Infragistics.Shared.Serialization
{
	[Serializable]
	public class ObjectWrapper
	{
		private object value;

		public ObjectWrapper( object value )
		{
			this.value = value;
		}

		public object Value
		{
			get { return value; }
		}
	}
}
