/// <summary>
/// Adds no members and passes the database link and selection criteria unchanged to the
/// ObstacleListView constructor.
/// </summary>
public class BaselineRecordCollection : ObstacleListView {
    public BaselineRecordCollection(PlannerDatabase Link, Dalriza.Record.RecordSelectCriteria SelectCriteria) : base(Link, SelectCriteria) {
    }
}
