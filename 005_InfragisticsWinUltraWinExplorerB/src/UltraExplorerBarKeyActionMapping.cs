using System;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// Maps a key to an <see cref="UltraExplorerBarAction"/>, with the <see cref="UltraExplorerBarStates"/> and
	/// <see cref="SpecialKeys"/> that must be absent and present for the mapping to apply.
	/// </summary>
	[Serializable()]
	public class UltraExplorerBarKeyActionMapping : KeyActionMappingBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="UltraExplorerBarKeyActionMapping"/>.
		/// </summary>
		/// <param name="keyCode">The key that triggers the action.</param>
		/// <param name="actionCode">The action performed.</param>
		/// <param name="stateDisallowed">States that must be absent.</param>
		/// <param name="stateRequired">States that must be present.</param>
		/// <param name="specialKeysDisallowed">Modifier keys that must not be held.</param>
		/// <param name="specialKeysRequired">Modifier keys that must be held.</param>
		public UltraExplorerBarKeyActionMapping( Keys keyCode, UltraExplorerBarAction actionCode, UltraExplorerBarStates stateDisallowed, UltraExplorerBarStates stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired )
			: base( keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired )
		{
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// The action performed by this mapping.
		/// </summary>
		public UltraExplorerBarAction ActionCode
		{
			get { return (UltraExplorerBarAction)this.ActionCodeBase; }
		}

		/// <summary>
		/// The states that must be absent for this mapping to apply.
		/// </summary>
		public UltraExplorerBarStates StateDisallowed
		{
			get { return (UltraExplorerBarStates)this.StateDisallowedBase; }
		}

		/// <summary>
		/// The states that must be present for this mapping to apply.
		/// </summary>
		public UltraExplorerBarStates StateRequired
		{
			get { return (UltraExplorerBarStates)this.StateRequiredBase; }
		}

		#endregion // Properties
	}
}
