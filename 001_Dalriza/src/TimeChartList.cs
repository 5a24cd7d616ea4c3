using Dalriza.Record;

public class TimeChartList : RecordCollectionBase
{
    public TimeChartList( PlannerDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }
}
