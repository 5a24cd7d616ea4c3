/*
 * Record collection adding nothing of its own; the database and criteria go unchanged to the base.
 */
using Dalriza.Record;

public class ActivityRecordCollection : RecordCollectionBase
{

	public ActivityRecordCollection( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria ) {}
}
