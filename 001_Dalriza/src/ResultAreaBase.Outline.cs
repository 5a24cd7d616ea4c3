using System;

// What the outline and the task lists read of a result area beyond its stored fields.
public partial class ResultAreaBase
{
	/// <summary>
	/// The name of the result area's category (a stored placeholder when it has none).
	/// </summary>
	[FieldMapping("CategoryName")]
	public virtual string CategoryName
	{
		get
		{
			Category category = this.Category;
			if (category != null)
				return category.Name;
			return StringDecoder.DecodeString("f\u001454?d");
		}
	}
}
