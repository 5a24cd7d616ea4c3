/*
 * Subclasses the base record collection, adding nothing beyond forwarding database and criteria.
 */
using Dalriza.Record ;

public class RelatedRecordCollection : RecordCollectionBase
{
	public RelatedRecordCollection (
		PlannerDatabase database ,
		RecordSelectCriteria standardSelectCriteria
	) : base ( database , standardSelectCriteria )
	{
	}
}
