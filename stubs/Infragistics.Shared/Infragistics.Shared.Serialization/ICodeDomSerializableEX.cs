// Stand-in for Infragistics.Shared.Serialization.ICodeDomSerializableEX (vendor base library, not in the tree).
// The tree only names it in a base list and calls none of its members, so it declares none.
namespace Infragistics.Shared.Serialization
{
	public interface ICodeDomSerializableEX
	{
	}
}
