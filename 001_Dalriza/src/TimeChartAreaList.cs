using Dalriza.Record;

public class TimeChartAreaList : RecordCollectionBase
{
    public TimeChartAreaList(RecordDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
