using Dalriza.Record;

public class TimeChartList : RecordCollectionBase
{
    public TimeChartList( PlannerDatabase database, RecordSelectCriteria where )
        : base( database, where )
    {
    }

    /// <summary>The time charts are the records of the time charts table.</summary>
    public override IRecordTable GetTable()
    {
        return database == null ? null : database.TableOf( DataSetBase.RecordType.TimeChartsTable );
    }
}
