/*
 * Adds nothing to its base class; the constructor passes both arguments straight through.
 */
using Dalriza.Record;


public class RecordSelector2 : RecordCollectionBase
{
    #region public functions

    public RecordSelector2(PlannerDatabase pParentForm, RecordSelectCriteria pWhat) : base(pParentForm, pWhat)
    {
    }


    # endregion
}
