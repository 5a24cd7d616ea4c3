// Stand-in for Infragistics.Shared.UltraLicenseAttribute (vendor base library, not in the tree): only the members this tree calls.
// Names the licensed component; it grants nothing by itself.
using System;

namespace Infragistics.Shared
{
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = false )]
	public class UltraLicenseAttribute : Attribute
	{
		private readonly string componentName;

		public UltraLicenseAttribute( string componentName )
		{
			this.componentName = componentName;
		}

		public string ComponentName { get { return this.componentName; } }
	}
}
