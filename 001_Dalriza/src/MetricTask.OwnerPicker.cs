using System;
using System.Windows.Forms;

public partial class MetricTask
{
	/// <summary>Lets the user pick the project that owns a metric; false when cancelled or none picked.</summary>
	public static bool PickDynamicOwner(ViewContext context, out Guid ownerId)
	{
		ownerId = Guid.Empty;
		using (ProjectPickerDialog dialog = new ProjectPickerDialog())
		{
			dialog.SetDocument(context);
			dialog.LoadProjects();
			if (DialogHelper.ShowDialog(dialog, null) != DialogResult.OK || !dialog.HasSelection())
				return false;
			ownerId = dialog.GetSelectedProjectId();
			return true;
		}
	}
}
