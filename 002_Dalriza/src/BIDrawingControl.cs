/*
 * Three Windows Forms dialogs are defined here: a feedback form, a read-only report viewer, and a
 * hatch-and-color picker dialog. The feedback form turns its category radio buttons, text boxes
 * and copy check box into one text report, and passes that report to
 * ErrorHandler.GetInstance().SendFeedback when Send is clicked. The viewer shows whatever text a
 * caller assigns through ReportText. The color dialog keeps its pickers and its
 * HatchPreviewControl in step: every picker change, and every Apply call, pushes the new value
 * into the preview and repaints it. Each constructor runs InitializeComponent first, because every
 * other member uses the controls that method creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;

/// <summary>
/// Send and Cancel carry DialogResult OK and Cancel, so the caller can show this form modally and
/// check the result.
/// </summary>
public class FeedbackForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.Label introLabel;
    private System.Windows.Forms.RadioButton bugRadioButton;
    private System.Windows.Forms.RadioButton enhancementRadioButton;
    private System.Windows.Forms.RadioButton questionRadioButton;
    private System.Windows.Forms.RadioButton documentationRadioButton;
    private System.Windows.Forms.RadioButton generalRadioButton;
    private System.Windows.Forms.Label subjectLabel;
    private System.Windows.Forms.TextBox subjectTextBox;
    private System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.TextBox descriptionTextBox;
    private System.Windows.Forms.CheckBox sendCopyCheckBox;
    private System.Windows.Forms.Label emailLabel;
    private System.Windows.Forms.TextBox emailTextBox;
    private Infragistics.Win.Misc.UltraButton sendButton;
    private Infragistics.Win.Misc.UltraButton cancelButton;
    private System.Windows.Forms.Label statusLabel;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public FeedbackForm()
    {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
    }

    // Builds the feedback report text.
    public virtual string GetFeedbackReport()
    {
        // The report starts with the category text and an escape sequence. Each AppendFormat then
        // adds one field, with the control's text as argument 0 and DialogHelper.EscapeSequence as
        // argument 1.
        StringBuilder report = new StringBuilder();
        report.Append("");
        // Radio buttons in one container exclude each other, so at most one branch matches.
        // InitializeComponent checks enhancementRadioButton, so a fresh form reports that
        // category. The final else covers the general button and the case where nothing is
        // checked.
        if (this.bugRadioButton.Checked)
        {
            report.Append(StringDecoder.DecodeString("\n(586?7"));
        }
        else if (this.enhancementRadioButton.Checked)
        {
            report.Append(StringDecoder.DecodeString("\t/==?).354"));
        }
        else if (this.questionRadioButton.Checked)
        {
            report.Append(StringDecoder.DecodeString("/?.54"));
        }
        else if (this.documentationRadioButton.Checked)
        {
            report.Append(StringDecoder.DecodeString("\u000E?).37543;6"));
        }
        else
        {
            report.Append(StringDecoder.DecodeString("\u0015.2?("));
        }
        report.Append(DialogHelper.EscapeSequence);
        // User text goes in as a format argument, not as part of the format string, so braces
        // typed by the user are appended literally instead of breaking AppendFormat.
        report.AppendFormat(StringDecoder.DecodeString("\u001A\t/80?9.`z!j'!k'"), this.subjectTextBox.Text, DialogHelper.EscapeSequence);
        report.AppendFormat(StringDecoder.DecodeString("\u001A\u0019577?4.)`z!j'!k'"), this.descriptionTextBox.Text, DialogHelper.EscapeSequence);
        // The check box state chooses between two fixed strings, so this line always adds one of
        // exactly two values.
        report.AppendFormat(StringDecoder.DecodeString("\u001A\u0017;#z/)?z.?).37543;6`z!j'!k'"), (this.sendCopyCheckBox.Checked ? StringDecoder.DecodeString("\u0003?)") : StringDecoder.DecodeString("\u00145")), DialogHelper.EscapeSequence);
        report.AppendFormat(StringDecoder.DecodeString("\u001A\u001F7;36`!j'!k'"), this.emailTextBox.Text, DialogHelper.EscapeSequence);
        return report.ToString();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is null unless designer code assigns it, so the check avoids a null
        // dereference during disposal.
        if (disposing && (null != components))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.introLabel = new System.Windows.Forms.Label();
        this.bugRadioButton = new System.Windows.Forms.RadioButton();
        this.enhancementRadioButton = new System.Windows.Forms.RadioButton();
        this.questionRadioButton = new System.Windows.Forms.RadioButton();
        this.documentationRadioButton = new System.Windows.Forms.RadioButton();
        this.generalRadioButton = new System.Windows.Forms.RadioButton();
        this.subjectLabel = new System.Windows.Forms.Label();
        this.subjectTextBox = new System.Windows.Forms.TextBox();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.descriptionTextBox = new System.Windows.Forms.TextBox();
        this.sendCopyCheckBox = new System.Windows.Forms.CheckBox();
        this.emailLabel = new System.Windows.Forms.Label();
        this.emailTextBox = new System.Windows.Forms.TextBox();
        this.sendButton = new Infragistics.Win.Misc.UltraButton();
        this.cancelButton = new Infragistics.Win.Misc.UltraButton();
        this.statusLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        //
        // introLabel
        //
        this.introLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.introLabel.Location = new System.Drawing.Point(8, 8);
        this.introLabel.Name = StringDecoder.DecodeString("7\u00134.5>/9.354\u0016;8?6");
        this.introLabel.Size = new System.Drawing.Size(480, 32);
        this.introLabel.TabIndex = 0;
        this.introLabel.Text = "";
        //
        // bugRadioButton
        //
        this.bugRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.bugRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.bugRadioButton.Location = new System.Drawing.Point(32, 48);
        this.bugRadioButton.Name = StringDecoder.DecodeString("7\n(586?7\u0008;>35");
        this.bugRadioButton.Size = new System.Drawing.Size(64, 24);
        this.bugRadioButton.TabIndex = 1;
        this.bugRadioButton.Text = StringDecoder.DecodeString("|\n(586?7");
        //
        // enhancementRadioButton
        //
        this.enhancementRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.enhancementRadioButton.Checked = true;
        this.enhancementRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.enhancementRadioButton.Location = new System.Drawing.Point(104, 48);
        this.enhancementRadioButton.Name = StringDecoder.DecodeString("7\t/==?).354\u0008;>35");
        this.enhancementRadioButton.Size = new System.Drawing.Size(80, 24);
        this.enhancementRadioButton.TabIndex = 2;
        this.enhancementRadioButton.TabStop = true;
        this.enhancementRadioButton.Text = StringDecoder.DecodeString("\t/|==?).354");
        //
        // questionRadioButton
        //
        this.questionRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.questionRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.questionRadioButton.Location = new System.Drawing.Point(184, 48);
        this.questionRadioButton.Name = StringDecoder.DecodeString("7\u001C?;./(?\u0008?+/?).");
        this.questionRadioButton.Size = new System.Drawing.Size(120, 24);
        this.questionRadioButton.TabIndex = 3;
        this.questionRadioButton.Text = "Question";
        //
        // documentationRadioButton
        //
        this.documentationRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.documentationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.documentationRadioButton.Location = new System.Drawing.Point(296, 48);
        this.documentationRadioButton.Name = StringDecoder.DecodeString("7\u000E?).37543;6\u0008;>35");
        this.documentationRadioButton.Size = new System.Drawing.Size(80, 24);
        this.documentationRadioButton.TabIndex = 4;
        this.documentationRadioButton.Text = StringDecoder.DecodeString("|\u000E?).37543;6");
        //
        // generalRadioButton
        //
        this.generalRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.generalRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.generalRadioButton.Location = new System.Drawing.Point(376, 48);
        this.generalRadioButton.Name = StringDecoder.DecodeString("7\u0015.2?(\u0018/..54");
        this.generalRadioButton.Size = new System.Drawing.Size(56, 24);
        this.generalRadioButton.TabIndex = 5;
        this.generalRadioButton.Text = StringDecoder.DecodeString("|\u0015.2?(");
        //
        // subjectLabel
        //
        this.subjectLabel.Location = new System.Drawing.Point(8, 80);
        this.subjectLabel.Name = "subjectLabel";
        this.subjectLabel.Size = new System.Drawing.Size(48, 23);
        this.subjectLabel.TabIndex = 6;
        this.subjectLabel.Text = StringDecoder.DecodeString("\t/8|0?9.`");
        //
        // subjectTextBox
        //
        this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.subjectTextBox.Location = new System.Drawing.Point(8, 96);
        this.subjectTextBox.MaxLength = 250;
        this.subjectTextBox.Name = StringDecoder.DecodeString("7\t/80?9.\u001F>3.5(");
        this.subjectTextBox.Size = new System.Drawing.Size(480, 20);
        this.subjectTextBox.TabIndex = 7;
        this.subjectTextBox.Text = "";
        //
        // descriptionLabel
        //
        this.descriptionLabel.Location = new System.Drawing.Point(8, 128);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Size = new System.Drawing.Size(64, 23);
        this.descriptionLabel.TabIndex = 8;
        this.descriptionLabel.Text = StringDecoder.DecodeString("|\u0019577?4.)`");
        //
        // descriptionTextBox
        //
        this.descriptionTextBox.AcceptsReturn = true;
        this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.descriptionTextBox.Location = new System.Drawing.Point(8, 144);
        this.descriptionTextBox.MaxLength = 10000;
        this.descriptionTextBox.Multiline = true;
        this.descriptionTextBox.Name = StringDecoder.DecodeString("7\u0019577?4.)\u001F>3.5(");
        this.descriptionTextBox.Size = new System.Drawing.Size(480, 96);
        this.descriptionTextBox.TabIndex = 9;
        this.descriptionTextBox.Text = "";
        //
        // sendCopyCheckBox
        //
        this.sendCopyCheckBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.sendCopyCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.sendCopyCheckBox.Location = new System.Drawing.Point(8, 248);
        this.sendCopyCheckBox.Name = StringDecoder.DecodeString("7\u000F)?\u000E?).37543;6)\u00185\"");
        this.sendCopyCheckBox.Size = new System.Drawing.Size(448, 24);
        this.sendCopyCheckBox.TabIndex = 10;
        this.sendCopyCheckBox.Text = "Please send me a copy";
        //
        // emailLabel
        //
        this.emailLabel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.emailLabel.Location = new System.Drawing.Point(8, 272);
        this.emailLabel.Name = "emailLabel";
        this.emailLabel.Size = new System.Drawing.Size(96, 23);
        this.emailLabel.TabIndex = 11;
        this.emailLabel.Text = "Your email address:";
        this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // emailTextBox
        //
        this.emailTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.emailTextBox.Location = new System.Drawing.Point(88, 272);
        this.emailTextBox.MaxLength = 100;
        this.emailTextBox.Name = StringDecoder.DecodeString("7\u001F7;36\u001F>3.5(");
        this.emailTextBox.Size = new System.Drawing.Size(400, 20);
        this.emailTextBox.TabIndex = 12;
        this.emailTextBox.Text = "";
        //
        // sendButton
        //
        this.sendButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.sendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.sendButton.Location = new System.Drawing.Point(144, 328);
        this.sendButton.Name = StringDecoder.DecodeString("7\t?4>\u0018/..54");
        this.sendButton.TabIndex = 14;
        this.sendButton.Text = StringDecoder.DecodeString("|\t?4>");
        this.sendButton.Click += new System.EventHandler(this.OnSendClick);
        //
        // cancelButton
        //
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(272, 328);
        this.cancelButton.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
        this.cancelButton.TabIndex = 15;
        this.cancelButton.Text = StringDecoder.DecodeString("\u0019;49?6");
        //
        // statusLabel
        //
        this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.statusLabel.Location = new System.Drawing.Point(8, 296);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(480, 23);
        this.statusLabel.TabIndex = 13;
        this.statusLabel.Text = "";
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // FeedbackForm
        //
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(498, 357);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.sendButton);
        this.Controls.Add(this.emailTextBox);
        this.Controls.Add(this.descriptionTextBox);
        this.Controls.Add(this.subjectTextBox);
        this.Controls.Add(this.emailLabel);
        this.Controls.Add(this.sendCopyCheckBox);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.subjectLabel);
        this.Controls.Add(this.generalRadioButton);
        this.Controls.Add(this.documentationRadioButton);
        this.Controls.Add(this.questionRadioButton);
        this.Controls.Add(this.enhancementRadioButton);
        this.Controls.Add(this.bugRadioButton);
        this.Controls.Add(this.introLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\t?4>\u001C??>8;91\u001E3;65=");
        this.ShowInTaskbar = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "";
        this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Shows a wait cursor while the report is built and sent. If SendFeedback throws, finally
    /// still restores the cursor, the exception propagates, and the DialogResult assignment below
    /// is skipped.
    /// </summary>
    private void OnSendClick(object sender, System.EventArgs e)
    {
        Cursor previousCursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        try
        {
            ErrorHandler.GetInstance().SendFeedback(this.GetFeedbackReport());
        }
        finally
        {
            System.Windows.Forms.Cursor.Current = previousCursor;
        }
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
}

/// <summary>
/// Displays report text in a read-only, vertically scrolling multiline box. OK is both the accept
/// button and the DialogResult.OK source.
/// </summary>
public class ReportViewerForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.TextBox reportTextBox;
    private Infragistics.Win.Misc.UltraButton okButton;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public ReportViewerForm()
    {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (null != components))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Property Procedures
    /// <summary>
    /// Reads and writes the text box directly, so set it after construction and before showing;
    /// later reads return the box's current text.
    /// </summary>
    public string ReportText
    {
        get
        {
            return this.reportTextBox.Text;
        }
        set
        {
            this.reportTextBox.Text = value;
        }
    }
    #endregion
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.reportTextBox = new System.Windows.Forms.TextBox();
        this.okButton = new Infragistics.Win.Misc.UltraButton();
        this.SuspendLayout();
        //
        // reportTextBox
        //
        this.reportTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.reportTextBox.Location = new System.Drawing.Point(8, 8);
        this.reportTextBox.Multiline = true;
        this.reportTextBox.Name = StringDecoder.DecodeString("7\u000E?\".\u001F>3.5(");
        this.reportTextBox.ReadOnly = true;
        this.reportTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.reportTextBox.Size = new System.Drawing.Size(536, 264);
        this.reportTextBox.TabIndex = 1;
        this.reportTextBox.Text = "";
        //
        // okButton
        //
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(240, 280);
        this.okButton.Name = "okButton";
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringDecoder.DecodeString("\u0015\u0011");
        //
        // ReportViewerForm
        //
        this.AcceptButton = this.okButton;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(552, 307);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.reportTextBox);
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\t37*6?\u000E?\".\u000C3?-?(");
        this.ShowInTaskbar = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringDecoder.DecodeString("\u0008?*5(.z\u000C3?-?(");
        this.ResumeLayout(false);

    }
    #endregion
}

/// <summary>
/// Lets the user choose a solid color, or a hatch made of a foreground color, a background color
/// and a HatchStyle. The Preview property exposes the result.
/// </summary>
public class HatchColorDialog : System.Windows.Forms.Form
{
    private System.Windows.Forms.Label solidColorLabel;
    private Infragistics.Win.UltraWinEditors.UltraColorPicker solidColorPicker;
    private System.Windows.Forms.GroupBox hatchGroupBox;
    private System.Windows.Forms.CheckBox hatchCheckBox;
    private System.Windows.Forms.Label backgroundLabel;
    private Infragistics.Win.UltraWinEditors.UltraColorPicker backgroundColorPicker;
    private System.Windows.Forms.Label patternLabel;
    private HatchStylePicker hatchPicker;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Label sampleLabel;
    private HatchPreviewControl preview;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public HatchColorDialog()
    {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
        // Placed after InitializeComponent because hatchPicker does not exist until that call.
        ClipboardState.a(this.hatchPicker);
    }

    /// <summary>
    /// Updates the picker and the preview separately, then invalidates so the preview repaints with
    /// the new color.
    /// </summary>
    public void ApplyColor(System.Drawing.Color color)
    {
        this.solidColorPicker.Color = color;
        this.preview.a(color);
        this.preview.Invalidate();
    }

    /// <summary>
    /// Forces the hatch check box on, then sets each picker and pushes the matching value into the
    /// preview before a single repaint.
    /// </summary>
    public void ApplyColorsAndHatch(System.Drawing.Color foreColor, System.Drawing.Color backColor, System.Drawing.Drawing2D.HatchStyle hatchStyle)
    {
        this.solidColorPicker.Color = foreColor;
        this.preview.a(foreColor);
        this.hatchCheckBox.Checked = true;
        this.preview.a(true);
        this.backgroundColorPicker.Color = backColor;
        this.preview.b(backColor);
        this.hatchPicker.SelectMatchingItem(hatchStyle, 0);
        this.preview.a(hatchStyle);
        this.preview.Invalidate();
    }
    /// <summary>
    /// Loads the pickers from an existing preview control, then copies the whole state into this
    /// dialog's own preview with CopyFrom, so the dialog opens showing the source's look.
    /// </summary>
    public void ApplyPreview(HatchPreviewControl source)
    {
        this.solidColorPicker.Color = source.a();
        this.hatchCheckBox.Checked = source.d();
        this.backgroundColorPicker.Color = source.b();
        this.hatchPicker.SelectMatchingItem(source.e(), 0);
        this.preview.CopyFrom(source);
        this.preview.Invalidate();
    }
    /// <summary>
    /// base.OnClosing runs first so Closing handlers can cancel. The two color pickers' drop-downs
    /// are closed only when the close actually goes ahead.
    /// </summary>
    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        base.OnClosing(e);
        if (!e.Cancel)
        {
            this.backgroundColorPicker.CloseUp();
            this.solidColorPicker.CloseUp();
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (null != components))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Property Procedures
    /// <summary>
    /// Returns the live preview control, not a copy, so a caller can read the chosen settings from
    /// it after OK.
    /// </summary>
    public HatchPreviewControl Preview
    {
        get
        {
            return this.preview;
        }
    }
    #endregion
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.solidColorLabel = new System.Windows.Forms.Label();
        this.solidColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
        this.hatchGroupBox = new System.Windows.Forms.GroupBox();
        this.hatchPicker = new HatchStylePicker();
        this.patternLabel = new System.Windows.Forms.Label();
        this.backgroundColorPicker = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
        this.backgroundLabel = new System.Windows.Forms.Label();
        this.hatchCheckBox = new System.Windows.Forms.CheckBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.sampleLabel = new System.Windows.Forms.Label();
        this.preview = new HatchPreviewControl();
        this.hatchGroupBox.SuspendLayout();
        this.SuspendLayout();
        //
        // solidColorLabel
        //
        this.solidColorLabel.Location = new System.Drawing.Point(8, 8);
        this.solidColorLabel.Name = "solidColorLabel";
        this.solidColorLabel.Size = new System.Drawing.Size(64, 23);
        this.solidColorLabel.TabIndex = 0;
        this.solidColorLabel.Text = StringDecoder.DecodeString("\u001C5(?z|\u0019565(`");
        this.solidColorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // solidColorPicker
        //
        this.solidColorPicker.Location = new System.Drawing.Point(88, 8);
        this.solidColorPicker.Name = StringDecoder.DecodeString("7\u001C5(?\u0019565(\u001F>3.5(");
        this.solidColorPicker.Size = new System.Drawing.Size(160, 21);
        this.solidColorPicker.TabIndex = 1;
        this.solidColorPicker.Text = StringDecoder.DecodeString("\u001954.(56");
        this.solidColorPicker.ColorChanged += new System.EventHandler(this.OnSolidColorChanged);
        //
        // hatchGroupBox
        //
        this.hatchGroupBox.Controls.Add(this.hatchPicker);
        this.hatchGroupBox.Controls.Add(this.patternLabel);
        this.hatchGroupBox.Controls.Add(this.backgroundColorPicker);
        this.hatchGroupBox.Controls.Add(this.backgroundLabel);
        this.hatchGroupBox.Controls.Add(this.hatchCheckBox);
        this.hatchGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.hatchGroupBox.Location = new System.Drawing.Point(8, 40);
        this.hatchGroupBox.Name = StringDecoder.DecodeString("=(5/*\u00185\"k");
        this.hatchGroupBox.Size = new System.Drawing.Size(240, 112);
        this.hatchGroupBox.TabIndex = 2;
        this.hatchGroupBox.TabStop = false;
        this.hatchGroupBox.Text = StringDecoder.DecodeString("\u0012;.92");
        //
        // hatchPicker
        //
        this.hatchPicker.a(new System.Drawing.Size(0, 0));
        this.hatchPicker.Location = new System.Drawing.Point(80, 80);
        this.hatchPicker.Name = StringDecoder.DecodeString("7\t.#6?\u001F>3.5(");
        ((HatchStyleComboBase)this.hatchPicker).a(null);
        this.hatchPicker.Size = new System.Drawing.Size(152, 21);
        this.hatchPicker.TabIndex = 4;
        this.hatchPicker.SelectionChanged += new System.EventHandler(this.OnHatchStyleChanged);
        //
        // patternLabel
        //
        this.patternLabel.Location = new System.Drawing.Point(16, 80);
        this.patternLabel.Name = "patternLabel";
        this.patternLabel.Size = new System.Drawing.Size(40, 21);
        this.patternLabel.TabIndex = 3;
        this.patternLabel.Text = StringDecoder.DecodeString("|\t.#6?`");
        this.patternLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // backgroundColorPicker
        //
        this.backgroundColorPicker.Location = new System.Drawing.Point(80, 48);
        this.backgroundColorPicker.Name = StringDecoder.DecodeString("7\u0018;91\u0019565(\u001F>3.5(");
        this.backgroundColorPicker.Size = new System.Drawing.Size(152, 21);
        this.backgroundColorPicker.TabIndex = 2;
        this.backgroundColorPicker.Text = StringDecoder.DecodeString("\u001954.(56");
        this.backgroundColorPicker.ColorChanged += new System.EventHandler(this.OnBackgroundColorChanged);
        //
        // backgroundLabel
        //
        this.backgroundLabel.Location = new System.Drawing.Point(16, 48);
        this.backgroundLabel.Name = "backgroundLabel";
        this.backgroundLabel.Size = new System.Drawing.Size(64, 23);
        this.backgroundLabel.TabIndex = 1;
        this.backgroundLabel.Text = StringDecoder.DecodeString("|\u0018;91z\u0019565(`");
        this.backgroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // hatchCheckBox
        //
        this.hatchCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.hatchCheckBox.Location = new System.Drawing.Point(16, 16);
        this.hatchCheckBox.Name = StringDecoder.DecodeString("7\u0012;.92\u00185\"");
        this.hatchCheckBox.Size = new System.Drawing.Size(56, 24);
        this.hatchCheckBox.TabIndex = 0;
        this.hatchCheckBox.Text = StringDecoder.DecodeString("|\u0012;.92");
        this.hatchCheckBox.CheckedChanged += new System.EventHandler(this.OnHatchCheckedChanged);
        //
        // okButton
        //
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.okButton.Location = new System.Drawing.Point(32, 200);
        this.okButton.Name = StringDecoder.DecodeString("7\u00151\u0018/..54");
        this.okButton.TabIndex = 3;
        this.okButton.Text = StringDecoder.DecodeString("|\u0015\u0011");
        //
        // cancelButton
        //
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cancelButton.Location = new System.Drawing.Point(152, 200);
        this.cancelButton.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
        this.cancelButton.TabIndex = 4;
        this.cancelButton.Text = StringDecoder.DecodeString("\u0019;49?6");
        //
        // sampleLabel
        //
        this.sampleLabel.Location = new System.Drawing.Point(8, 160);
        this.sampleLabel.Name = "sampleLabel";
        this.sampleLabel.Size = new System.Drawing.Size(48, 23);
        this.sampleLabel.TabIndex = 5;
        this.sampleLabel.Text = StringDecoder.DecodeString("\n(?,3?-`");
        this.sampleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // preview
        //
        this.preview.c(System.Drawing.Color.Black);
        this.preview.a(false);
        this.preview.Location = new System.Drawing.Point(64, 160);
        this.preview.Name = StringDecoder.DecodeString("7\n(?,3?-\t;7*6?(");
        this.preview.Size = new System.Drawing.Size(176, 23);
        this.preview.a(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal);
        this.preview.TabIndex = 6;
        this.preview.TabStop = false;
        //
        // HatchColorDialog
        //
        this.AcceptButton = this.okButton;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(258, 229);
        this.Controls.Add(this.preview);
        this.Controls.Add(this.sampleLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.hatchGroupBox);
        this.Controls.Add(this.solidColorPicker);
        this.Controls.Add(this.solidColorLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\t34=6?\u0016;8?6\u001F>3.5(\u001E3;65=");
        this.ShowInTaskbar = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "";
        this.hatchGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Each of these handlers forwards one control's new value to the preview and invalidates it.
    /// Without Invalidate, the sample would keep showing the old look until something else forced a
    /// repaint.
    /// </summary>
    private void OnSolidColorChanged(object sender, System.EventArgs e)
    {
        this.preview.a(this.solidColorPicker.Color);
        this.preview.Invalidate();
    }

    private void OnHatchCheckedChanged(object sender, System.EventArgs e)
    {
        this.preview.a(this.hatchCheckBox.Checked);
        this.preview.Invalidate();
    }

    private void OnBackgroundColorChanged(object sender, System.EventArgs e)
    {
        this.preview.b(this.backgroundColorPicker.Color);
        this.preview.Invalidate();
    }

    private void OnHatchStyleChanged(object sender, System.EventArgs e)
    {
        // The cast expects the selected item's value to be a HatchStyle.
        this.preview.a((System.Drawing.Drawing2D.HatchStyle)this.hatchPicker.SelectedLabelValue);
        this.preview.Invalidate();
    }
}
