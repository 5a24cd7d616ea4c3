/// <summary>
/// Same pattern: the constructor passes the database and selection criteria unchanged to
/// RecordCollectionBase.
/// </summary>
public class UserCollection : RecordCollectionBase {
    public UserCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
