using Dalriza.Record;

public class TimeChartAreaList : RecordCollectionBase
{
    public TimeChartAreaList(PlannerDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
