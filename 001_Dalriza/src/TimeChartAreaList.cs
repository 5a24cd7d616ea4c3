using Dalriza.Record;

public class TimeChartAreaList : TimeChartAreaListBase
{
    public TimeChartAreaList(RecordDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
