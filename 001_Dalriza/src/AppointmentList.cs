using Dalriza.Record;

public class AppointmentList : RecordCollectionBase
{
    public AppointmentList(RecordDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
