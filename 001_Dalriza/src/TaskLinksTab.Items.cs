using System;
using System.Collections;

// The list of the tab's attachments and the Show button's work (the selected attachments shown
// where they lie).
public partial class TaskLinksTab
{
	private AttachmentCollection attachments;

	/// <summary>Shows each attachment where it lies: a file selected in its folder, any other address opened.</summary>
	private void ShowItems(ArrayList items)
	{
		foreach (TaskAttachmentRecord attachment in items)
		{
			string path = attachment.URL;
			if (path.Length == 0)
				continue;
			if (!System.IO.File.Exists(path))
			{
				attachment.Open();
				continue;
			}
			try
			{
				System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + path + "\"");
			}
			catch (Exception)
			{
			}
		}
	}
}
