using System.Data;

#region /* Class GoalActionTrackingEntryData */

/// <summary>
/// Concrete tracking record for goal actions.
/// </summary>
public class TrackingEntry : TrackingRecord
{
	/// <summary>
	/// Database consructor.
	/// </summary>
	public TrackingEntry
    (
        PlannerDatabase database
       )
        : base((DataSetBase) database)
	{
		this.Init_TrackingEntry();
	}

	/// <summary>
	/// Duplicate constructor.
	/// </summary>
	public TrackingEntry
    (
        TrackingEntry c
       )
        : base((TrackingRecord) c)
	{
		this.Init_TrackingEntry();
	}

	/// <summary>
	/// Image constructor.
	/// </summary>
	public TrackingEntry
    (
        System.Data.DataRow imageRow
       )
        : base(imageRow)
	{
	}

	private void Init_TrackingEntry()
	{
	}

	public class TrackingEntrySupport : TrackingRecord.TrackingRecordSupport
	{
		public TrackingEntrySupport()
		{
		}
	}
}

#endregion
