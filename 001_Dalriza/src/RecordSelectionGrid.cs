/*
 * Passes the PlannerDatabase, named aFieldRecord, and the criteria unchanged to
 * RecordCollectionBase.
 */
using Dalriza.Record;

public class RecordSelectionGrid: RecordCollectionBase
{
    public RecordSelectionGrid(PlannerDatabase aFieldRecord, RecordSelectCriteria cri)
        : base(aFieldRecord, cri)
    {
        
    }
}
