using Dalriza.Record;

/// <summary>
/// Collection of guiding principle records.
/// </summary>
public class GuidingPrincipleCollection : RecordCollectionBase
{
    /// <summary>Create a record colleciton.</summary>
    public GuidingPrincipleCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
    {
    }
}
