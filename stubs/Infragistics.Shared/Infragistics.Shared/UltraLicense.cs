// Stand-in for Infragistics.Shared.UltraLicense (vendor base library, not in the tree): only the members this tree calls.
// A licence granted by UltraLicenseProvider; it carries the saved key that the licence context held for the type.
using System.ComponentModel;

namespace Infragistics.Shared
{
	public class UltraLicense : License
	{
		private readonly string key;

		public UltraLicense( string key )
		{
			this.key = key;
		}

		public override string LicenseKey { get { return this.key; } }

		public override void Dispose()
		{
		}
	}
}
