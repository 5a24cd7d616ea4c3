// Stand-in for Infragistics.Win.DateTimeEditor (vendor base library, not in the tree): the tree only tests editors against this type.
namespace Infragistics.Win
{
	/// <summary>The embeddable editor of date and time values.</summary>
	public class DateTimeEditor : EditorWithText
	{
	}
}
