using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Dalriza;

// Quick task entry's own work: Add puts the typed task (or one task a line) into the data file's
// tasks table with the priority, effort, date, project and context given; the project button
// chooses the project.
public partial class OptionsForm2
{
	/// <summary>Add: creates the tasks of the text, tells the open views, then clears the text for the next entry.</summary>
	private void b(object sender, EventArgs e)
	{
		if (this.viewContext == null)
			return;
		string[] names = GetTaskNames();
		if (names.Length == 0)
		{
			this.bodyTextBox.Focus();
			return;
		}

		string effort = this.secondFieldTextBox.Text.Trim();
		if (effort.Length > 0)
		{
			try
			{
				TimeDurationUnits units;
				Duration.Parse(effort, out units, false, true);
			}
			catch (FilterException)
			{
				MessageBox.Show(this, effort, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.secondFieldTextBox.Focus();
				return;
			}
		}

		string priorityText = this.firstFieldTextBox.Text.Trim();
		if (priorityText.Length == 0)
			priorityText = this.viewContext.Options.DefaultPriority;
		int priority = RecordBase.ParsePriority(priorityText);
		object date = this.dateEditor.Value;
		string context = this.lookupComboEditor.Text.Trim();

		foreach (string name in names)
		{
			TaskRecord task = new TaskRecord(this.viewContext.GetDatabase());
			task.BeginEdit();
			task.Name = name;
			task.Priority = priority;
			if (effort.Length > 0)
				task.ExpectedEffortText = effort;
			if (date != null)
				task.TargetEndDate = Convert.ToDateTime(date).Date;
			if (this.firstId != Guid.Empty)
				task.ProjectId = this.firstId;
			if (context.Length > 0)
				task.Place = context;
			task.DateModified = DateTime.Now;
			task.EndEdit(true);
		}
		this.viewContext.UpdateAllViews();

		this.bodyTextBox.Text = string.Empty;
		this.bodyTextBox.Focus();
	}

	/// <summary>The names of the tasks to add: each line one task when the first box is checked, else the whole text as one.</summary>
	private string[] GetTaskNames()
	{
		ArrayList names = new ArrayList();
		if (this.firstCheckBox.Checked)
		{
			foreach (string line in this.bodyTextBox.Lines)
			{
				if (line.Trim().Length > 0)
					names.Add(line.Trim());
			}
		}
		else if (this.bodyTextBox.Text.Trim().Length > 0)
		{
			names.Add(this.bodyTextBox.Text.Trim());
		}
		return (string[]) names.ToArray(typeof(string));
	}

	/// <summary>Offers the contexts of the master context list (Options) in the context box.</summary>
	private void FillContexts()
	{
		if (this.viewContext == null)
			return;
		ArrayList contexts = new ArrayList();
		this.viewContext.GetMasterContextList(contexts);
		foreach (string context in contexts)
			this.lookupComboEditor.Items.Add(context, context);
	}

	/// <summary>Project...: chooses the project the tasks go to.</summary>
	private void d(object sender, EventArgs e)
	{
		if (this.viewContext == null)
			return;
		using (Form chooser = new Form())
		using (ListBox list = new ListBox())
		{
			chooser.Text = this.selectButton.Text.Replace("&", string.Empty);
			chooser.StartPosition = FormStartPosition.CenterParent;
			chooser.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			chooser.ClientSize = new Size(300, 300);
			list.Dock = DockStyle.Fill;
			list.DisplayMember = "Name";
			foreach (object record in this.viewContext.GetDatabase().MasterProjects.Select(null))
			{
				if (record is ProjectRecord)
					list.Items.Add(record);
			}
			list.DoubleClick += delegate { chooser.DialogResult = DialogResult.OK; };
			chooser.Controls.Add(list);
			if (chooser.ShowDialog(this) == DialogResult.OK && list.SelectedItem != null)
			{
				ProjectRecord project = (ProjectRecord) list.SelectedItem;
				this.firstId = project.ProjectId;
				this.selectionTextBox.Text = project.Name;
			}
		}
	}
}

/// <summary>
/// Remembers a window's last normal bounds (its place and size while neither minimised nor
/// maximised), so that the window can open there again.
/// </summary>
public class WindowBoundsTracker
{
	private Form form;
	private bool hasBounds;
	private Point location;
	private Size size;

	public WindowBoundsTracker(Form form)
	{
		this.form = form;
		form.Move += new EventHandler(OnBoundsChanged);
		form.Resize += new EventHandler(OnBoundsChanged);
	}

	private void OnBoundsChanged(object sender, EventArgs e)
	{
		if (form.WindowState != FormWindowState.Normal || !form.Visible)
			return;
		hasBounds = true;
		location = form.Location;
		size = form.Size;
	}

	public bool HasBounds
	{
		get { return hasBounds; }
	}

	public Point Location
	{
		get { return location; }
	}

	public Size Size
	{
		get { return size; }
	}
}
