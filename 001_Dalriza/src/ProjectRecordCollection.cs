/// <summary>
/// Adds no members and passes the database link and selection criteria unchanged to the
/// StepListView constructor.
/// </summary>
public class ProjectRecordCollection : StepListView {
    public ProjectRecordCollection(PlannerDatabase Link, Dalriza.Record.RecordSelectCriteria SelectCriteria) : base(Link, SelectCriteria) {
    }
}
