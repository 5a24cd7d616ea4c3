using Dalriza.Record;


public class MetricRecordCollection : RecordCollectionBase
{
    /// <summary>
    /// Passes the database and criteria unchanged to the base constructor.
    /// </summary>
    public MetricRecordCollection ( PlannerDatabase database , RecordSelectCriteria criteria ) : base ( database , criteria )
    {


    }

}
