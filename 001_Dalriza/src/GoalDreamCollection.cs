/*
 * Typed collection of GoalDream records, loaded by RecordCollectionBase from a database and select
 * criteria.
 */
using Dalriza.Record;

/// <summary>
/// GoalDream collection
/// </summary>
public class GoalDreamCollection : RecordCollectionBase 
{
	#region ' Construction
	public GoalDreamCollection(PlannerDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{
	}	
	#endregion
}
