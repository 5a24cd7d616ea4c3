// Stand-in for Infragistics.Shared.UltraLicenseProvider (vendor base library, not in the tree): only the members this tree calls.
// Ships no key and grants nothing by itself: a licence is granted only when the licence context in
// force holds a saved key for the type; otherwise the request is refused.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	public class UltraLicenseProvider : LicenseProvider
	{
		public override License GetLicense( LicenseContext context, Type type, object instance, bool allowExceptions )
		{
			string key = context != null ? context.GetSavedLicenseKey( type, null ) : null;

			if ( key != null )
				return new UltraLicense( key );

			if ( allowExceptions )
				throw new LicenseException( type, instance, "No licence key is saved for " + type.FullName + " in the licence context in force." );

			return null;
		}
	}
}
