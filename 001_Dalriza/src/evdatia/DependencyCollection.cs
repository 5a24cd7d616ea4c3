/*
 * A thin RecordCollectionBase subclass whose constructor forwards the database and selection
 * criteria unchanged.
 */
namespace evdatia{
	public class DependencyCollection : RecordCollectionBase
	{
		public DependencyCollection( PlannerDatabase database , Dalriza.Record.RecordSelectCriteria RecordSelectCriteria ) : base( database , RecordSelectCriteria ) {}
		
	}
}
