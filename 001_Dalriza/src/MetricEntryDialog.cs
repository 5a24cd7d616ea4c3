using System;
using System.Collections;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;

/// <summary>
/// The dialog in which a new tracking entry of a metric is entered: when it was tracked, the kind
/// of entry, the contribution target (proposed from the metric's target settings for the date
/// chosen) and the value.
/// </summary>
public class MetricEntryDialog : Form
{
	private Label questionLabel = new Label();
	private DateTimePicker datePicker = new DateTimePicker();
	private ComboBox typeCombo = new ComboBox();
	private TextBox targetTextBox = new TextBox();
	private TextBox valueTextBox = new TextBox();
	private Button okButton = new Button();
	private Button cancelButton = new Button();
	private Func<DateTime, double> targetForDate;

	public MetricEntryDialog()
	{
		questionLabel.AutoSize = true;
		datePicker.Format = DateTimePickerFormat.Custom;
		datePicker.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
		datePicker.ValueChanged += new EventHandler(OnDateChanged);
		typeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (MetricTrackingEntryType entryType in Enum.GetValues(typeof(MetricTrackingEntryType)))
			typeCombo.Items.Add(entryType);
		okButton.Text = "OK";
		okButton.Click += new EventHandler(OnOkClick);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		FlowLayoutPanel panel = new FlowLayoutPanel();
		panel.Dock = DockStyle.Fill;
		panel.FlowDirection = FlowDirection.TopDown;
		Label targetLabel = new Label();
		targetLabel.AutoSize = true;
		targetLabel.Text = "Target:";
		Label valueLabel = new Label();
		valueLabel.AutoSize = true;
		valueLabel.Text = "Value:";
		panel.Controls.AddRange(new Control[] { questionLabel, datePicker, typeCombo, targetLabel, targetTextBox, valueLabel, valueTextBox, okButton, cancelButton });
		Controls.Add(panel);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
	}

	/// <summary>
	/// Fills the dialog for a new entry of the metric at date: the entry kind follows the metric's
	/// type, the target is the metric's contribution target for the date (again whenever the date
	/// changes).
	/// </summary>
	public void Initialize(PlannerDatabase database, Guid metricId, DateTime date, MetricType type, string question, bool hasObjectiveTarget, double objectiveTarget, MetricContributionTargetType contributionTargetType, double defaultTarget, double mondayTarget, double tuesdayTarget, double wednesdayTarget, double thursdayTarget, double fridayTarget, double saturdayTarget, double sundayTarget, MetricContributionTargetAutoIncreaseType autoIncreaseType, double autoIncreaseAmount, AutoContributionTargetIncreaseFrom autoIncreaseFrom, double autoIncreaseMin, double autoIncreaseMax, ArrayList trackingEntries)
	{
		targetForDate = delegate(DateTime day)
		{
			return MetricTask.GetContributionTarget(day, metricId, type, hasObjectiveTarget, objectiveTarget, false, DateTime.MinValue, DateTime.MaxValue, 0d, contributionTargetType, defaultTarget, mondayTarget, tuesdayTarget, wednesdayTarget, thursdayTarget, fridayTarget, saturdayTarget, sundayTarget, autoIncreaseType, autoIncreaseAmount, autoIncreaseFrom, autoIncreaseMin, autoIncreaseMax, trackingEntries);
		};
		questionLabel.Text = question;
		typeCombo.SelectedItem = (MetricTrackingEntryType)(int)type;
		datePicker.Value = date;
		targetTextBox.Text = MetricTask.ToDisplayString(targetForDate(date));
	}

	public DateTime GetEntryDateTime()
	{
		return datePicker.Value;
	}

	public MetricTrackingEntryType GetEntryType()
	{
		return typeCombo.SelectedItem is MetricTrackingEntryType ? (MetricTrackingEntryType)typeCombo.SelectedItem : MetricTrackingEntryType.Cumulative;
	}

	public double GetTarget()
	{
		return MetricTask.ParseNumber(targetTextBox.Text);
	}

	public double GetValue()
	{
		return MetricTask.ParseNumber(valueTextBox.Text);
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		if (targetForDate != null)
			targetTextBox.Text = MetricTask.ToDisplayString(targetForDate(datePicker.Value));
	}

	// The dialog stays open, with the message metric form 250 shows for a field that is no number,
	// until the value and the target are numbers (the OK button has no DialogResult of its own:
	// under Mono that closes the dialog before this runs).
	private void OnOkClick(object sender, EventArgs e)
	{
		TextBox wrong = !MetricTask.IsNumeric(valueTextBox.Text) ? valueTextBox : !MetricTask.IsNumeric(targetTextBox.Text) ? targetTextBox : null;
		if (wrong != null)
		{
			DialogHelper.ShowMessage(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
			wrong.Focus();
		}
		else
			DialogResult = DialogResult.OK;
	}
}
