/// <summary>
/// Passes the database and selection criteria unchanged to RecordCollectionBase and adds no members
/// of its own.
/// </summary>
public class CategoryRecordCollection : RecordCollectionBase { 
  public CategoryRecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
  }
}
