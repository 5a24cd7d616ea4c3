using Dalriza.Record;

public class TableList : RecordCollectionBase
{
    public TableList( RecordDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
