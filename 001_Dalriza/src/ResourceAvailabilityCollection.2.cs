public class ResourceAvailabilityCollection : RecordSelectorBase2
{

	/// <summary>
	/// Only passes database and criteria on; the base class does all selection.
	/// </summary>
	public ResourceAvailabilityCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria)
	{
	}
}
