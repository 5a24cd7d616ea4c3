/*
 * Modal dialog for a single sync conflict. The caller fills in the details with SetDetailsText and
 * shows the dialog, then reads the chosen resolution and whether it should apply to all conflicts.
 */
using Dalriza.Achieve.Outlook;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class OutlookSyncConflictForm : Form
{
    private Label labelInstruction;
    private TextBox textDetails;
    private Label labelResolutionMode;
    private RadioButton radioUseAchieveData;
    private RadioButton radioUseOutlookData;
    private RadioButton radioFlagAndIgnore;
    private UltraCheckEditor checkApplyToAll;
    private UltraButton buttonOk;
    private Container components = null;

    public OutlookSyncConflictForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// radioUseAchieveData starts checked; when neither of the first two options is checked,
    /// FlagAndIgnore is returned.
    /// </summary>
    public OutlookSyncConflictResolution GetConflictResolution()
    {
        if (this.radioUseAchieveData.Checked)
        {
            return OutlookSyncConflictResolution.UseAchievePlannerData;
        }
        if (this.radioUseOutlookData.Checked)
        {
            return OutlookSyncConflictResolution.UseOutlookData;
        }
        return OutlookSyncConflictResolution.FlagAndIgnore;
    }

    public bool IsApplyToAllChecked()
    {
        return this.checkApplyToAll.Checked;
    }

    public void SetDetailsText(string text)
    {
        this.textDetails.Text = text;
    }

    /// <summary>
    /// The OK button's DialogResult and its role as AcceptButton let either a click or Enter close
    /// the dialog with OK.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelInstruction = new Label();
        this.textDetails = new TextBox();
        this.labelResolutionMode = new Label();
        this.radioUseAchieveData = new RadioButton();
        this.radioUseOutlookData = new RadioButton();
        this.radioFlagAndIgnore = new RadioButton();
        this.checkApplyToAll = new UltraCheckEditor();
        this.buttonOk = new UltraButton();
        base.SuspendLayout();
        this.labelInstruction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.labelInstruction.Location = new Point(8, 8);
        this.labelInstruction.Name = StringDecoder.DecodeString("7\u00134.(5\u0016;8?6");
        this.labelInstruction.Size = new Size(432, 0x17);
        this.labelInstruction.TabIndex = 0;
        this.labelInstruction.Text = "";
        this.textDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textDetails.Location = new Point(8, 24);
        this.textDetails.Multiline = true;
        this.textDetails.Name = StringDecoder.DecodeString("7\u0013.?7\u001E?)9(3*.354\u001F>3.5(");
        this.textDetails.ReadOnly = true;
        this.textDetails.ScrollBars = ScrollBars.Both;
        this.textDetails.Size = new Size(432, 0x88);
        this.textDetails.TabIndex = 1;
        this.textDetails.Text = "";
        this.labelResolutionMode.Location = new Point(8, 0xa8);
        this.labelResolutionMode.Name = "lblResolutionMode";
        this.labelResolutionMode.Size = new Size(0xd8, 0x17);
        this.labelResolutionMode.TabIndex = 2;
        this.labelResolutionMode.Text = "";
        this.radioUseAchieveData.Checked = true;
        this.radioUseAchieveData.FlatStyle = FlatStyle.System;
        this.radioUseAchieveData.Location = new Point(8, 0xc0);
        this.radioUseAchieveData.Name = StringDecoder.DecodeString("7\u000F)?\u001B\n\u001E;.;\u0008;>35");
        this.radioUseAchieveData.Size = new Size(0x130, 0x18);
        this.radioUseAchieveData.TabIndex = 3;
        this.radioUseAchieveData.TabStop = true;
        this.radioUseAchieveData.Text = "";
        this.radioUseOutlookData.FlatStyle = FlatStyle.System;
        this.radioUseOutlookData.Location = new Point(8, 0xd8);
        this.radioUseOutlookData.Name = StringDecoder.DecodeString("7\u000F)?\u0015/.6551\u001E;.;\u0008;>35");
        this.radioUseOutlookData.Size = new Size(0x130, 0x18);
        this.radioUseOutlookData.TabIndex = 4;
        this.radioUseOutlookData.Text = StringDecoder.DecodeString("\u000F)?z|\u0015/.6551z\u001E;.;");
        this.radioFlagAndIgnore.FlatStyle = FlatStyle.System;
        this.radioFlagAndIgnore.Location = new Point(8, 240);
        this.radioFlagAndIgnore.Name = StringDecoder.DecodeString("7\u001C6;=\u001B4>\u0013=45(?\u0008;>35");
        this.radioFlagAndIgnore.Size = new Size(0x130, 0x18);
        this.radioFlagAndIgnore.TabIndex = 5;
        this.radioFlagAndIgnore.Text = "";
        this.checkApplyToAll.Location = new Point(8, 280);
        this.checkApplyToAll.Name = StringDecoder.DecodeString("7\u001B/.5\u001B**6#\u00185\"");
        this.checkApplyToAll.Size = new Size(0x128, 20);
        this.checkApplyToAll.TabIndex = 6;
        this.checkApplyToAll.Text = "";
        this.checkApplyToAll.UseMnemonics = true;
        this.buttonOk.DialogResult = DialogResult.OK;
        this.buttonOk.Location = new Point(0xb8, 0x138);
        this.buttonOk.Name = "btnOK";
        this.buttonOk.TabIndex = 7;
        this.buttonOk.Text = StringDecoder.DecodeString("\u0015\u0011");
        base.AcceptButton = this.buttonOk;
        base.AutoScaleBaseSize = new Size(5, 13);
        base.ClientSize = new Size(0x1c0, 0x153);
        base.Controls.Add(this.buttonOk);
        base.Controls.Add(this.checkApplyToAll);
        base.Controls.Add(this.radioFlagAndIgnore);
        base.Controls.Add(this.radioUseOutlookData);
        base.Controls.Add(this.radioUseAchieveData);
        base.Controls.Add(this.labelResolutionMode);
        base.Controls.Add(this.textDetails);
        base.Controls.Add(this.labelInstruction);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringDecoder.DecodeString("\u0017;4/;6\u001954<639.\u0008?)56/.354\u001E3;65=");
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "";
        base.ResumeLayout(false);
    }
}
