using Dalriza.Record;


public class MetricRecordCollection : RecordCollectionBase
{
    /// <summary>
    /// Passes the database and criteria unchanged to the base constructor.
    /// </summary>
    public MetricRecordCollection ( PlannerDatabase database , RecordSelectCriteria criteria ) : base ( database , criteria )
    {


    }

    private const string MetricFilterName = "FilterOnMetricId";
    private System.ComponentModel.ListChangedEventHandler listChanged;

    /// <summary>The tracked entries of the metrics.</summary>
    public override IRecordTable GetTable()
    {
        return Database != null ? Database.TableOf(DataSetBase.RecordType.MetricTrackingTable) : null;
    }

    /// <summary>Holds the tracked entries of the metric only.</summary>
    public void FilterOnMetricId(object metricId)
    {
        RemoveSelectCriteria(MetricFilterName);
        RecordSelectCriteria filter = new RecordSelectCriteria(MetricFilterName, true);
        filter.AddFilter(StringDecoder.DecodeString("\u0017?.(39\u0013>"), RecordFilterOperator.Equal, metricId);
        AddSelectCriteria(filter);
    }

    /// <summary>The handler is told when the entries of the collection changed (its cache is dropped).</summary>
    public void AddListChangedHandler(System.ComponentModel.ListChangedEventHandler handler)
    {
        listChanged += handler;
    }

    protected override void InvalidateCache()
    {
        base.InvalidateCache();
        if (listChanged != null)
            listChanged(this, new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
    }

    /// <summary>The entries as they are now.</summary>
    public System.Collections.ArrayList Snapshot()
    {
        return ToArrayList();
    }

}
