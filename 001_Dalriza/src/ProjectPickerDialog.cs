using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Lets the user pick a project from a list: the projects handed in (SetProjects), else all
/// projects of the document's data. The project set beforehand (SetProjectId) starts selected.
/// </summary>
public class ProjectPickerDialog : Form
{
	private ViewContext document;
	private ICollection projects;
	private bool projectsSorted;
	private object projectId;

	private ListBox projectList;
	private Button btnOK;
	private Button btnCancel;

	public ProjectPickerDialog()
	{
		projectList = new ListBox();
		btnOK = new Button();
		btnCancel = new Button();
		projectList.SetBounds(12, 12, 260, 200);
		projectList.DisplayMember = "Name";
		projectList.DoubleClick += delegate { if (projectList.SelectedItem != null) { DialogResult = DialogResult.OK; } };
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Text = "OK";
		btnOK.SetBounds(116, 220, 75, 23);
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Text = "Cancel";
		btnCancel.SetBounds(197, 220, 75, 23);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		ClientSize = new System.Drawing.Size(284, 255);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		Controls.Add(projectList);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
	}

	public void SetProjectId(object value)
	{
		projectId = value;
	}

	public void SetDocument(ViewContext value)
	{
		document = value;
	}

	/// <summary>The projects to pick from; unless already sorted, they are listed by name.</summary>
	public void SetProjects(ICollection value, bool sorted)
	{
		projects = value;
		projectsSorted = sorted;
	}

	public void LoadProjects()
	{
		ArrayList items = new ArrayList();
		ICollection source = projects;
		if (source == null && document != null)
			source = new ProjectCollection2(document.GetDatabase(), null);
		if (source != null)
		{
			foreach (object item in source)
			{
				if (item is Project3)
					items.Add(item);
			}
		}
		if (!projectsSorted)
			items.Sort(new ProjectNameComparer());
		projectList.Items.Clear();
		foreach (Project3 project in items)
		{
			projectList.Items.Add(project);
			if (project.ProjectId.Equals(projectId))
				projectList.SelectedItem = project;
		}
	}

	public bool HasSelection()
	{
		return projectList.SelectedItem != null;
	}

	public Guid GetSelectedProjectId()
	{
		Project3 project = (Project3)projectList.SelectedItem;
		return project != null ? project.ProjectId : Guid.Empty;
	}

	public string GetSelectedProjectName()
	{
		Project3 project = (Project3)projectList.SelectedItem;
		return project != null ? project.Name : string.Empty;
	}

	private class ProjectNameComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return string.Compare(((Project3)x).Name, ((Project3)y).Name, StringComparison.CurrentCulture);
		}
	}
}
