using System;
using System.Windows.Forms;

/// <summary>
/// Asks for the period a goal progress report covers: a start and an end day, the end never
/// before the start.
/// </summary>
public class DateRangeReportForm : Form
{
	private readonly ViewContext document;
	private readonly DateTimePicker startPicker;
	private readonly DateTimePicker endPicker;

	public DateRangeReportForm(ViewContext document, DateTime start, DateTime end)
	{
		this.document = document;
		startPicker = new DateTimePicker();
		endPicker = new DateTimePicker();
		Button okButton = new Button();
		Button cancelButton = new Button();
		startPicker.Format = DateTimePickerFormat.Short;
		endPicker.Format = DateTimePickerFormat.Short;
		startPicker.SetBounds(12, 12, 120, 20);
		endPicker.SetBounds(144, 12, 120, 20);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		okButton.SetBounds(108, 44, 75, 23);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.SetBounds(189, 44, 75, 23);
		Controls.AddRange(new Control[] { startPicker, endPicker, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new System.Drawing.Size(276, 79);
		StartDate = start;
		EndDate = end;
	}

	/// <summary>The data the report reads.</summary>
	public ViewContext Document
	{
		get { return document; }
	}

	/// <summary>The first day of the period.</summary>
	public DateTime StartDate
	{
		get { return startPicker.Value.Date; }
		set { startPicker.Value = value.Date; }
	}

	/// <summary>The last day of the period; never before the first.</summary>
	public DateTime EndDate
	{
		get { return endPicker.Value.Date < StartDate ? StartDate : endPicker.Value.Date; }
		set { endPicker.Value = value.Date; }
	}
}
