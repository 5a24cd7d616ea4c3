using Dalriza.Record;

public class TimeChartList : RecordCollectionBase
{
    public TimeChartList( RecordDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
