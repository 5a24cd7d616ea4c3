using Dalriza.Record;

public class TableList : TableListBase
{
    public TableList( RecordDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
