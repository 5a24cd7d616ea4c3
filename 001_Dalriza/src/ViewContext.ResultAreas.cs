/// <summary>
/// What the views ask the model about result areas.
/// </summary>
public partial class ViewContext
{
	/// <summary>
	/// True when the result area falls under a work-related category (the category of its top
	/// result area); false for personal ones and those without a category.
	/// </summary>
	public static bool IsWorkResultArea(ResultArea resultArea)
	{
		while (resultArea.ParentResultArea != null)
			resultArea = resultArea.ParentResultArea;
		Category category = resultArea.Category;
		return category != null && category.WorkRelated;
	}
}
