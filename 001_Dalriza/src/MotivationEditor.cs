/*
 * Editor panel for dream data: title, result area, priority, motivation type, description and
 * purpose. InitializeComponent builds and places the controls. The constructor then hands the
 * description and purpose panels to a SpringLayout, and InitializeControls fills the type
 * dropdown. SaveData copies the control values into the DreamEditData returned by GetEditData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.BRANOLIO;


/// <summary>
/// This control represents a panel used to edit dream data,
/// specifically title, result area, priority, motivation type, description and purpose.
/// </summary>
public class MotivationEditor : DataEditorBase
{
private Label titleLabel;
private TextBox titleTextBox;
private Label resultAreaLabel;
private ChartSelectorCombo resultAreaCombo;
private Label priorityLabel;
private TextBox priorityTextBox;
private Label typeLabel;
private ChartSelectorCombo typeCombo;
private Panel editorPanel;
private Panel purposePanel;
private TrackingRecord purposeTextBox;
private Label purposeLabel;
private Panel descriptionPanel;
private TrackingRecord descriptionTextBox;
private Label descriptionLabel;
private IContainer components;
private SpringLayout layoutManager;

/// <summary>
/// This constructor will initialize the object reference
/// to null before initializing any local or member variables.
/// </summary>
public MotivationEditor() : base()
{
	components = null;
	
	InitializeComponent();

	// Runs after InitializeComponent, since editorPanel and both panels must already exist; each
	// panel gets weight 1.0 in a horizontal layout.
	layoutManager = new SpringLayout(components);
	layoutManager.SetOrientation(Dalriza.Common.Layout.SpringerOrientation.Horizontal);
	layoutManager.SetControlWidth(editorPanel);
	layoutManager.AddControl(descriptionPanel, 1.0d);
	layoutManager.AddControl(purposePanel, 1.0d);
}



protected override void InitializeControls()
{
	base.InitializeControls();
	
	// Fill the motivation type dropdown.
	typeCombo.Items.Clear();
	// Clearing first keeps repeated initialization from adding duplicates; each of the four
	// MotivationType values is listed with its DreamEditData display name.
	typeCombo.Items.Add(Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndDontHave, 
		DreamEditData.GetDisplayName(
		Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndDontHave));
	typeCombo.Items.Add(Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndHave, 
		DreamEditData.GetDisplayName(
		Dalriza.Achieve.BRANOLIO.MotivationType.DontWantAndHave));
	typeCombo.Items.Add(Dalriza.Achieve.BRANOLIO.MotivationType.WantAndDontHave, 
		DreamEditData.GetDisplayName(
		Dalriza.Achieve.BRANOLIO.MotivationType.WantAndDontHave));
	typeCombo.Items.Add(Dalriza.Achieve.BRANOLIO.MotivationType.WantAndHave, 
		DreamEditData.GetDisplayName(
		Dalriza.Achieve.BRANOLIO.MotivationType.WantAndHave));
	typeCombo.RefreshValueFromDisplayCache();
}

protected override void SaveData()
{
	base.SaveData();
	
	DreamEditData dream = GetEditData();
	
	dream.Title             = titleTextBox.Text;
	dream.Description       = descriptionTextBox.Text;
	dream.Purpose           = purposeTextBox.Text;
	
	// Type and result area change only when the combo yields a value of the expected type; with no
	// selection the previous value stays.
	if (typeCombo.GetSelectedValue() is MotivationType) 
		dream.Type = (MotivationType)typeCombo.GetSelectedValue();
	
	if (resultAreaCombo.GetSelectedValue() is Guid) 
		dream.ResultAreaId = (Guid)resultAreaCombo.GetSelectedValue();
	
	// Priority goes over as the raw text, unparsed here.
	dream.PriorityText = priorityTextBox.Text;
}


protected override bool ValidateData() 
{
    if (!base.ValidateData()) {
		return false;
	}
	return true;
}

protected override void Dispose(bool disposing)
{
	// Owned components are released only on explicit disposal, not from a finalizer.
	if (disposing && components != null) {
		components.Dispose();
	}
		
	base.Dispose(disposing);
}

/// <summary>
/// Returns the text as typed, before SaveData copies it.
/// </summary>
public string GetTitleText()
{
	return titleTextBox.Text;
}

private void InitializeComponent()
{
	this.titleLabel = new Label();
	this.titleTextBox = new TextBox();
	this.resultAreaLabel = new Label();
	this.resultAreaCombo = new ChartSelectorCombo();
	this.priorityLabel = new Label();
	this.priorityTextBox = new TextBox();
	this.typeLabel = new Label();
	this.typeCombo = new ChartSelectorCombo();
	this.editorPanel = new Panel();
	this.purposePanel = new Panel();
	this.purposeTextBox = new TrackingRecord();
	this.purposeLabel = new Label();
	this.descriptionPanel = new Panel();
	this.descriptionTextBox = new TrackingRecord();
	this.descriptionLabel = new Label();
	this.editorPanel.SuspendLayout();
	this.purposePanel.SuspendLayout();
	this.descriptionPanel.SuspendLayout();
	this.SuspendLayout();
	// 
	// titleLabel
	// 
	this.titleLabel.Location = new Point(8, 8);
	this.titleLabel.Name = StringDecoder.DecodeString("");
	this.titleLabel.Size = new Size(32, 23);
	StatusBarHelper.SetStatusBarText(this.titleLabel, StringDecoder.DecodeString(""));
	this.titleLabel.TabIndex = 0;
	this.titleLabel.Text = StringDecoder.DecodeString("|\u000E3.6?`");
	this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// titleTextBox
	// 
	this.titleTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
	this.titleTextBox.Location = new Point(56, 8);
	this.titleTextBox.Name = StringDecoder.DecodeString("7\u000E3.6?\u001F>3.5(");
	this.titleTextBox.Size = new Size(152, 20);
	StatusBarHelper.SetStatusBarText(this.titleTextBox, StringDecoder.DecodeString(""));
	this.titleTextBox.TabIndex = 1;
	this.titleTextBox.Text = StringDecoder.DecodeString("");
	// 
	// resultAreaLabel
	// 
	this.resultAreaLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	this.resultAreaLabel.Location = new Point(216, 8);
	this.resultAreaLabel.Name = StringDecoder.DecodeString("");
	this.resultAreaLabel.Size = new Size(72, 23);
	StatusBarHelper.SetStatusBarText(this.resultAreaLabel, StringDecoder.DecodeString(""));
	this.resultAreaLabel.TabIndex = 2;
	this.resultAreaLabel.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
	this.resultAreaLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// resultAreaCombo
	// 
	this.resultAreaCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
	this.resultAreaCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
	this.resultAreaCombo.Location = new Point(280, 8);
	this.resultAreaCombo.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001F>3.5(");
	StatusBarHelper.SetStatusBarText(this.resultAreaCombo, StringDecoder.DecodeString(""));
	this.resultAreaCombo.TabIndex = 3;
	// 
	// priorityLabel
	// 
	this.priorityLabel.Location = new Point(8, 40);
	this.priorityLabel.Name = StringDecoder.DecodeString("");
	this.priorityLabel.Size = new Size(48, 23);
	StatusBarHelper.SetStatusBarText(this.priorityLabel, StringDecoder.DecodeString(""));
	this.priorityLabel.TabIndex = 4;
	this.priorityLabel.Text = StringDecoder.DecodeString("|\n(35(3.#`");
	this.priorityLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// priorityTextBox
	// 
	this.priorityTextBox.Location = new Point(56, 40);
	this.priorityTextBox.Name = StringDecoder.DecodeString("7\n(35(3.#\u001F>3.5(");
	this.priorityTextBox.Size = new Size(64, 20);
	StatusBarHelper.SetStatusBarText(this.priorityTextBox, StringDecoder.DecodeString(""));
	this.priorityTextBox.TabIndex = 5;
	this.priorityTextBox.Text = StringDecoder.DecodeString("");
	// 
	// typeLabel
	// 
	this.typeLabel.Location = new Point(136, 40);
	this.typeLabel.Name = StringDecoder.DecodeString("");
	this.typeLabel.Size = new Size(40, 23);
	StatusBarHelper.SetStatusBarText(this.typeLabel, StringDecoder.DecodeString(""));
	this.typeLabel.TabIndex = 6;
	this.typeLabel.Text = StringDecoder.DecodeString("\u000E|#*?`");
	this.typeLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// typeCombo
	// 
	this.typeCombo.Location = new Point(176, 40);
	this.typeCombo.Name = StringDecoder.DecodeString("7\u00175.3,;.354\u000E#*?\u001F>3.5(");
	StatusBarHelper.SetStatusBarText(this.typeCombo, StringDecoder.DecodeString(""));
	this.typeCombo.TabIndex = 7;
	// 
	// editorPanel
	// 
	this.editorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	this.editorPanel.Controls.Add(this.purposePanel);
	this.editorPanel.Controls.Add(this.descriptionPanel);
	this.editorPanel.Location = new Point(0, 72);
	this.editorPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
	this.editorPanel.Size = new Size(432, 208);
	StatusBarHelper.SetStatusBarText(this.editorPanel, StringDecoder.DecodeString(""));
	this.editorPanel.TabIndex = 8;
	// 
	// purposePanel
	// 
	this.purposePanel.Controls.Add(this.purposeTextBox);
	this.purposePanel.Controls.Add(this.purposeLabel);
	this.purposePanel.Location = new Point(0, 96);
	this.purposePanel.Name = StringDecoder.DecodeString("7\n/(*5)?\n;4?6");
	this.purposePanel.Size = new Size(432, 96);
	StatusBarHelper.SetStatusBarText(this.purposePanel, StringDecoder.DecodeString(""));
	this.purposePanel.TabIndex = 1;
	// 
	// purposeTextBox
	// 
	this.purposeTextBox.AcceptsReturn = true;
	this.purposeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	this.purposeTextBox.Location = new Point(8, 32);
	this.purposeTextBox.Multiline = true;
	this.purposeTextBox.Name = StringDecoder.DecodeString("7\n/(*5)?\u001F>3.5(");
	this.purposeTextBox.Size = new Size(416, 56);
	StatusBarHelper.SetStatusBarText(this.purposeTextBox, StringDecoder.DecodeString(""));
	this.purposeTextBox.TabIndex = 1;
	this.purposeTextBox.Text = StringDecoder.DecodeString("");
	// 
	// purposeLabel
	// 
	this.purposeLabel.Location = new Point(8, 8);
	this.purposeLabel.Name = StringDecoder.DecodeString("");
	this.purposeLabel.Size = new Size(56, 23);
	StatusBarHelper.SetStatusBarText(this.purposeLabel, StringDecoder.DecodeString(""));
	this.purposeLabel.TabIndex = 0;
	this.purposeLabel.Text = StringDecoder.DecodeString("|\n/(*5)?`");
	this.purposeLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// descriptionPanel
	// 
	this.descriptionPanel.Controls.Add(this.descriptionTextBox);
	this.descriptionPanel.Controls.Add(this.descriptionLabel);
	this.descriptionPanel.Location = new Point(0, 8);
	this.descriptionPanel.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\n;4?6");
	this.descriptionPanel.Size = new Size(432, 80);
	StatusBarHelper.SetStatusBarText(this.descriptionPanel, StringDecoder.DecodeString(""));
	this.descriptionPanel.TabIndex = 0;
	// 
	// descriptionTextBox
	// 
	this.descriptionTextBox.AcceptsReturn = true;
	this.descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
	this.descriptionTextBox.Location = new Point(8, 32);
	this.descriptionTextBox.Multiline = true;
	this.descriptionTextBox.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
	this.descriptionTextBox.Size = new Size(416, 48);
	StatusBarHelper.SetStatusBarText(this.descriptionTextBox, StringDecoder.DecodeString(""));
	this.descriptionTextBox.TabIndex = 1;
	this.descriptionTextBox.Text = StringDecoder.DecodeString("");
	// 
	// descriptionLabel
	// 
	this.descriptionLabel.Location = new Point(8, 8);
	this.descriptionLabel.Name = StringDecoder.DecodeString("");
	this.descriptionLabel.Size = new Size(64, 23);
	StatusBarHelper.SetStatusBarText(this.descriptionLabel, StringDecoder.DecodeString(""));
	this.descriptionLabel.TabIndex = 0;
	this.descriptionLabel.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
	this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
	// 
	// MotivationEditor
	// 
	this.Controls.Add(this.editorPanel);
	this.Controls.Add(this.typeCombo);
	this.Controls.Add(this.typeLabel);
	this.Controls.Add(this.priorityTextBox);
	this.Controls.Add(this.priorityLabel);
	this.Controls.Add(this.resultAreaCombo);
	this.Controls.Add(this.resultAreaLabel);
	this.Controls.Add(this.titleTextBox);
	this.Controls.Add(this.titleLabel);
	this.Name = StringDecoder.DecodeString("\r\u0013\u001D?4?(;6\n;=?");
	this.Size = new Size(432, 280);
	StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
	this.editorPanel.ResumeLayout(false);
	this.purposePanel.ResumeLayout(false);
	this.descriptionPanel.ResumeLayout(false);
	this.ResumeLayout(false);
}
}
