/// <summary>
/// Adds no members and passes the database link and selection criteria unchanged to the
/// RewardListView constructor.
/// </summary>
public class DetailRecordCollection : RewardListView {
    public DetailRecordCollection(PlannerDatabase Link, Dalriza.Record.RecordSelectCriteria SelectCriteria) : base(Link, SelectCriteria) {
    }
}
