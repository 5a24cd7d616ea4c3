/*
 * Details tab of the note editor, bound to the NoteItem held by the hosting RecordEditorForm.
 * LoadData fills the subject dropdown with the distinct subjects of every note in the main
 * database, then copies the current record's fields into the controls. SaveData writes the control
 * values back into the same record. Both call the base implementation first, and ValidateData adds
 * no checks beyond the base.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Dalriza;
using Dalriza.Record;
using Dalriza.Achieve.EFL;
using Dalriza.Achieve;

/// <summary>
/// Details tab of the note editor form
/// </summary>
public partial class RecordDetailsForm : RecordEditorForm.EditorFormBase
{
    // ** Construction, initialization, and such


    /// <summary>
    /// Constructor
    /// </summary>
    public RecordDetailsForm()
    {
        // Dispose disposes this field only when it is non-null, and nothing shown here assigns it
        // after this point.
        disposableResources = null;
        InitializeComponent ();
    }
    protected override void InitializeControls()
    {
        base.InitializeControls ();

        // The flag combo holds one item per NoteFlag value, so LoadData can select the record's
        // flag by value.
        EnumBinder.AddItemsForEnum (flagCombo, typeof(Dalriza.Achieve.EFL.NoteFlag));
    }
    protected  override void LoadData (bool initial)
    {
        base.LoadData (initial);

        // The Hashtable serves as a set to drop duplicates, and the combo is cleared first so
        // repeated loads do not add items twice; subjects "Work", "Home", "Work" yield two items.
        Hashtable ht = new Hashtable ();
        NoteItem[] affected_records = (NoteItem[])((DataSetBase)GetMainDatabase()).TableOf(DataSetBase.RecordType.NoteItemsTable).Select(null).ToArray(typeof(NoteItem));
        subjectCombo.Items.Clear ();
        foreach (NoteItem a in affected_records)
        {
            // A Hashtable rejects a null key, so the subject is passed through GetNonNull before
            // being used as one.
            string a_subject = ResourceAssociation.GetNonNull(a.Subject);
            if (!ht.ContainsKey(a_subject))
            {
                ht[a_subject] = true;
                subjectCombo.Items.Add (a_subject, a_subject);
            }
        }

        NoteItem record = base.GetInformationForm();
        titleBox.Text = record.Title;
        subjectCombo.Text = record.Subject;
        keywordsBox.Text = record.Keywords;
        // The HasDate flag travels with the value, so a note without a date can be shown as empty.
        dateEditor.SetDate (record.Date, record.HasDate);

        // The selection font is set after the reset and before the notes are loaded.
        notesEditor.ResetContents ();
        notesEditor.Selection.FontName = StringDecoder.DecodeString("\u001B(3;6");
        notesEditor.Selection.FontSize = DialogService.ColorLookup.ConvertFrom(9f);
        flagCombo.SelectMatchingItem (record.Flag, 0);
        notesEditor.SetNotes (record.Notes);
    }
    protected override void SaveData ()
    {
        base.SaveData ();

        NoteItem record = base.GetInformationForm();
        record.Title = titleBox.Text;
        record.Subject = subjectCombo.Text;
        record.Keywords = keywordsBox.Text;
        // HasDate is always written, but Date only when a date is present, so clearing the date
        // leaves the old Date value in place with the flag off.
        record.HasDate = dateEditor.HasDate;
        if (dateEditor.HasDate)
            record.Date = dateEditor.Value;
        // With no item selected, the record keeps its previous flag.
        if (flagCombo.SelectedItemValue != null)
            record.Flag = (NoteFlag) flagCombo.SelectedItemValue;

        // The notes text is kept as the notes window's editor keeps it
        string notes;
        notesEditor.Save (out notes, TXTextControl.StringStreamType.InternalUnicodeFormat);
        // Notes is assigned only when the saved text differs, so an unchanged editor leaves the
        // property untouched.
        if (!record.Notes.Equals (notes))
            record.Notes = notes;
    }
    /// <summary>
    /// Data validation.
    /// </summary>
    /// <returns>true if all data entered is valid, false otherwise</returns>
    protected override bool ValidateData()
    {
        if (!base.ValidateData ())
            return false;
        return true;
    }
    protected override void Dispose (bool disposing)
    {
        if (disposing && disposableResources != null)
            disposableResources.Dispose ();
        base.Dispose (disposing);
    }

    // ** Methods

    public string GetCaption ()
    {
        // RecordEditorForm.UpdateCaption builds the window title from this value.
        return titleBox.Text;
    }
    private void OnKeywordsEditor_AfterItemsLoaded(object sender, EventArgs e)
    {
        // Uses the same trailing-separator helper that FileItem applies to its keywords.
        keywordsBox.Text = KeywordFilter.EnsureATrailingSeparator (keywordsBox.Text);
    }

    // ** Data

    private RecordSelectCriteria disposableResources;
}
