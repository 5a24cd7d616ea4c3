/// <summary>
/// Adds no members and passes the database link and selection criteria unchanged to the
/// RecordCollectionBase constructor.
/// </summary>
public class JournalCollection : RecordCollectionBase {
    public JournalCollection(PlannerDatabase Link, Dalriza.Record.RecordSelectCriteria SelectCriteria) : base(Link, SelectCriteria) {
    }
}
