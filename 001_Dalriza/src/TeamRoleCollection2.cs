using Dalriza.Record;

/// <summary>
/// Collection of team role records.
/// </summary>
public class TeamRoleCollection2 : RecordCollectionBase
{
    /// <summary>Create a record colleciton.</summary>
    public TeamRoleCollection2(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
    {
    }
}
