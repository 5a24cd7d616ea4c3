/// <summary>
/// Adds nothing to RecordCollectionBase; its constructor passes the database and select criteria
/// straight to the base constructor.
/// </summary>
public class ITaskContactCollection : RecordCollectionBase
{
	public ITaskContactCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria selectCriteria)
		: base(database, selectCriteria)
	{
	}
}
