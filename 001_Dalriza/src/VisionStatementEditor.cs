/*
 * A record detail tab that edits two free-text statements of a project, ideal and sufficient, each
 * in a multiline box inside its own panel, with the panels stacked by a vertical layout. LoadData
 * copies the record's IdealVision and SufficientVision strings into the boxes, and SaveData copies
 * the box text back, with no validation beyond the base class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Common.Layout;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;



public class VisionStatementEditor : RecordDetailForm4.ParentFormTab
{
	private System.ComponentModel.IContainer components;
	private SpringerLayout springer;

	private System.Windows.Forms.Panel idealVisionGroupBox;
	private ActionTrackingBase txtIdealVision;
	private System.Windows.Forms.Label idealVisionLabel;
	private System.Windows.Forms.Panel sufficientVisionGroupBox;
	private ActionTrackingBase txtSufficientVision;
	private System.Windows.Forms.Label companyLabel;

	public VisionStatementEditor()
	{
		components = null;
		#region springer setup
		InitializeComponent();
		// InitializeComponent runs first, so the two panels exist before the layout registers
		// them.
		springer = new SpringerLayout(components);
		springer.ParentControl = this;
		springer.Orientation = SpringerOrientation.Vertical;
		springer.AddControl(idealVisionGroupBox,1);
		springer.AddControl(sufficientVisionGroupBox,1);
		#endregion
	}


	protected override void InitializeControls()
	{
		base.InitializeControls();

	
	}



	protected override void LoadData(bool init)
	{
		base.LoadData (init);

		ProjectRecord opt = GetRecordInformationForm();
		
        txtIdealVision.Text = opt.IdealVision;
        txtSufficientVision.Text = opt.SufficientVision;
	
	}



	protected override void SaveData()
	{
		base.SaveData ();

        ProjectRecord opt = GetRecordInformationForm(); 

        opt.IdealVision = txtIdealVision.Text;
        opt.SufficientVision = txtSufficientVision.Text;

	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
			return false;

		return true;
	}


	protected override void Dispose(bool disposing)
	{
		// components is disposed only when disposing is true and it has been set.
		if(disposing && components != null)
			components.Dispose();
		
		base.Dispose(disposing);

	}

	private void InitializeComponent()
	{
		this.idealVisionGroupBox = new System.Windows.Forms.Panel();
		this.txtIdealVision = new ActionTrackingBase();
		this.idealVisionLabel = new System.Windows.Forms.Label();
		this.sufficientVisionGroupBox = new System.Windows.Forms.Panel();
		this.txtSufficientVision = new ActionTrackingBase();
		this.companyLabel = new System.Windows.Forms.Label();
		this.idealVisionGroupBox.SuspendLayout();
		this.sufficientVisionGroupBox.SuspendLayout();
		this.SuspendLayout();
		// 
		// idealVisionGroupBox
		// 
		this.idealVisionGroupBox.Controls.Add(this.txtIdealVision);
		this.idealVisionGroupBox.Controls.Add(this.idealVisionLabel);
		this.idealVisionGroupBox.Location = new System.Drawing.Point(0, 0);
		this.idealVisionGroupBox.Name = StringDecoder.DecodeString("7\u0013>?;6\u000C3)354\n;4?6");
		this.idealVisionGroupBox.Size = new System.Drawing.Size(464, 100);
		StatusBarHelper.SetStatusBarText(this.idealVisionGroupBox, "");
		this.idealVisionGroupBox.TabIndex = 0;
		// 
		// txtIdealVision
		// 
		this.txtIdealVision.AcceptsReturn = true;
		this.txtIdealVision.AlwaysInEditMode = true;
		this.txtIdealVision.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.txtIdealVision.Location = new System.Drawing.Point(8, 32);
		this.txtIdealVision.Multiline = true;
		this.txtIdealVision.Name = StringDecoder.DecodeString("7\u0013>?;6\u000C3)354\u001F>3.5(");
		this.txtIdealVision.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtIdealVision.Size = new System.Drawing.Size(448, 64);
		StatusBarHelper.SetStatusBarText(this.txtIdealVision, "");
		this.txtIdealVision.TabIndex = 1;
		// 
		// idealVisionLabel
		// 
		this.idealVisionLabel.Location = new System.Drawing.Point(8, 8);
		this.idealVisionLabel.Name = StringDecoder.DecodeString("7\u0013>?;6\u000C3)354\u0016;8?6");
		this.idealVisionLabel.Size = new System.Drawing.Size(72, 23);
		StatusBarHelper.SetStatusBarText(this.idealVisionLabel, "");
		this.idealVisionLabel.TabIndex = 0;
		this.idealVisionLabel.Text = "";
		this.idealVisionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// sufficientVisionGroupBox
		// 
		this.sufficientVisionGroupBox.Controls.Add(this.txtSufficientVision);
		this.sufficientVisionGroupBox.Controls.Add(this.companyLabel);
		this.sufficientVisionGroupBox.Location = new System.Drawing.Point(0, 104);
		this.sufficientVisionGroupBox.Name = StringDecoder.DecodeString("7\t/<<393?4.\u000C3)354\n;4?6");
		this.sufficientVisionGroupBox.Size = new System.Drawing.Size(464, 100);
		StatusBarHelper.SetStatusBarText(this.sufficientVisionGroupBox, "");
		this.sufficientVisionGroupBox.TabIndex = 1;
		// 
		// txtSufficientVision
		// 
		this.txtSufficientVision.AcceptsReturn = true;
		this.txtSufficientVision.AlwaysInEditMode = true;
		this.txtSufficientVision.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.txtSufficientVision.Location = new System.Drawing.Point(8, 32);
		this.txtSufficientVision.Multiline = true;
		this.txtSufficientVision.Name = StringDecoder.DecodeString("7\t/<<393?4.\u000C3)354\u001F>3.5(");
		this.txtSufficientVision.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtSufficientVision.Size = new System.Drawing.Size(448, 64);
		StatusBarHelper.SetStatusBarText(this.txtSufficientVision, "");
		this.txtSufficientVision.TabIndex = 1;
		// 
		// companyLabel
		// 
		this.companyLabel.Location = new System.Drawing.Point(8, 8);
		this.companyLabel.Name = "";
		this.companyLabel.Size = new System.Drawing.Size(96, 23);
		StatusBarHelper.SetStatusBarText(this.companyLabel, "");
		this.companyLabel.TabIndex = 0;
		this.companyLabel.Text = "";
		this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// VisionStatementEditor
		// 
		this.Controls.Add(this.idealVisionGroupBox);
		this.Controls.Add(this.sufficientVisionGroupBox);
		this.Name = StringDecoder.DecodeString("\n\u0013\u000C3)354\n;=?");
		this.Size = new System.Drawing.Size(464, 216);
		StatusBarHelper.SetStatusBarText(this, "");
		this.idealVisionGroupBox.ResumeLayout(false);
		this.sufficientVisionGroupBox.ResumeLayout(false);
		this.ResumeLayout(false);
	}


}
