using Dalriza.Record;

/// <summary>
/// GoalDream collection
/// </summary>
public class GoalDreamCollection : DreamCollectionBase 
{
	#region ' Construction
	public GoalDreamCollection(RecordDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{
	}	
	#endregion
}
