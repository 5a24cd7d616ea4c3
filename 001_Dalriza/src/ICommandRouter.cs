using Dalriza.Record;

public class ICommandRouter : RecordCollectionBase
{

	/// <summary>
	/// Adds no members; database and criteria reach AddressList unaltered.
	/// </summary>
	public ICommandRouter( PlannerDatabase oDatabase, RecordSelectCriteria oRecordSelectCriteria ) : base( oDatabase, oRecordSelectCriteria ) {}

	/// <summary>
	/// The record's parent when it is among the collection's own records, otherwise null.
	/// </summary>
	public RecordBase GetParentRecord( GridRecord oRecord )
	{
		object oParentId = oRecord.ParentId;
		if( oParentId == null )
			return null;
		foreach( GridRecord oCandidate in GetCachedRecords() )
		{
			if( oParentId.Equals( oCandidate.RecordId ) )
				return oCandidate as RecordBase;
		}
		return null;
	}
}
