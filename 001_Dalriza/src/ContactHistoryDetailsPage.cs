/*
 * Edits one contact history entry inside ContactHistoryForm. InitializeControls fills the type and
 * context combo boxes from enum types and refreshes the duration and start-time lists. LoadData
 * copies the entry's fields into the editors, and ValidateData checks the edited start time and
 * duration before the entry is accepted. The entry is read through HistoryRecord, which casts the
 * owning form's record, so a ContactHistoryForm must host the page before LoadData runs.
 */
using System;
using System.Windows.Forms;

public partial class ContactHistoryDetailsPage : ContactHistoryForm.ContactHistoryFormPage
{
	public ContactHistoryDetailsPage()
	{
		components = null;
		// Call the design time support routines.
		InitializeComponent();
	}

	/// <summary>
	/// Reads the live text box, so the form caption shows the subject as currently typed rather
	/// than as last saved.
	/// </summary>
	public string RecordCaption
	{
		get { return subjectTextBox.Text; }
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
		EnumBinder.Bind(typeComboEditor, typeof(Dalriza.Achieve.CRM.ContactHistoryType));
		EnumBinder.Bind(contextComboEditor, typeof(Dalriza.Achieve.CRM.ContactHistoryContext));
		durationComboEditor.RefreshListValues();
		startTimeEditor.RefreshListValues();
	}

	protected override void LoadData(bool refresh)
	{
		base.LoadData(refresh);
		HistoryEntry record = HistoryRecord;
		subjectTextBox.Text = record.Subject;
		typeComboEditor.SelectMatchingItem(record.Type, 0);
		contextComboEditor.SelectMatchingItem(record.Context, 0);
		startDateEditor.SetDate(record.StartDateTime, record.HasStartDateTime);
		startTimeEditor.SetTime(record.StartDateTime);
		durationComboEditor.Text = record.DurationText;
		notesEditor.SetText(record.Notes);
	}

	protected override bool ValidateData()
	{
		if (base.ValidateData() == false) {
			return false;
		}
		// Check the start time now.
		if (startTimeEditor.IsTime() == false) {
			DialogHelper.ShowErrorMsg(StringDecoder.DecodeString(""), StringDecoder.DecodeString("\t.;(.z\u000E37?"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			startTimeEditor.Focus();
			startTimeEditor.SelectAll();
			return false;
		}
		// Check the duration now.
		try {
			// The parsed value is discarded; the call only tests the text, and any FilterException
			// it raises blocks acceptance.
			DurationParser.Parse(durationComboEditor.Text, true);
		}
		catch (FilterException ex) {
			DialogHelper.ShowMessage(ex.Message, StringDecoder.DecodeString(""));
			durationComboEditor.Focus();
			durationComboEditor.SelectAll();
			return false;
		}
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
