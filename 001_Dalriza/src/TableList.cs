/*
 * Record collection built from a database and selection criteria, adding nothing to its base.
 */
using Dalriza.Record;

public class TableList : RecordCollectionBase
{
    public TableList( PlannerDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
