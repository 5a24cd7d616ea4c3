// Stand-in for Infragistics.Win.IItemContainer (vendor base library, not in the tree).
// The tree only names it in a base list and calls none of its members, so it declares none.
namespace Infragistics.Win
{
	public interface IItemContainer
	{
	}
}
