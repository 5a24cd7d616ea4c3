using System;

// Opening a task attachment (TaskLinksTab, TaskRecord.ViewBackgroundMaterialAttachments).
public partial class TaskAttachmentRecord
{
	/// <summary>Hands the attachment's address (a file or a web page) to the shell; false when it has none or it cannot be opened.</summary>
	public bool Open()
	{
		if (URL.Length == 0)
			return false;
		try
		{
			System.Diagnostics.Process.Start(URL);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}
}
