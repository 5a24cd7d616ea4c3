using System;

// The texts of a project attachment and its copy from a task attachment (Project3.CopyFromTask;
// WebLink.CopyFrom copies the other way).
public partial class Attachment2
{
	[FieldMapping("Name")]
	public virtual string Name
	{
		get { return this["Name"] as string ?? string.Empty; }
		set { this["Name"] = value; }
	}

	[FieldMapping("Description")]
	public virtual string Description
	{
		get { return this["Description"] as string ?? string.Empty; }
		set { this["Description"] = value; }
	}

	[FieldMapping("URL")]
	public virtual string URL
	{
		get { return this["URL"] as string ?? string.Empty; }
		set { this["URL"] = value; }
	}

	/// <summary>Takes over the name, description, priority and address of the task attachment.</summary>
	public void UpdateFromAttachment(TaskAttachmentRecord attachment)
	{
		BeginEdit();
		Name = attachment.Name;
		Description = attachment.Description;
		Priority = attachment.Priority;
		URL = attachment.URL;
		EndEdit(true);
	}
}
