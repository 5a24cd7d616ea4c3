using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The details tab of the resource information form (150): the resource's name, its units and
/// effectiveness (percent), its work time per weekday (hours) and its description.
/// </summary>
public class InformationFormTab : ResourceInformationForm.FormAccessor
{
	private static readonly DayOfWeek[] Days = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };

	private TextBox nameTextBox = new TextBox();
	private NumericUpDown maxUnitsEditor = new NumericUpDown();
	private NumericUpDown effectivenessEditor = new NumericUpDown();
	private NumericUpDown[] workHoursEditors = new NumericUpDown[7];
	private TextBox descriptionTextBox = new TextBox();

	public InformationFormTab()
	{
		int top = 8;
		AddRow("Name", nameTextBox, ref top);
		maxUnitsEditor.Maximum = 100;
		AddRow("Max. units %", maxUnitsEditor, ref top);
		effectivenessEditor.Maximum = 100;
		AddRow("Effectiveness %", effectivenessEditor, ref top);
		for (int i = 0; i < Days.Length; i++)
		{
			NumericUpDown hours = new NumericUpDown();
			hours.DecimalPlaces = 2;
			hours.Increment = 0.25m;
			hours.Maximum = 24;
			workHoursEditors[i] = hours;
			AddRow(Days[i].ToString(), hours, ref top);
		}
		descriptionTextBox.Multiline = true;
		descriptionTextBox.Height = 60;
		AddRow("Description", descriptionTextBox, ref top);
	}

	private void AddRow(string caption, Control editor, ref int top)
	{
		Label label = new Label();
		label.Text = caption;
		label.SetBounds(8, top + 3, 100, 20);
		editor.SetBounds(112, top, 200, editor.Height);
		editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(label);
		Controls.Add(editor);
		top += editor.Height + 6;
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);
		Resource2 resource = GetRecordInformationForm();
		if (resource == null)
			return;
		nameTextBox.Text = resource.ResourceName;
		maxUnitsEditor.Value = Math.Min(maxUnitsEditor.Maximum, Math.Max(0, resource.MaxUnits / 100m));
		effectivenessEditor.Value = Math.Min(effectivenessEditor.Maximum, Math.Max(0, resource.Effectiveness / 100m));
		for (int i = 0; i < Days.Length; i++)
			workHoursEditors[i].Value = Math.Min(24m, resource.GetWorkHoursForDay(Days[i]).UnitTotal / 60m);
		descriptionTextBox.Text = resource.Description;
	}

	/// <summary>A resource needs a name.</summary>
	protected override bool ValidateData()
	{
		if (!base.ValidateData())
			return false;
		if (nameTextBox.Text.Trim().Length == 0)
		{
			nameTextBox.Focus();
			return false;
		}
		return true;
	}

	protected override void SaveData()
	{
		base.SaveData();
		Resource2 resource = GetRecordInformationForm();
		if (resource == null)
			return;
		// The copy the form edits was made before other forms saved theirs (a name taken or freed): the name is checked in the main data only.
		((Resource2)GetMainDatabase().TableOf(DataSetBase.RecordType.WorkResourcesTable).GetBaseRecordWithId(resource.ResourceId)).CheckUniqueResourceName(nameTextBox.Text.Trim());
		resource["ResourceName"] = nameTextBox.Text.Trim();
		resource.MaxUnitsText = maxUnitsEditor.Value.ToString();
		resource.EffectivenessText = effectivenessEditor.Value.ToString();
		resource.WorkHoursMonday = Minutes(0);
		resource.WorkHoursTuesday = Minutes(1);
		resource.WorkHoursWednesday = Minutes(2);
		resource.WorkHoursThursday = Minutes(3);
		resource.WorkHoursFriday = Minutes(4);
		resource.WorkHoursSaturday = Minutes(5);
		resource.WorkHoursSunday = Minutes(6);
		resource.Description = descriptionTextBox.Text;
	}

	private int Minutes(int day)
	{
		return (int)Math.Round(workHoursEditors[day].Value * 60m);
	}
}
