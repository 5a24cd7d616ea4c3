using System;
using System.Windows.Forms;
using Dalriza.Common.Recurrence;

/// <summary>
/// Edits a recurrence rule: its start, pattern and step, and where the series ends. OK writes the
/// editors into the rule; the remove button closes with OK and marks the recurrence for removal
/// (IsNew), so the caller drops it.
/// </summary>
public class ReminderDialog : Form
{
	private readonly RecurrenceRule rule;
	private bool removeRecurrence;

	private DateTimePicker dtStart;
	private ComboBox cboPattern;
	private NumericUpDown numPeriod;
	private ComboBox cboRange;
	private NumericUpDown numCount;
	private DateTimePicker dtEnd;
	private Button btnOK;
	private Button btnCancel;
	private Button btnRemove;

	public ReminderDialog(RecurrenceRule rule)
	{
		this.rule = rule;
		InitializeComponent();
		dtStart.Value = rule.RangeStart;
		cboPattern.SelectedItem = rule.RecurrencePattern;
		numPeriod.Value = rule.Period;
		cboRange.SelectedItem = rule.RangeType;
		numCount.Value = Math.Max(1, Math.Min(rule.RangePeriod, (int)numCount.Maximum));
		dtEnd.Value = rule.RangeType == RecurrenceRange.AfterDate ? rule.RangeEnd : rule.RangeStart;
	}

	/// <summary>Shows or hides the button that removes the recurrence.</summary>
	public void ShowEditors(bool show)
	{
		btnRemove.Visible = show;
	}

	/// <summary>True when the user chose to remove the recurrence.</summary>
	public bool IsNew()
	{
		return removeRecurrence;
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		rule.RangeStart = dtStart.Value;
		rule.RecurrencePattern = (RecurrencePattern)cboPattern.SelectedItem;
		rule.Period = (int)numPeriod.Value;
		rule.RangeType = (RecurrenceRange)cboRange.SelectedItem;
		rule.RangePeriod = (int)numCount.Value;
		rule.RangeEnd = dtEnd.Value.Date;
	}

	private void btnRemove_Click(object sender, EventArgs e)
	{
		removeRecurrence = true;
	}

	private void InitializeComponent()
	{
		this.dtStart = new DateTimePicker();
		this.cboPattern = new ComboBox();
		this.numPeriod = new NumericUpDown();
		this.cboRange = new ComboBox();
		this.numCount = new NumericUpDown();
		this.dtEnd = new DateTimePicker();
		this.btnOK = new Button();
		this.btnCancel = new Button();
		this.btnRemove = new Button();

		this.dtStart.Format = DateTimePickerFormat.Short;
		this.dtStart.SetBounds(12, 12, 120, 21);
		this.cboPattern.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (object value in Enum.GetValues(typeof(RecurrencePattern))) this.cboPattern.Items.Add(value);
		this.cboPattern.SetBounds(12, 40, 160, 21);
		this.numPeriod.Minimum = 1;
		this.numPeriod.Maximum = 999;
		this.numPeriod.SetBounds(180, 40, 60, 21);
		this.cboRange.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (object value in Enum.GetValues(typeof(RecurrenceRange))) this.cboRange.Items.Add(value);
		this.cboRange.SetBounds(12, 68, 160, 21);
		this.numCount.Minimum = 1;
		this.numCount.Maximum = 999;
		this.numCount.SetBounds(180, 68, 60, 21);
		this.dtEnd.Format = DateTimePickerFormat.Short;
		this.dtEnd.SetBounds(12, 96, 120, 21);
		this.btnOK.DialogResult = DialogResult.OK;
		this.btnOK.Text = "OK";
		this.btnOK.SetBounds(12, 132, 75, 23);
		this.btnOK.Click += new EventHandler(this.btnOK_Click);
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.SetBounds(93, 132, 75, 23);
		this.btnRemove.DialogResult = DialogResult.OK;
		this.btnRemove.Text = "Remove";
		this.btnRemove.SetBounds(174, 132, 75, 23);
		this.btnRemove.Click += new EventHandler(this.btnRemove_Click);

		this.AcceptButton = this.btnOK;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(262, 168);
		this.Controls.AddRange(new Control[] { this.dtStart, this.cboPattern, this.numPeriod, this.cboRange, this.numCount, this.dtEnd, this.btnOK, this.btnCancel, this.btnRemove });
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
	}
}
