/// <summary>
/// Adds nothing to RecordTable; db and rsc pass through unchanged.
/// </summary>
public class AppointmentListBase: RecordCollectionBase
{
    public AppointmentListBase(PlannerDatabase db, Dalriza.Record.RecordSelectCriteria rsc) : base(db, rsc)
    {

    }

    /// <summary>The data file the appointments are read from.</summary>
    public new PlannerDatabase Database
    {
        get { return base.Database; }
    }

    /// <summary>The appointments the criteria select (read again when the table changed).</summary>
    protected System.Collections.ArrayList InnerList
    {
        get { return GetCachedRecords(); }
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
