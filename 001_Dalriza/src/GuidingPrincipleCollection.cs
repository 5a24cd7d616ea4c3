using Dalriza.Record;

/// <summary>
/// Collection of guiding principle records.
/// </summary>
public class GuidingPrincipleCollection : RecordCollectionBase
{
    public override IRecordTable GetTable() { return database == null ? null : database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable); }
    /// <summary>Create a record colleciton.</summary>
    public GuidingPrincipleCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria)
    {
    }

    /// <summary>Holds the guiding principles of the result area only.</summary>
    public void FilterOnResultAreaId(object resultAreaId)
    {
        RecordSelectCriteria filter = new RecordSelectCriteria(true);
        filter.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, resultAreaId);
        criteria = filter;
        InvalidateCache();
    }
}
