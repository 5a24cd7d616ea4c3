using Dalriza.Record;

public class ICommandRouter : RecordCollectionBase
{

	/// <summary>
	/// Adds no members; database and criteria reach AddressList unaltered.
	/// </summary>
	public ICommandRouter( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria ) {}
}
