/// <summary>
/// Adds nothing to TaskRecordList; its constructor passes the database and select criteria
/// unchanged to the base constructor.
/// </summary>
public class ProjectRecordCollection2 : TaskRecordList
{
	public ProjectRecordCollection2(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
		: base(database, selectCriteria)
	{
	}
}
