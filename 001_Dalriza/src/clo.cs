/// <summary>
/// Adds nothing to RecordTable; db and rsc pass through unchanged.
/// </summary>
public class AppointmentListBase: RecordTable
{
    public AppointmentListBase(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria rsc) : base(db, rsc)
    {

    }
}
/// <summary>
/// Likewise forwards both arguments unchanged to its base.
/// </summary>
public class DeletionCollectionBase: RecordCollectionBase
{
    public DeletionCollectionBase(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria rsc) : base(db, rsc)
    {

    }
}
