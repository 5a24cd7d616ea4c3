// Stand-in for Infragistics.Win.KeyActionMappingsBase (vendor base library, not in the tree): only the members this tree calls.
// The key action mappings of a control, loaded with the control's defaults on first use, and the
// table of control states each action needs and forbids (ActionStateMapping).
using System;
using Infragistics.Shared;

namespace Infragistics.Win
{
	[Serializable]
	public abstract class KeyActionMappingsBase : DisposableObjectCollectionBase
	{
		private bool mappingsLoaded;

		[NonSerialized]
		private ActionStateMappingsCollection actionStateMappings;

		protected KeyActionMappingsBase( int initialCapacity )
			: base( initialCapacity )
		{
		}

		public abstract void LoadDefaultMappings();

		protected abstract ActionStateMappingsCollection CreateActionStateMappingsCollection();

		// The states each action needs and forbids, created by the derived collection on first use.
		public ActionStateMappingsCollection ActionStateMappings
		{
			get
			{
				if ( this.actionStateMappings == null )
					this.actionStateMappings = this.CreateActionStateMappingsCollection();

				return this.actionStateMappings;
			}
		}

		protected void VerifyMappingsAreLoaded()
		{
			if ( this.mappingsLoaded )
				return;

			// Set first: LoadDefaultMappings adds through Add, which verifies again.
			this.mappingsLoaded = true;
			this.LoadDefaultMappings();
		}

		public int Add( KeyActionMappingBase mapping )
		{
			if ( mapping == null )
				throw new ArgumentNullException( "mapping" );

			this.VerifyMappingsAreLoaded();
			return this.List.Add( mapping );
		}

		#region ActionStateMapping

		// The control states an action needs (StateRequired) and forbids (StateDisallowed).
		[Serializable]
		public class ActionStateMapping
		{
			private readonly Enum actionCode;
			private readonly long stateDisallowed;
			private readonly long stateRequired;

			public ActionStateMapping( Enum actionCode, long stateDisallowed, long stateRequired )
			{
				this.actionCode = actionCode;
				this.stateDisallowed = stateDisallowed;
				this.stateRequired = stateRequired;
			}

			public Enum ActionCode { get { return this.actionCode; } }

			public long StateDisallowed { get { return this.stateDisallowed; } }

			public long StateRequired { get { return this.stateRequired; } }
		}

		#endregion // ActionStateMapping

		#region ActionStateMappingsCollection

		[Serializable]
		public class ActionStateMappingsCollection
		{
			private readonly ActionStateMapping[] mappings;

			public ActionStateMappingsCollection( ActionStateMapping[] mappings )
			{
				this.mappings = mappings != null ? mappings : new ActionStateMapping[ 0 ];
			}

			// True when the table has a row for the action whose needed states are all set and whose
			// forbidden states are all clear in currentState. An action without a row is not allowed.
			public bool IsActionAllowed( Enum actionCode, long currentState )
			{
				foreach ( ActionStateMapping mapping in this.mappings )
				{
					if ( !mapping.ActionCode.Equals( actionCode ) )
						continue;

					if ( ( currentState & mapping.StateRequired ) == mapping.StateRequired
						&& ( currentState & mapping.StateDisallowed ) == 0 )
						return true;
				}

				return false;
			}
		}

		#endregion // ActionStateMappingsCollection
	}
}
