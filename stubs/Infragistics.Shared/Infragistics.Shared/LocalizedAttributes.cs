// Stand-in for the localized attributes of Infragistics.Shared (vendor base library, not in the tree): only the members this tree calls.
// They carry a resource name; the text is looked up through SR.
using System;
using System.ComponentModel;

namespace Infragistics.Shared
{
	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private readonly string resourceName;

		public LocalizedDescriptionAttribute( string resourceName )
		{
			this.resourceName = resourceName;
		}

		public string ResourceName { get { return this.resourceName; } }

		public override string Description { get { return SR.GetString( this.resourceName ); } }
	}

	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute( string resourceName ) : base( resourceName )
		{
		}

		protected override string GetLocalizedString( string value )
		{
			return SR.GetString( value );
		}
	}

	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public class LocalizedUltraPropertyPageAttribute : Attribute
	{
		private readonly string captionResourceName;
		private readonly Type pageType;

		public LocalizedUltraPropertyPageAttribute( string captionResourceName, Type pageType )
		{
			this.captionResourceName = captionResourceName;
			this.pageType = pageType;
		}

		public string Caption { get { return SR.GetString( this.captionResourceName ); } }
		public Type PageType { get { return this.pageType; } }
	}
}
