/*
 * Adds no behaviour of its own; the constructor passes the database and criteria straight to
 * RecordCollectionBase.
 */
namespace evdatia{
	public class AssignmentCollection : RecordCollectionBase
	{
		public AssignmentCollection( PlannerDatabase database , Dalriza.Record.RecordSelectCriteria RecordSelectCriteria ) : base( database , RecordSelectCriteria ) {}
	}
}
