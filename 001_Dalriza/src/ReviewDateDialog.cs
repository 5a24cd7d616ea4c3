using System;
using System.Windows.Forms;

/// <summary>
/// Asks for the day a goal progress review is for (the progress review's change-date button):
/// one day picked on a month calendar, taken with OK.
/// </summary>
public class ReviewDateDialog : Form
{
	private readonly MonthCalendar calendar;

	public ReviewDateDialog()
	{
		calendar = new MonthCalendar();
		Button okButton = new Button();
		Button cancelButton = new Button();
		calendar.MaxSelectionCount = 1;
		calendar.Location = new System.Drawing.Point(12, 12);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		Controls.AddRange(new Control[] { calendar, okButton, cancelButton });
		okButton.SetBounds(calendar.Right - 156, calendar.Bottom + 12, 75, 23);
		cancelButton.SetBounds(calendar.Right - 75, calendar.Bottom + 12, 75, 23);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		ClientSize = new System.Drawing.Size(calendar.Right + 12, okButton.Bottom + 12);
	}

	/// <summary>The day chosen (without a time of day).</summary>
	public DateTime Date
	{
		get { return calendar.SelectionStart.Date; }
		set { calendar.SetDate(value.Date); }
	}
}
