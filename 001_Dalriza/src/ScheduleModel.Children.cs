using System.Collections;

// The children of a chooser entry among the model's entries (TaskEntry, ProjectGridRecord).
public partial class ScheduleModel
{
	/// <summary>The entries of the model whose parent is the entry.</summary>
	public ArrayList GetChildrenInCollection(TaskChooserEntry parent)
	{
		ArrayList children = new ArrayList();
		if (idIndex == null)
			return children;
		foreach (TaskChooserEntry item in idIndex.Values)
		{
			if (item != parent && object.Equals(item.ParentId, parent.RecordId))
				children.Add(item);
		}
		return children;
	}
}
