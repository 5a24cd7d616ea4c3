/*
 * Shows and edits a record's billing information, company, mileage and description on a tab page,
 * next to read-only creation and completion dates, a completed-date picker and a check box for
 * recomputing child deadlines. LoadData copies values from the record returned by
 * GetRecordInformationForm into the controls. SaveData writes back only the four text fields, so
 * it leaves the dates and the check box unchanged. The button's click handler asks the record to
 * mark itself complete with synchronization.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

/// <summary>
/// This tab page displays the billing details, the description
/// and the creation and completion dates of a record.
/// </summary>
public class DetailTabJ : RecordDetailForm4.ParentFormTab
{
	private System.ComponentModel.Container ContainerInfo = null;

	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.TextBox txtBillInfo;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.TextBox txtCompany;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox txtMileage;
	private System.Windows.Forms.Label label4;
	private ActionTrackingBase Desc;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.TextBox txtDateCreated;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.TextBox txtCompleteOn;
	private System.Windows.Forms.Label label7;
	private DateTimeInput cboDateFinished;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSynch;
	private Infragistics.Win.Misc.UltraButton button1;

	public DetailTabJ() : base()
	{
		this.InitializeComponent();
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();
	}

	protected override void LoadData(bool isSilent)
	{
		// The base load runs first, then the record's values overwrite the controls.
		base.LoadData(isSilent);
		
		var record = this.GetRecordInformationForm();
		
		txtBillInfo.Text = record.BillingInformation;
		txtMileage.Text = record.Mileage;
		txtCompany.Text = record.Company;

		Desc.Text = record.Description;

		var date = record.DateCreated;
		// A date that fails RecordBase.IsValidDate shows as an empty box instead of being
		// formatted.
		if (RecordBase.IsValidDate(date))
		{
			txtDateCreated.Text = date.ToString(StringDecoder.DecodeString("="));
		}
		else
		{
			txtDateCreated.Text = string.Empty;
		}

		chkSynch.Checked = record.RecomputeChildDeadlines;

		
		date = record.GetCompletedOn();
		if(RecordBase.IsValidDate(date))
		{
			txtCompleteOn.Text = date.ToString(StringDecoder.DecodeString("="));
		}
		else
		{
			txtCompleteOn.Text = string.Empty;
		}

	    // The second argument tells the picker whether the record has a completed date at all.
	    cboDateFinished.SetDate(record.CompletedDate, record.HasCompletedDate);
	}

	protected override void SaveData()
	{
		base.SaveData();

		// Only the free-text fields go back to the record.
		var record = this.GetRecordInformationForm();
		record.BillingInformation = txtBillInfo.Text;
		record.Mileage = txtMileage.Text;
		record.Company = txtCompany.Text;
		record.Description = Desc.Text;
	}

	protected override bool ValidateData()
	{
		// This tab adds no checks of its own, so its result is the base result.
		if(!base.ValidateData())
		{
			return(false);
		}

		return(true);
	}

	protected override void Dispose(bool on)
	{
		if(on)
		{
			if(ContainerInfo != null)
			{
				ContainerInfo.Dispose();
			}
		}

		base.Dispose(on);
	}

	#region Designer

	private void InitializeComponent()
	{
		this.label1 = new System.Windows.Forms.Label();
		this.txtBillInfo = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.txtCompany = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.txtMileage = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.Desc = new ActionTrackingBase();
		this.label5 = new System.Windows.Forms.Label();
		this.txtDateCreated = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.txtCompleteOn = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.cboDateFinished = new DateTimeInput();
		this.chkSynch = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.button1 = new Infragistics.Win.Misc.UltraButton();
		((System.ComponentModel.ISupportInitialize)(this.Desc)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboDateFinished)).BeginInit();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(8, 8);
		this.label1.Name = StringDecoder.DecodeString("\u001F'6)3:9:w1/$$./4");
		this.label1.Size = new System.Drawing.Size(104, 23);
		StatusBarHelper.SetStatusBarText(this.label1, StringDecoder.DecodeString(""));
		this.label1.TabIndex = 0;
		this.label1.Text = StringDecoder.DecodeString("(1w)''-:|&");
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtBillInfo
		// 
		this.txtBillInfo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left);
		this.txtBillInfo.Location = new System.Drawing.Point(104, 8);
		this.txtBillInfo.Name = StringDecoder.DecodeString("7\u001836634=\u00134<5(7;.354\u001F>3.5(");
		this.txtBillInfo.Size = new System.Drawing.Size(600, 20);
		StatusBarHelper.SetStatusBarText(this.txtBillInfo, StringDecoder.DecodeString(""));
		this.txtBillInfo.TabIndex = 1;
		this.txtBillInfo.Text = StringDecoder.DecodeString("");
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(8, 40);
		this.label2.Name = StringDecoder.DecodeString(")&2':5& w");
		this.label2.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.label2, StringDecoder.DecodeString(""));
		this.label2.TabIndex = 2;
		this.label2.Text = StringDecoder.DecodeString("|\u001957*;4#`");
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtCompany
		// 
		this.txtCompany.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left);
		this.txtCompany.Location = new System.Drawing.Point(104, 40);
		this.txtCompany.Name = StringDecoder.DecodeString("7\u001957*;4#\u001F>3.5(");
		this.txtCompany.Size = new System.Drawing.Size(600, 20);
		StatusBarHelper.SetStatusBarText(this.txtCompany, StringDecoder.DecodeString(""));
		this.txtCompany.TabIndex = 3;
		this.txtCompany.Text = StringDecoder.DecodeString("");
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(8, 72);
		this.label3.Name = StringDecoder.DecodeString(")$602$6w");
		this.label3.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.label3, StringDecoder.DecodeString(""));
		this.label3.TabIndex = 4;
		this.label3.Text = StringDecoder.DecodeString("|\u001736?;=?`");
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtMileage
		// 
		this.txtMileage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Left);
		this.txtMileage.Location = new System.Drawing.Point(104, 72);
		this.txtMileage.Name = StringDecoder.DecodeString("7\u001736?;=?\u001F>3.5(");
		this.txtMileage.Size = new System.Drawing.Size(600, 20);
		StatusBarHelper.SetStatusBarText(this.txtMileage, StringDecoder.DecodeString(""));
		this.txtMileage.TabIndex = 5;
		this.txtMileage.Text = StringDecoder.DecodeString("");
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(8, 128);
		this.label4.Name = StringDecoder.DecodeString(" 8.86'-6");
		this.label4.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.label4, StringDecoder.DecodeString(""));
		this.label4.TabIndex = 8;
		this.label4.Text = StringDecoder.DecodeString("|\u001E?)9(3*.354`");
		this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// Desc
		// 
		this.Desc.AcceptsReturn = true;
		this.Desc.AlwaysInEditMode = true;
		this.Desc.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right) 
			| System.Windows.Forms.AnchorStyles.Left));
		this.Desc.Location = new System.Drawing.Point(8, 152);
		this.Desc.Multiline = true;
		this.Desc.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.Desc.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.Desc.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		this.Desc.Size = new System.Drawing.Size(696, 120);
		StatusBarHelper.SetStatusBarText(this.Desc, StringDecoder.DecodeString(""));
		this.Desc.TabIndex = 9;
		// 
		// label5
		// 
		this.label5.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.label5.Location = new System.Drawing.Point(8, 280);
		this.label5.Name = StringDecoder.DecodeString("=$9.9<</4");
		this.label5.Size = new System.Drawing.Size(48, 23);
		StatusBarHelper.SetStatusBarText(this.label5, StringDecoder.DecodeString(""));
		this.label5.TabIndex = 10;
		this.label5.Text = StringDecoder.DecodeString("\u0019(?;.?>`");
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtDateCreated
		// 
		this.txtDateCreated.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.txtDateCreated.Location = new System.Drawing.Point(56, 280);
		this.txtDateCreated.Name = StringDecoder.DecodeString("7\u0019(?;.?>\u001F>3.5(");
		this.txtDateCreated.ReadOnly = true;
		this.txtDateCreated.Size = new System.Drawing.Size(176, 20);
		StatusBarHelper.SetStatusBarText(this.txtDateCreated, StringDecoder.DecodeString(""));
		this.txtDateCreated.TabIndex = 11;
		this.txtDateCreated.TabStop = false;
		this.txtDateCreated.Text = StringDecoder.DecodeString(".?\".\u00185\"k");
		// 
		// label6
		// 
		this.label6.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.label6.Location = new System.Drawing.Point(240, 280);
		this.label6.Name = StringDecoder.DecodeString("$\")),27w");
		this.label6.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.label6, StringDecoder.DecodeString(""));
		this.label6.TabIndex = 12;
		this.label6.Text = StringDecoder.DecodeString("\u00175>3<3?>`");
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtCompleteOn
		// 
		this.txtCompleteOn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.txtCompleteOn.Location = new System.Drawing.Point(296, 280);
		this.txtCompleteOn.Name = StringDecoder.DecodeString("7\u00175>3<3?>\u001F>3.5(");
		this.txtCompleteOn.ReadOnly = true;
		this.txtCompleteOn.Size = new System.Drawing.Size(176, 20);
		StatusBarHelper.SetStatusBarText(this.txtCompleteOn, StringDecoder.DecodeString(""));
		this.txtCompleteOn.TabIndex = 13;
		this.txtCompleteOn.TabStop = false;
		this.txtCompleteOn.Text = StringDecoder.DecodeString(".?\".\u00185\"k");
		// 
		// label7
		// 
		this.label7.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.label7.Location = new System.Drawing.Point(480, 280);
		this.label7.Name = StringDecoder.DecodeString("\u001f' 73'4*$,,q");
		this.label7.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.label7, StringDecoder.DecodeString(""));
		this.label7.TabIndex = 14;
		this.label7.Text = StringDecoder.DecodeString("\u001957*6?.?>`");
		this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cboDateFinished
		// 
		this.cboDateFinished.Allow2ndPickOnEdit = false;
		this.cboDateFinished.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.cboDateFinished.AutoUpdate = true;
		this.cboDateFinished.Location = new System.Drawing.Point(544, 280);
		this.cboDateFinished.Name = StringDecoder.DecodeString("7\u001957*6?.?>\u001E;.?\u001F>3.5(");
		this.cboDateFinished.NullText = StringDecoder.DecodeString("\u001454?");
		StatusBarHelper.SetStatusBarText(this.cboDateFinished, StringDecoder.DecodeString(""));
		this.cboDateFinished.TabIndex = 15;
		// 
		// chkSynch
		// 
		this.chkSynch.Location = new System.Drawing.Point(8, 104);
		this.chkSynch.Name = StringDecoder.DecodeString("7\u0008?957*/.?\u000E;)1\u001E?;>634?)\u00185\"");
		this.chkSynch.Size = new System.Drawing.Size(320, 20);
		StatusBarHelper.SetStatusBarText(this.chkSynch, StringDecoder.DecodeString(""));
		this.chkSynch.TabIndex = 6;
		this.chkSynch.Text = StringDecoder.DecodeString("\u0011:&#&4'-(*(*z|\u001e$,,");
		this.chkSynch.UseMnemonics = true;
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(336, 104);
		this.button1.Name = StringDecoder.DecodeString("7\u0008?957*/.?\u00145-\u0018/..54");
		this.button1.Size = new System.Drawing.Size(112, 23);
		StatusBarHelper.SetStatusBarText(this.button1, StringDecoder.DecodeString(""));
		this.button1.TabIndex = 7;
		this.button1.Text = StringDecoder.DecodeString("\u0008?957*/.?z|\u00145-");
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// DetailTabJ
		// 
		this.Controls.Add(this.button1);
		this.Controls.Add(this.chkSynch);
		this.Controls.Add(this.cboDateFinished);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.txtDateCreated);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.Desc);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.txtMileage);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.txtCompany);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtBillInfo);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.txtCompleteOn);
		this.Name = StringDecoder.DecodeString("\n\u0013\u001E?.;36)\n;=?");
		this.Size = new System.Drawing.Size(712, 312);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		((System.ComponentModel.ISupportInitialize)(this.Desc)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboDateFinished)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private void	button1_Click(object sender, EventArgs e)
	{
		// Nothing happens when there is no record form. Otherwise the form is fetched again for
		// the call, which receives the tab's last-modified value taken from the record type code.
		if(this.GetRecordInformationForm()!=null)	this.GetRecordInformationForm().SetCompleteWithSynchronize(base.GetRecordTypeCode().GetTabLastModified());
	}
}
