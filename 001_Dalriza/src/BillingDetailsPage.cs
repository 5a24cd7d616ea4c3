/*
 * Shows a task's billing details (billing information, mileage, company and description) for
 * editing, plus its created and completed dates as display-only text. LoadData copies the form's
 * TaskRecord into the controls, and SaveData writes back only the four editable fields. A date is
 * shown only when RecordBase.IsValidDate accepts it; otherwise its box is cleared.
 */
using System;

public partial class BillingDetailsPage :
	RecordEditorForm2.RecordFormBase
{
	public BillingDetailsPage(): base()
	{
		// components is null before InitializeComponent runs, so Dispose skips it unless something
		// assigns it later.
		components = null;
		InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		// Populate controls
		TaskRecord task = GetRecord();
		billingInformationTextBox.Text = task.BillingInformation;
		mileageTextBox.Text = task.Mileage;
		companyTextBox.Text = task.Company;
		descriptionEditor.Text = task.Description;
		DateTime created = task.DateCreated;
		if (RecordBase.IsValidDate(created))
		{	// Created date is valid - we just show it
			// Only valid dates are formatted, so an unset date shows as an empty box rather than a
			// placeholder value.
			createdTextBox.Text = created.ToString(StringDecoder.DecodeString("="));
		}
		else
		{
			createdTextBox.Text = String.Empty;
		}
		DateTime completed = task.CompletedDate;
		if (RecordBase.IsValidDate(completed))
		{	// Date is valid - we just show it
			completedTextBox.Text = completed.ToString(StringDecoder.DecodeString("="));
		}
		else
		{
			completedTextBox.Text = String.Empty;
		}
	}

	protected override void SaveData()
	{
		// Save controls to data
		base.SaveData();
        
		// The created and completed dates are not saved because their text boxes are read-only.
		TaskRecord task = GetRecord();
		task.BillingInformation = billingInformationTextBox.Text;
		task.Mileage = mileageTextBox.Text;
		task.Company = companyTextBox.Text;
		task.Description = descriptionEditor.Text;
	}

	protected override bool ValidateData()
	{
		// Validate supplied data
		if (!base.ValidateData())
			return false;
        
		// Stop validation
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		// Dispose of controls if needed
		if (disposing && components != null)
		{
			components.Dispose();
		}

		// base class last
		base.Dispose (disposing);
	}

	/// <summary>
	/// Builds and positions the labels and text boxes, with the description editor's setup wrapped
	/// in BeginInit and EndInit and layout suspended until every control is added.
	/// </summary>
	private void InitializeComponent()
	{
		this.billingInformationLabel = new System.Windows.Forms.Label();
		this.billingInformationTextBox = new System.Windows.Forms.TextBox();
		this.companyLabel = new System.Windows.Forms.Label();
		this.companyTextBox = new System.Windows.Forms.TextBox();
		this.mileageLabel = new System.Windows.Forms.Label();
		this.mileageTextBox = new System.Windows.Forms.TextBox();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.descriptionEditor = new ActionTrackingBase();
		this.createdLabel = new System.Windows.Forms.Label();
		this.createdTextBox = new System.Windows.Forms.TextBox();
		this.completedLabel = new System.Windows.Forms.Label();
		this.completedTextBox = new System.Windows.Forms.TextBox();
		((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).BeginInit();
		this.SuspendLayout();
		// 
		// billingInformationLabel
		// 
		this.billingInformationLabel.Location = new System.Drawing.Point(8, 8);
		this.billingInformationLabel.Name = "jdp";
		this.billingInformationLabel.Size = new System.Drawing.Size(104, 23);
		StatusBarHelper.SetStatusBarText(this.billingInformationLabel, "");
		this.billingInformationLabel.TabIndex = 0;
		this.billingInformationLabel.Text = "";
		this.billingInformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// billingInformationTextBox
		// 
		this.billingInformationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.billingInformationTextBox.Location = new System.Drawing.Point(104, 8);
		this.billingInformationTextBox.Name = StringDecoder.DecodeString("7\u001836634=\u00134<5(7;.354\u001F>3.5(");
		this.billingInformationTextBox.Size = new System.Drawing.Size(472, 20);
		StatusBarHelper.SetStatusBarText(this.billingInformationTextBox, "");
        this.billingInformationTextBox.TabIndex = 1;
        this.billingInformationTextBox.Text = "";
        // 
        // companyLabel
        // 
        this.companyLabel.Location = new System.Drawing.Point(8, 40);
        this.companyLabel.Name = "jbk";
        this.companyLabel.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.companyLabel, "");
		this.companyLabel.TabIndex = 2;
		this.companyLabel.Text = StringDecoder.DecodeString("|\u001957*;4#`");
		this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// companyTextBox
		// 
		this.companyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.companyTextBox.Location = new System.Drawing.Point(104, 40);
		this.companyTextBox.Name = StringDecoder.DecodeString("7\u001957*;4#\u001F>3.5(");
		this.companyTextBox.Size = new System.Drawing.Size(472, 20);
		StatusBarHelper.SetStatusBarText(this.companyTextBox, "");
        this.companyTextBox.TabIndex = 3;
        this.companyTextBox.Text = "";
        // 
        // mileageLabel
        // 
        this.mileageLabel.Location = new System.Drawing.Point(8, 72);
        this.mileageLabel.Name = "jbl";
        this.mileageLabel.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.mileageLabel, "");
		this.mileageLabel.TabIndex = 4;
		this.mileageLabel.Text = StringDecoder.DecodeString("|\u001736?;=?`");
		this.mileageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mileageTextBox
		// 
		this.mileageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.mileageTextBox.Location = new System.Drawing.Point(104, 72);
		this.mileageTextBox.Name = StringDecoder.DecodeString("7\u001736?;=?\u001F>3.5(");
		this.mileageTextBox.Size = new System.Drawing.Size(472, 20);
		StatusBarHelper.SetStatusBarText(this.mileageTextBox, "");
        this.mileageTextBox.TabIndex = 5;
        this.mileageTextBox.Text = "";
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Location = new System.Drawing.Point(8, 104);
        this.descriptionLabel.Name = "jbm";
        this.descriptionLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.descriptionLabel, "");
		this.descriptionLabel.TabIndex = 6;
		this.descriptionLabel.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// descriptionEditor
		// 
		this.descriptionEditor.AcceptsReturn = true;
		this.descriptionEditor.AlwaysInEditMode = true;
		this.descriptionEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.descriptionEditor.Location = new System.Drawing.Point(8, 128);
		this.descriptionEditor.Multiline = true;
		this.descriptionEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.descriptionEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.descriptionEditor.NotifyPropertyChanged(System.Windows.Forms.ScrollBars.Vertical);
		this.descriptionEditor.Size = new System.Drawing.Size(568, 120);
		StatusBarHelper.SetStatusBarText(this.descriptionEditor, "");
		this.descriptionEditor.TabIndex = 7;
		// 
		// createdLabel
		// 
		this.createdLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.createdLabel.Location = new System.Drawing.Point(8, 256);
		this.createdLabel.Name = "jbn";
		this.createdLabel.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.createdLabel, "");
		this.createdLabel.TabIndex = 8;
		this.createdLabel.Text = StringDecoder.DecodeString("\u0019(?;.?>`");
		this.createdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// createdTextBox
		// 
		this.createdTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.createdTextBox.Location = new System.Drawing.Point(56, 256);
		this.createdTextBox.Name = StringDecoder.DecodeString("7\u0019(?;.?>\u001F>3.5(");
		this.createdTextBox.ReadOnly = true;
		this.createdTextBox.Size = new System.Drawing.Size(168, 20);
		StatusBarHelper.SetStatusBarText(this.createdTextBox, "");
		this.createdTextBox.TabIndex = 9;
		this.createdTextBox.TabStop = false;
		this.createdTextBox.Text = "";
		// 
		// completedLabel
		// 
		this.completedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.completedLabel.Location = new System.Drawing.Point(232, 256);
		this.completedLabel.Name = "jbp";
		this.completedLabel.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.completedLabel, "");
		this.completedLabel.TabIndex = 8;
		this.completedLabel.Text = StringDecoder.DecodeString("\u00175>3<3?>`");
		this.completedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// completedTextBox
		// 
		this.completedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.completedTextBox.Location = new System.Drawing.Point(288, 256);
		this.completedTextBox.Name = StringDecoder.DecodeString("7\u00175>3<3?>\u001F>3.5(");
		this.completedTextBox.ReadOnly = true;
		this.completedTextBox.Size = new System.Drawing.Size(168, 20);
		StatusBarHelper.SetStatusBarText(this.completedTextBox, "");
		this.completedTextBox.TabIndex = 9;
		this.completedTextBox.TabStop = false;
		this.completedTextBox.Text = "";
		// 
		// BillingDetailsPage
		// 
		this.Controls.Add(this.createdTextBox);
		this.Controls.Add(this.createdLabel);
		this.Controls.Add(this.descriptionEditor);
		this.Controls.Add(this.descriptionLabel);
		this.Controls.Add(this.mileageTextBox);
		this.Controls.Add(this.mileageLabel);
		this.Controls.Add(this.companyTextBox);
		this.Controls.Add(this.companyLabel);
		this.Controls.Add(this.billingInformationTextBox);
		this.Controls.Add(this.billingInformationLabel);
		this.Controls.Add(this.completedLabel);
		this.Controls.Add(this.completedTextBox);
		this.Name = StringDecoder.DecodeString("\u000E\u0013\u001E?.;36)\n;=?");
		this.Size = new System.Drawing.Size(584, 288);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).EndInit();
		this.ResumeLayout(false);

	}
}
