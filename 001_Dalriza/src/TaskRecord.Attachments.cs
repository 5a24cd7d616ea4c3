using System;

// Opening the task's attachments (TaskOutlineRecord.ViewAttachments).
public partial class TaskRecord
{
	/// <summary>Opens the address of each of the task's attachments; true when at least one was opened.</summary>
	public virtual bool ViewBackgroundMaterialAttachments()
	{
		bool opened = false;
		foreach (TaskAttachmentRecord attachment in Attachments)
		{
			if (attachment != null && attachment.Open())
				opened = true;
		}
		return opened;
	}
}
