
/// <summary>
/// Passes a PlannerDatabase and select criteria unchanged to RecordCollectionBase, adding nothing
/// more.
/// </summary>
public class CategoryCollection2 : RecordCollectionBase
{
	public CategoryCollection2( PlannerDatabase to, Dalriza.Record.RecordSelectCriteria cr ) : base( to, cr ) {}
}
