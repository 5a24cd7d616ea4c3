// Stand-in for Infragistics.Win.IUIElementCreationFilter (vendor base library, not in the tree): only the members this tree implements.
namespace Infragistics.Win
{
	/// <summary>Lets code build or change the child elements of a control's elements.</summary>
	public interface IUIElementCreationFilter
	{
		/// <summary>Called before the children are built; true when the filter built them itself.</summary>
		bool BeforeCreateChildElements(UIElement parent);

		/// <summary>Called after the children are built.</summary>
		void AfterCreateChildElements(UIElement parent);
	}
}
