using Dalriza.Record;

/// <summary>
/// Collection helper class for a list of GoalActionTrackings.
/// </summary>
public class TrackingRecordCollection : RecordCollectionBase
{
	/// <summary>
	/// Constructor for DB-based operations.
	/// </summary>
	public TrackingRecordCollection
    (
        PlannerDatabase database,
        RecordSelectCriteria criteria
       )
        : base(database, criteria)
	{
	}
}
