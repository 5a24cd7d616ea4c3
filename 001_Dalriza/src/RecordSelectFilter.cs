/*
 * Wraps the base record collection, passing database and criteria through unchanged.
 */
using Dalriza.Record ;

public class RecordSelectFilter : RecordCollectionBase
{
	public RecordSelectFilter (
		PlannerDatabase database ,
		RecordSelectCriteria standardSelectCriteria
	) : base ( database , standardSelectCriteria )
	{
	}
}
