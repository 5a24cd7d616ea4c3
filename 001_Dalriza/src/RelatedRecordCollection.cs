using Dalriza.Record ;

/// <summary>
/// Adds no members of its own; both arguments pass unchanged to RecordSelectViewBase.
/// </summary>
public class RelatedRecordCollection : RecordSelectViewBase
{
	public RelatedRecordCollection (
		AchieveDatabase database ,
		RecordSelectCriteria standardSelectCriteria
	) : base ( database , standardSelectCriteria )
	{
	}
}
