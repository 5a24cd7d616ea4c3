using Dalriza.Record;

public class ImpactCollection : RecordCollectionBase 
{
	public ImpactCollection(RecordDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{}	
}
