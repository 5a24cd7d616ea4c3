/*
 * Edits three free-text fields of a ProjectGoal record, Vision, KindOfPerson and ChangesRequired,
 * each in a multiline box on its own panel. The constructor stacks the three panels in a vertical
 * layout on the page itself, all added with the same value 1. LoadData copies the fields into the
 * boxes on every load, and SaveData, after the base, copies them back.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Infragistics.Win.UltraWinGrid;

public class GoalVisionPage : GoalDetailForm.RecordPageBase
{
    public GoalVisionPage() {
		components = null;
		this.InitializeComponent();
		layout = new SpringerLayout(components);
		layout.SetOrientation(SpringerOrientation.Vertical);
		// Here the layout's container is the page itself, not an inner panel.
		layout.SetContainer(this);
		layout.AddControl(visionPanel, 1);
		layout.AddControl(kindPanel, 1);
		layout.AddControl(changesPanel, 1);
    }

    protected override void InitializeControls() {
        base.InitializeControls();
    }

    protected override void LoadData(bool firstLoad) {
        base.LoadData(firstLoad);
        ProjectGoal record = this.b();
        // There is no first-load branch: the boxes are refilled from the record on each load,
        // replacing any unsaved text.
        visionText.Text = record.Vision;
        kindText.Text = record.KindOfPerson;
        changesText.Text = record.ChangesRequired;
    }
    protected override void SaveData() {
        base.SaveData();
        ProjectGoal record = this.b();
        record.Vision = visionText.Text;
        record.KindOfPerson = kindText.Text;
        record.ChangesRequired = changesText.Text;
    }

    protected override bool ValidateData() {
        if (!base.ValidateData()) {
            return false;
        }
        return true;
    }

    protected override void Dispose(bool disposing) {
        // components is released only when disposing is true and it is set.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

	/// <summary>
	/// The panels sit 8 pixels apart: vision from y 8 to 80, kind from 88 to 152, and changes from
	/// 160 to 240.
	/// </summary>
	private void InitializeComponent() {
		visionPanel = new Panel();
		visionText = new ActionTrackingBase();
		visionLabel = new global::System.Windows.Forms.Label();
		kindPanel = new Panel();
		kindText = new ActionTrackingBase();
		this.kindLabel = new global::System.Windows.Forms.Label();
		changesPanel = new Panel();
		changesText = new ActionTrackingBase();
		this.changesLabel = new global::System.Windows.Forms.Label();
		visionPanel.SuspendLayout();
		visionText.BeginInit();
		kindPanel.SuspendLayout();
		kindText.BeginInit();
		changesPanel.SuspendLayout();
		changesText.BeginInit();
		base.SuspendLayout();
		visionPanel.Controls.Add(visionText);
		visionPanel.Controls.Add(visionLabel);
		visionPanel.Location = new Point(0, 8);
		visionPanel.Name = StringDecoder.DecodeString("7\u000C3)354\n;4?6");
		visionPanel.Size = new Size(448, 72);
		StatusBarHelper.SetStatusBarText(visionPanel, StringDecoder.DecodeString(""));
		visionPanel.TabIndex = 0;
		visionText.AcceptsReturn = true;
		visionText.AlwaysInEditMode = true;
		visionText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		visionText.Location = new Point(8, 24);
		visionText.Multiline = true;
		visionText.Name = StringDecoder.DecodeString("7\u000C3)354\u001F>3.5(");
		visionText.Scrollbars = ScrollBars.Vertical;
		visionText.a(ScrollBars.Vertical);
		visionText.Size = new Size(432, 36);
		StatusBarHelper.SetStatusBarText(visionText, StringDecoder.DecodeString(""));
		visionText.TabIndex = 1;
		visionLabel.Location = new Point(8, 8);
		visionLabel.Name = StringDecoder.DecodeString("");
		visionLabel.Size = new Size(72, 23);
		StatusBarHelper.SetStatusBarText(visionLabel, StringDecoder.DecodeString(""));
		visionLabel.TabIndex = 0;
		visionLabel.Text = StringDecoder.DecodeString("|\u000C3)354`");
		kindPanel.Controls.Add(kindText);
		kindPanel.Controls.Add(this.kindLabel);
		kindPanel.Location = new Point(0, 88);
		kindPanel.Name = StringDecoder.DecodeString("7\n?()54\n;4?6");
		kindPanel.Size = new Size(448, 64);
		StatusBarHelper.SetStatusBarText(kindPanel, StringDecoder.DecodeString(""));
		kindPanel.TabIndex = 1;
		kindText.AcceptsReturn = true;
		kindText.AlwaysInEditMode = true;
		kindText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		kindText.Location = new Point(8, 24);
		kindText.Multiline = true;
		kindText.Name = StringDecoder.DecodeString("7\u001134>\u0015<\n?()54\u001F>3.5(");
		kindText.Scrollbars = ScrollBars.Vertical;
		kindText.a(ScrollBars.Vertical);
		kindText.Size = new Size(432, 32);
		StatusBarHelper.SetStatusBarText(kindText, StringDecoder.DecodeString(""));
		kindText.TabIndex = 1;
		this.kindLabel.Location = new Point(8, 8);
		this.kindLabel.Name = StringDecoder.DecodeString("");
		this.kindLabel.Size = new Size(88, 23);
		StatusBarHelper.SetStatusBarText(this.kindLabel, StringDecoder.DecodeString(""));
		this.kindLabel.TabIndex = 0;
		this.kindLabel.Text = StringDecoder.DecodeString("");
		changesPanel.Controls.Add(changesText);
		changesPanel.Controls.Add(this.changesLabel);
		changesPanel.Location = new Point(0, 160);
		changesPanel.Name = StringDecoder.DecodeString("7\u00192;4=?)\n;4?6");
		changesPanel.Size = new Size(448, 80);
		StatusBarHelper.SetStatusBarText(changesPanel, StringDecoder.DecodeString(""));
		changesPanel.TabIndex = 2;
		changesText.AcceptsReturn = true;
		changesText.AlwaysInEditMode = true;
		changesText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		changesText.Location = new Point(8, 24);
		changesText.Multiline = true;
		changesText.Name = StringDecoder.DecodeString("7\u00192;4=?)\u001F>3.5(");
		changesText.Scrollbars = ScrollBars.Vertical;
		changesText.a(ScrollBars.Vertical);
		changesText.Size = new Size(432, 48);
		StatusBarHelper.SetStatusBarText(changesText, StringDecoder.DecodeString(""));
		changesText.TabIndex = 1;
		this.changesLabel.Location = new Point(8, 8);
		this.changesLabel.Name = StringDecoder.DecodeString("");
		this.changesLabel.Size = new Size(104, 23);
		StatusBarHelper.SetStatusBarText(this.changesLabel, StringDecoder.DecodeString(""));
		this.changesLabel.TabIndex = 0;
		this.changesLabel.Text = StringDecoder.DecodeString("");
		base.Controls.Add(visionPanel);
		base.Controls.Add(changesPanel);
		base.Controls.Add(kindPanel);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\u000C3)354\u00192;4=?)");
		base.Size = new Size(448, 336);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		visionPanel.ResumeLayout(false);
		visionText.EndInit();
		kindPanel.ResumeLayout(false);
		kindText.EndInit();
		changesPanel.ResumeLayout(false);
		changesText.EndInit();
		base.ResumeLayout(false);
	}

	private Panel visionPanel;

	private ActionTrackingBase visionText;

	private global::System.Windows.Forms.Label visionLabel;

	private Panel kindPanel;

	private ActionTrackingBase kindText;

	private global::System.Windows.Forms.Label kindLabel;

	private Panel changesPanel;

	private ActionTrackingBase changesText;

	private global::System.Windows.Forms.Label changesLabel;

    private IContainer components;
    private SpringerLayout layout;
}
