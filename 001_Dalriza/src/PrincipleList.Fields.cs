/// <summary>
/// The soft tracking values and database of the principle record set (PrincipleList.cs).
/// </summary>
public partial class PrincipleList
{
	private object _DefaultResultAreaId = null;
	private object _DefaultParentPrincipleId = null;
	private PlannerDatabase _Database = null;
}
