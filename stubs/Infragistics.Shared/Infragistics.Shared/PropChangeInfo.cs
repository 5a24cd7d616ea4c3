// Stand-in for Infragistics.Shared.PropChangeInfo (vendor base library, not in the tree): only the members this tree calls.
// Describes one property change: the object that changed, the property id, and the change that caused it.
using System;

namespace Infragistics.Shared
{
	public class PropChangeInfo
	{
		private readonly object source;
		private readonly Enum propId;
		private readonly PropChangeInfo trigger;

		public PropChangeInfo( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		public object Source { get { return this.source; } }
		public Enum PropId { get { return this.propId; } }
		public PropChangeInfo Trigger { get { return this.trigger; } }

		/// <summary>
		/// Walks the chain of triggers: with a source, returns the first change raised by that source
		/// (null when none); with null, returns the original change at the end of the chain.
		/// </summary>
		public PropChangeInfo FindTrigger( object source )
		{
			PropChangeInfo info = this;
			if ( source == null )
			{
				while ( info.trigger != null )
					info = info.trigger;
				return info;
			}
			for ( ; info != null; info = info.trigger )
			{
				if ( info.source == source )
					return info;
			}
			return null;
		}
	}

	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );
}
