/*
 * Wraps the base select query, passing database and criteria through unchanged.
 */
using Dalriza.Record ;

public class RecordSelectQuery : RecordSelectQueryBase
{
	public RecordSelectQuery (
		PlannerDatabase database ,
		RecordSelectCriteria standardSelectCriteria
	) : base ( database , standardSelectCriteria )
	{
	}
}
