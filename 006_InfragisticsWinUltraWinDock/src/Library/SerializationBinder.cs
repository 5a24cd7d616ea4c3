// Binds the types named in a saved dock layout to the types of this assembly, whatever assembly
// version wrote the layout.
using System;
using System.Reflection;

namespace Infragistics.Win.UltraWinDock.Serialization
{
	internal class Binder : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType( string assemblyName, string typeName )
		{
			Assembly own = typeof( UltraDockManager ).Assembly;
			string shortName = assemblyName;
			int comma = shortName.IndexOf( ',' );
			if ( comma >= 0 )
				shortName = shortName.Substring( 0, comma );

			// types of the dock assembly itself are taken from this build
			if ( string.Equals( shortName.Trim(), own.GetName().Name, StringComparison.OrdinalIgnoreCase ) )
			{
				Type type = own.GetType( typeName, false );
				if ( type != null )
					return type;
			}

			// null lets the formatter bind the type in its usual way
			return null;
		}
	}
}
