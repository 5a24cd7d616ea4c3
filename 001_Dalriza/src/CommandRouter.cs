/*
 * Adds no behaviour; the constructor hands the database and criteria straight to the base.
 */
using Dalriza.Record;

public class CommandRouter : RecordCollectionBase
{

	public CommandRouter( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria ) {}
}
