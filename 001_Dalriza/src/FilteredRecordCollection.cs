/*
 * Passes a database and selection criteria unchanged to the base record collection constructor,
 * adding no behavior.
 */
using Dalriza.Record;

public class FilteredRecordCollection : RecordCollectionBase
{

    public FilteredRecordCollection( PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria ) : base( database, criteria )
    {
    }
}
