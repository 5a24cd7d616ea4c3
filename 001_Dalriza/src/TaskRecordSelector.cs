/*
 * Passes a database and selection criteria unchanged to the base record collection constructor.
 */
using Dalriza.Record;

public class TaskRecordSelector : RecordCollectionBase
{
    #region constructors

    public TaskRecordSelector(PlannerDatabase metabase, RecordSelectCriteria criteria)
        : base(metabase, criteria) { }

    #endregion
}
