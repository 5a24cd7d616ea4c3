using Dalriza.Record;

/// <summary>
/// Collection of team role records.
/// </summary>
public class TeamRoleCollection2 : RecordCollectionBase
{
    /// <summary>Create a record colleciton.</summary>
    public TeamRoleCollection2(RecordDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
    {
    }
}
