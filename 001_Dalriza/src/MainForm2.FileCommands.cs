using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Command;
using Commands = Dalriza.Achieve.Commands;

/// <summary>
/// The main window's File commands of the data file: new, open, save, save as and the recent
/// files, run through the model's data store. The open record forms and windows close before new
/// and open change the data in the store, and the windows open again on the data now in it.
/// </summary>
public partial class MainForm2
{
	private const string RecentFileToolKey = "RecentFile";
	private const string DataFileFilter = "Data files (*.xml)|*.xml|All files (*.*)|*.*";

	[Execute((long) Commands.FileNew)]
	protected void FileNew(CommandArgs args)
	{
		if (!GetModel().CloseOpenForms() || !SaveChangesFirst())
			return;
		CloseChildLayout();
		GetModel().GetDataStore().New();
		ReopenWindows();
	}

	[Execute((long) Commands.FileOpen)]
	protected void FileOpen(CommandArgs args)
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Filter = DataFileFilter;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				OpenDataFile(dialog.FileName);
		}
	}

	/// <summary>Opens the recent file the command's data names.</summary>
	[Execute((long) Commands.FileRecentFileList, true)]
	protected void FileRecentFileList(CommandArgs args, object data)
	{
		OpenDataFile((string) data);
	}

	[Execute((long) Commands.FileSave)]
	protected void FileSave(CommandArgs args)
	{
		if (GetModel().GetDataStore().FileName == null)
			FileSaveAs(args);
		else
		{
			GetModel().SaveViewData();
			GetModel().GetDataStore().Save();
		}
	}

	[Execute((long) Commands.FileSaveAs)]
	protected void FileSaveAs(CommandArgs args)
	{
		GetModel().SaveViewData();
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Filter = DataFileFilter;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				GetModel().GetDataStore().SaveAs(dialog.FileName);
		}
	}

	private void OpenDataFile(string path)
	{
		if (!GetModel().CloseOpenForms() || !SaveChangesFirst())
			return;
		CloseChildLayout();
		try
		{
			GetModel().GetDataStore().Open(path);
		}
		catch (Exception e)
		{
			// A file no longer there left the recent files; the windows open again on the data kept.
			UpdateRecentFileTools(this, EventArgs.Empty);
			ReopenWindows();
			MessageBox.Show(this, e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		ReopenWindows();
	}

	/// <summary>Asks whether to save unsaved changes; false when the user cancels.</summary>
	private bool SaveChangesFirst()
	{
		GetModel().SaveViewData();
		PlannerDatabase store = GetModel().GetDataStore();
		if (!store.IsModified)
			return true;
		DialogResult answer = MessageBox.Show(this, "Save the changes to the data file?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		if (answer == DialogResult.Yes)
			FileSave(new CommandArgs((long) Commands.FileSave));
		return answer == DialogResult.No || (answer == DialogResult.Yes && !store.IsModified);
	}

	/// <summary>Opens the windows closed before the store's data changed, on the data now in it.</summary>
	private void ReopenWindows()
	{
		CreateChildLayout();
		UpdateToolStates();
	}

	/// <summary>The File menu's tools of the recent files (hidden while unused).</summary>
	private void AddRecentFileTools(PopupMenuTool menu)
	{
		for (int i = 0; i < 4; i++)
		{
			ButtonTool tool = new ButtonTool(RecentFileToolKey + i);
			tool.SharedProps.Visible = false;
			toolbarsManager.Tools.Add(tool);
			menu.Tools.AddTool(tool.Key);
		}
		toolbarsManager.ToolClick += new ToolClickEventHandler(OnRecentFileClick);
		if (model != null)
			model.GetDataStore().FileNameChanged += new EventHandler(UpdateRecentFileTools);
		UpdateRecentFileTools(this, EventArgs.Empty);
	}

	/// <summary>Shows the store's recent files on the recent file tools.</summary>
	private void UpdateRecentFileTools(object sender, EventArgs e)
	{
		if (model == null)
			return;
		string[] files = model.GetDataStore().RecentFiles;
		for (int i = 0; i < 4; i++)
		{
			ToolBase tool = toolbarsManager.Tools[RecentFileToolKey + i];
			tool.SharedProps.Visible = i < files.Length;
			tool.SharedProps.Caption = i < files.Length ? "&" + (i + 1) + " " + files[i] : string.Empty;
		}
	}

	private void OnRecentFileClick(object sender, ToolClickEventArgs e)
	{
		if (!e.Tool.Key.StartsWith(RecentFileToolKey))
			return;
		string[] files = GetModel().GetDataStore().RecentFiles;
		int index = int.Parse(e.Tool.Key.Substring(RecentFileToolKey.Length));
		if (index < files.Length)
			RouteCommand(new CommandArgs((long) Commands.FileRecentFileList), CommandHandleCode.Execute, files[index]);
	}
}
