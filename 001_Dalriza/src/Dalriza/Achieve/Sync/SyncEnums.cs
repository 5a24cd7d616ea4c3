/*
 * Defines the sync enums: an item's result status, the external location (Outlook is its only
 * member), the direction, the item type and the mail item type.
 */
namespace Dalriza.Achieve.Sync
{
	#region SyncItemResultStatus enumeration

	public enum SyncItemResultStatus
	{
		/// <summary>
		/// New is 0, the value an unset result status holds.
		/// </summary>
		New,
		NoChange,
		Changed,
		Completed,
		Deleted
	}

	#endregion
	
	#region SyncExternalLocation enumeration

	public enum SyncExternalLocation
	{
		Outlook
	}

	#endregion

	#region SyncDirection enumeration

	public enum SyncDirection
	{
		[LocalizedDescription("None")]		None,
        [LocalizedDescription("Import")]		Import,
        [LocalizedDescription("Export")]		Export
	}

	#endregion

	#region SyncItemType enumeration

	public enum SyncItemType
	{
		/// <summary>
		/// SyncItemType values are explicit and skip 3, so Appointment is 4 and Contact is 5; the
		/// other enums here number from 0 in declared order.
		/// </summary>
		[LocalizedDescription("None")]			None					= 0,
        [LocalizedDescription("Email")]			Email					= 1,
        [LocalizedDescription("Task")]			Task					= 2,
        [LocalizedDescription("Appointment")]		Appointment				= 4,
        [LocalizedDescription("Contact")]			Contact					= 5
	}

	#endregion

	#region SyncMailItemType enumeration


	public enum SyncMailItemType
	{
        [LocalizedDescription("Todo")]	Todo,
        [LocalizedDescription("WaitingFor")]	WaitingFor,
        [LocalizedDescription("Postponed")]	Postponed
	}

	#endregion
}
