using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

/// <summary>
/// The designer part of the details tab of the note editor form: title, subject, keywords,
/// date, flag and the notes text.
/// </summary>
public partial class RecordDetailsForm
{
    private UltraTextEditor titleBox;
    private UltraComboEditor subjectCombo;
    private UltraTextEditor keywordsBox;
    private DateTimeInput dateEditor;
    private UltraComboEditor flagCombo;
    private AutoLinkTextControl notesEditor;

    private void InitializeComponent()
    {
        this.titleBox = new UltraTextEditor();
        this.subjectCombo = new UltraComboEditor();
        this.keywordsBox = new UltraTextEditor();
        this.dateEditor = new DateTimeInput();
        this.flagCombo = new UltraComboEditor();
        this.notesEditor = new AutoLinkTextControl();
        this.SuspendLayout();
        this.titleBox.Dock = DockStyle.Top;
        this.subjectCombo.Dock = DockStyle.Top;
        this.keywordsBox.Dock = DockStyle.Top;
        this.dateEditor.Dock = DockStyle.Top;
        this.flagCombo.Dock = DockStyle.Top;
        this.notesEditor.Dock = DockStyle.Fill;
        this.Controls.Add(this.notesEditor);
        this.Controls.Add(this.flagCombo);
        this.Controls.Add(this.dateEditor);
        this.Controls.Add(this.keywordsBox);
        this.Controls.Add(this.subjectCombo);
        this.Controls.Add(this.titleBox);
        this.ResumeLayout(false);
    }
}
