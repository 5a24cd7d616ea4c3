// Stand-in for Infragistics.Win.KeyActionMappingBase (vendor base library, not in the tree): only the members this tree calls.
// One key action mapping: a key, the action it performs, the control states it needs and forbids, and
// the modifier keys it needs and forbids. Controls derive typed mappings from it.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	[Serializable]
	public abstract class KeyActionMappingBase
	{
		private Keys keyCode;
		private Enum actionCode;
		private long stateDisallowed;
		private long stateRequired;
		private SpecialKeys specialKeysDisallowed;
		private SpecialKeys specialKeysRequired;

		protected KeyActionMappingBase( Keys keyCode, Enum actionCode, long stateDisallowed, long stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
		{
			this.keyCode = keyCode;
			this.actionCode = actionCode;
			this.stateDisallowed = stateDisallowed;
			this.stateRequired = stateRequired;
			this.specialKeysDisallowed = specialKeysDisallowed;
			this.specialKeysRequired = specialKeysRequired;
		}

		public Keys KeyCode { get { return this.keyCode; } }

		protected Enum ActionCodeBase { get { return this.actionCode; } }

		protected long StateDisallowedBase { get { return this.stateDisallowed; } }

		protected long StateRequiredBase { get { return this.stateRequired; } }

		public SpecialKeys SpecialKeysDisallowed { get { return this.specialKeysDisallowed; } }

		public SpecialKeys SpecialKeysRequired { get { return this.specialKeysRequired; } }

		// True when the mapping applies to this key pressed with these modifiers in this control state.
		public bool Matches( Keys keyCode, SpecialKeys specialKeys, long currentState )
		{
			return this.keyCode == keyCode
				&& ( specialKeys & this.specialKeysRequired ) == this.specialKeysRequired
				&& ( specialKeys & this.specialKeysDisallowed ) == 0
				&& ( currentState & this.stateRequired ) == this.stateRequired
				&& ( currentState & this.stateDisallowed ) == 0;
		}
	}
}
