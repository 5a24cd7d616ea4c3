/// <summary>
/// Hands its database and select criteria directly to RecordCollectionBase, with no other members.
/// </summary>
public class RecordSelector : RecordCollectionBase
{
	public RecordSelector( PlannerDatabase to, Dalriza.Record.RecordSelectCriteria cr ) : base( to, cr ) {}
}
