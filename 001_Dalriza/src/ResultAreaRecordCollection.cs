/// <summary>
/// Passes the database and selection criteria unchanged to ResultAreaView, so all its behavior
/// comes from that base.
/// </summary>
public class ResultAreaRecordCollection : ResultAreaView {
  public ResultAreaRecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
  }  
}
