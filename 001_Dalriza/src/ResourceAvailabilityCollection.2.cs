/// <summary>
/// Gets all its selection behaviour from RecordSelectorBase2 and adds only a constructor.
/// </summary>
public class ResourceAvailabilityCollection : RecordSelectorBase2
{

	/// <summary>
	/// Passes the database and criteria unchanged to the base constructor.
	/// </summary>
	public ResourceAvailabilityCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}
}
