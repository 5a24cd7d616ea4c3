/*
 * Record collection built from a database and selection criteria, adding nothing to its base.
 */
using Dalriza.Record;

public class AppointmentList : RecordCollectionBase
{
    public AppointmentList(PlannerDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
