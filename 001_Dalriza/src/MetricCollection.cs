/*
 * Copies a stored owner value onto each new metric task before the base adjuster handles the
 * record.
 */
using Dalriza.Record;

public partial class MetricCollection : RecordAdjusterBase {
    public MetricCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) {}

    protected override void AdjustNewRecord(RecordBase record) {
        MetricTask task = (MetricTask)record;
        // The owner is copied only when it is set, and it must then be a Guid.
        if (RecordBase.IsSet(GetOwner())) task.OwnerId = (System.Guid)GetOwner();
        base.AdjustNewRecord(record);
    }

    public object GetOwner()
    {
        return this.owner;
    }

    public void SetOwner(object value)
    {
        this.owner = value;
    }
}
