using Dalriza.Record;

public class TaskRecordSelector : RecordSelectorBase10
{
    #region constructors

    public TaskRecordSelector(PlannerDatabase metabase, RecordSelectCriteria criteria)
        : base(metabase, criteria) { }

    #endregion
}
