/*
 * Impact record collection; RecordCollectionBase loads it from the database and criteria.
 */
using Dalriza.Record;

public class ImpactCollection : RecordCollectionBase 
{
	public ImpactCollection(PlannerDatabase db, RecordSelectCriteria selectSpec) :
		base(db, selectSpec)
	{}	
}
