using System.Collections;

/// <summary>The items of a wizard page taken from a list (the goals a daily planning page steps through).</summary>
public class CollectionDataSource : FormDataSource
{
	public CollectionDataSource(IEnumerable items)
	{
		if (items != null)
			foreach (object item in items)
				Items.Add(item);
	}

	public object this[int index]
	{
		get { return Items[index]; }
	}
}
