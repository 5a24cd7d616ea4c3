// Stand-in for Infragistics.Shared.IUltraLicensedComponent (vendor base library, not in the tree): only the members this tree calls.
namespace Infragistics.Shared
{
	public interface IUltraLicensedComponent
	{
		UltraLicense License { get; }
	}
}
