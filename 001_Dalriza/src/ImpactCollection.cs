using Dalriza.Record;

public class ImpactCollection : ImpactCollectionBase 
{
	public ImpactCollection(RecordDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{}	
}
