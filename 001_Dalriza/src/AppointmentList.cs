using Dalriza.Record;

public class AppointmentList : RecordListBase2
{
    public AppointmentList(RecordDatabase database, RecordSelectCriteria where)
        : base(database, where)
    {
    }
}
