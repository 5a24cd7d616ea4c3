/*
 * Area data source built from a database and criteria; SchedulerControl filters it by time chart
 * id.
 */
using Dalriza.Record;

public class TimeChartAreaList : ResourceDataProvider
{
    public TimeChartAreaList(PlannerDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
