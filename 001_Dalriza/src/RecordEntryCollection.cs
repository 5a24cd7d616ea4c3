/*
 * Two subclasses of RecordCollectionBase that add no members of their own; each constructor only
 * passes its database and criteria to the base.
 */
using Dalriza.Record;
using System.Windows.Forms;

public class RecordEntryCollection : RecordCollectionBase
{
    public RecordEntryCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) { }
}

public class ViewCustomizationCollection : RecordCollectionBase
{
    public ViewCustomizationCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) { }
}
