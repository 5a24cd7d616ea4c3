using Dalriza.Record;

/// <summary>
/// GoalDream collection
/// </summary>
public class GoalDreamCollection : RecordCollectionBase 
{
	#region ' Construction
	public GoalDreamCollection(RecordDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{
	}	
	#endregion
}
