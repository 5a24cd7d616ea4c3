using System;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

// The seven tab pages of the dream form (MainForm, form 60), whose designer parts are not in the
// tree: each in its plainest working form, built from what MainForm uses and from the dream
// record's fields and related records (title and definition, purpose, child dreams, impacts,
// goals, team, status and priority).

/// <summary>A page of the dream form that lays its editors out one under the other.</summary>
public class DreamFormPage : MainForm.MainFormPart
{
	private int nextTop = 8;

	/// <summary>Adds a labelled text box under the ones added before.</summary>
	protected TextBox AddTextField(string caption, int height)
	{
		TextBox box = new TextBox();
		box.Multiline = height > 20;
		if (box.Multiline)
		{
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Vertical;
		}
		AddField(caption, box, height);
		return box;
	}

	/// <summary>Adds a labelled editor under the ones added before, as wide as the page.</summary>
	protected void AddField(string caption, Control editor, int height)
	{
		Label label = new Label();
		label.Text = caption;
		label.Location = new Point(8, nextTop);
		label.Size = new Size(200, 16);
		editor.Location = new Point(8, nextTop + 18);
		editor.Size = new Size(Math.Max(ClientSize.Width - 16, 100), height);
		editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(label);
		Controls.Add(editor);
		nextTop += height + 26;
	}

	/// <summary>Adds a grid that fills the rest of the page.</summary>
	protected NoteItemView AddGrid()
	{
		NoteItemView grid = new NoteItemView();
		grid.Location = new Point(8, nextTop);
		grid.Size = new Size(Math.Max(ClientSize.Width - 16, 100), Math.Max(ClientSize.Height - nextTop - 8, 60));
		grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(grid);
		return grid;
	}

	/// <summary>Takes the rows of the main data's table that meet the criteria into the form's copy and saves them with the form.</summary>
	protected void LoadDetailTable(DataSetBase.RecordType table, RecordSelectCriteria criteria)
	{
		GetClonedDatabase().TableOf(table).CopyFrom(GetDocument().GetDatabase().TableOf(table), criteria);
		RegisterRecordTable(GetClonedDatabase().TableOf(table));
	}
}

/// <summary>Page 1: the dream's title and definition.</summary>
public class DreamGoalForm : DreamFormPage
{
	private TextBox titleBox;
	private TextBox definitionBox;

	public DreamGoalForm()
	{
		Size = new Size(528, 300);
		titleBox = AddTextField("Title", 20);
		definitionBox = AddTextField("Definition", 120);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		titleBox.Text = GetRecord.Title;
		definitionBox.Text = GetRecord.Definition;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecord.Title = titleBox.Text;
		GetRecord.Definition = definitionBox.Text;
	}
}

/// <summary>Page 2: why the dream matters (its purpose).</summary>
public class ExperienceDetailsControl : DreamFormPage
{
	private TextBox purposeBox;

	public ExperienceDetailsControl()
	{
		Size = new Size(528, 300);
		purposeBox = AddTextField("Purpose", 200);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		purposeBox.Text = GetRecord.Purpose;
	}

	protected override void SaveData()
	{
		base.SaveData();
		GetRecord.Purpose = purposeBox.Text;
	}
}

/// <summary>A page of the dream form that shows records related to the dream in a grid.</summary>
public class DreamGridPage : DreamFormPage
{
	protected NoteItemView grid;

	public DreamGridPage()
	{
		Size = new Size(528, 300);
		grid = AddGrid();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		RegisterRecordGrid(grid);
	}

	protected override void SaveData()
	{
		base.SaveData();
		grid.UpdateData();
	}
}

/// <summary>Page 3: the dream's child dreams.</summary>
public class ThirdTabForm : DreamGridPage
{
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		if (initialLoad)
		{
			LoadDetailTable(DataSetBase.RecordType.DreamsTable, GetRecord.ChildDreams.GetSelectCriteria());
			grid.SetRecordCollection(GetRecord.ChildDreams);
		}
	}
}

/// <summary>Page 4: the dream's impacts.</summary>
public class FourthTabForm : DreamGridPage
{
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		if (initialLoad)
		{
			LoadDetailTable(DataSetBase.RecordType.DreamImpactsTable, GetDetailRecordCriteria());
			grid.SetRecordCollection(GetRecord.DreamImpacts);
		}
	}
}

/// <summary>Page 5: the goals that serve the dream.</summary>
public class DreamStrategyForm : DreamGridPage
{
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		if (initialLoad)
		{
			LoadDetailTable(DataSetBase.RecordType.GoalsTable, GetDetailRecordCriteria());
			grid.SetRecordCollection(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalsTable).Select(GetDetailRecordCriteria()));
		}
	}
}

/// <summary>Page 6: the dream's team.</summary>
public class RecordGridControl : DreamGridPage
{
	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		if (initialLoad)
		{
			LoadDetailTable(DataSetBase.RecordType.DreamTeamTable, GetDetailRecordCriteria());
			grid.SetRecordCollection(GetRecord.DreamTeam);
		}
	}
}

/// <summary>Page 7: the dream's status and priority.</summary>
public class DreamMetricsForm : DreamFormPage
{
	private ComboBox statusBox = new ComboBox();
	private NumericUpDown priorityBox = new NumericUpDown();

	public DreamMetricsForm()
	{
		Size = new Size(528, 300);
		statusBox.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (DreamGoalStatus status in Enum.GetValues(typeof(DreamGoalStatus)))
			statusBox.Items.Add(status);
		AddField("Status", statusBox, 21);
		priorityBox.Minimum = 0;
		priorityBox.Maximum = RecordBase.UnprioritizedValue;
		AddField("Priority", priorityBox, 21);
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		statusBox.SelectedItem = GetRecord.Status;
		priorityBox.Value = Math.Max(priorityBox.Minimum, Math.Min(priorityBox.Maximum, GetRecord.Priority));
	}

	protected override void SaveData()
	{
		base.SaveData();
		if (statusBox.SelectedItem != null)
			GetRecord.Status = (DreamGoalStatus)statusBox.SelectedItem;
		GetRecord.Priority = (int)priorityBox.Value;
	}
}
