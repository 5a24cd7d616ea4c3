using System;
using System.Collections;

/// <summary>
/// The week blocks of a week page (ResourceSettingsForm), one block (TaskRecord) per project; a
/// block's parent is the block of its project's parent project.
/// </summary>
public class ProjectCollection : ArrayList
{
	/// <summary>The block of the project with the id; null when the page shows none.</summary>
	public TaskRecord a(Guid projectId)
	{
		foreach (TaskRecord block in this)
		{
			if (ProjectIdOf(block) == projectId)
				return block;
		}
		return null;
	}

	/// <summary>The block of the project with the id (for a block's parent).</summary>
	public RecordBase FindRecordMatchingId(Guid projectId)
	{
		return a(projectId);
	}

	/// <summary>The blocks whose parent project is the project of the block.</summary>
	public ArrayList GetChildrenInCollection(TaskRecord parent)
	{
		ArrayList children = new ArrayList();
		Guid parentId = ProjectIdOf(parent);
		foreach (TaskRecord block in this)
		{
			if (block != parent && block.GetRecordId() == parentId)
				children.Add(block);
		}
		return children;
	}

	private static Guid ProjectIdOf(TaskRecord block)
	{
		Project3 project = block.GetProjectRecord();
		return project != null ? project.ProjectId : block.GetRecordInformationForm();
	}
}
