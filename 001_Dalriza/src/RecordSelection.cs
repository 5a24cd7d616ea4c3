/*
 * RecordCollectionBase subclass that passes database and criteria to its base unchanged, adding
 * nothing.
 */
using Dalriza.Record;

public class RecordSelection : RecordCollectionBase
{

    public RecordSelection(PlannerDatabase our, RecordSelectCriteria cri) : base(our,cri)
    {
        
    }

}
