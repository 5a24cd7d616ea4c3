/*
 * Declares two record collection types that add no members, each handing its database and
 * selection criteria unchanged to RecordCollectionBase.
 */
using Dalriza.Record;

public class FieldCustomizationList : RecordCollectionBase
{
    public FieldCustomizationList(PlannerDatabase database, RecordSelectCriteria criteria) : base(database,
        criteria) {}
}
public class ViewFilterCollection : RecordCollectionBase
{
    public ViewFilterCollection(PlannerDatabase database, RecordSelectCriteria criteria) : base(
        database, criteria) {}
}
