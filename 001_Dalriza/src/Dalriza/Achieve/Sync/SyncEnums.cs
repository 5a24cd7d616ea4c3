namespace Dalriza.Achieve.Sync
{
	#region SyncItemResultStatus enumeration

	public enum SyncItemResultStatus
	{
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
		[ViewFilter("None")]		None,
        [ViewFilter("Import")]		Import,
        [ViewFilter("Export")]		Export
	}

	#endregion

	#region SyncItemType enumeration

	public enum SyncItemType
	{
		[ViewFilter("None")]			None					= 0,
        [ViewFilter("Email")]			Email					= 1,
        [ViewFilter("Task")]			Task					= 2,
        [ViewFilter("Appointment")]		Appointment				= 4,
        [ViewFilter("Contact")]			Contact					= 5
	}

	#endregion

	#region SyncMailItemType enumeration


	public enum SyncMailItemType
	{
        [ViewFilter("Todo")]	Todo,
        [ViewFilter("WaitingFor")]	WaitingFor,
        [ViewFilter("Postponed")]	Postponed
	}

	#endregion
}
