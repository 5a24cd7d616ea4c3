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
        // Each box under its label (docked controls added later lie higher).
        Control[] boxes = { this.notesEditor, this.flagCombo, this.dateEditor, this.keywordsBox, this.subjectCombo, this.titleBox };
        string[] captions = { "Text", "Flag", "Date", "Keywords", "Subject", "Title" };
        for (int i = 0; i < boxes.Length; i++)
        {
            this.Controls.Add(boxes[i]);
            Label caption = new Label();
            caption.Text = captions[i];
            caption.Dock = DockStyle.Top;
            caption.Height = 16;
            this.Controls.Add(caption);
        }
        this.ResumeLayout(false);
    }
}
