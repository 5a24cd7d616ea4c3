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

    /// <summary>The record's parent when it is among the collection's own records, otherwise null.</summary>
    public RecordBase GetParentRecord(GridRecord record)
    {
        object parentId = record.ParentId;
        if (parentId == null)
            return null;
        foreach (GridRecord candidate in GetCachedRecords())
        {
            if (parentId.Equals(candidate.RecordId))
                return candidate as RecordBase;
        }
        return null;
    }
}
