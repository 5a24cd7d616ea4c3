using Dalriza.Record;

public class TimeChartList : TimeChartListBase
{
    public TimeChartList( RecordDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
