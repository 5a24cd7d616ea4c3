/*
 * A wizard page with thirteen check boxes, each tied to one DefaultResultAreas value, plus a text
 * label and a link label. LoadData reads each area's state from FrameWrk().IsDefaultResultArea
 * into its box. SaveData writes every box back, adding the area when the box is checked and
 * removing it when it is not. Both overrides call the base class's version first. The designer
 * checks every box, but once LoadData has run, the state shown comes from FrameWrk(). The link
 * passes a decoded string to WizardForm.TechSupportButton_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Dalriza.Achieve;
using Dalriza.Achieve.Model;


public class ResultAreasForm : WizardForm.WizardFormAccessor
{
	private ResourceTextLabel m_gp;
    private System.Windows.Forms.LinkLabel infoLinkLabel;
    private CheckBox chkbChildren;
    private CheckBox chkbHealthAndFitness;
    private CheckBox chkbCareer;
    private CheckBox chkbFun;
    private CheckBox chkbFriends;
    private CheckBox chkbRelaxation;
    private CheckBox chkbPersonalDevelopment;
    private CheckBox chkbSpiritual;
    private CheckBox chkbFinancial;
    private CheckBox chkbFamily;
    private CheckBox chkbHome;
    private CheckBox chkbCommunityLegacy;
	/// <summary>
	/// Initialised to null, and Dispose only disposes it when it is non-null.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public ResultAreasForm()
	{
		InitializeComponent();
		// Called after InitializeComponent because m_gp is created there.
		m_gp.Assign(GetType().Assembly );
	}


	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	/// <summary>
	/// Copies the stored default result areas into the thirteen boxes. The on flag is only passed
	/// on to the base class, and the base call comes first so its work is done before the boxes are
	/// set. Every box is assigned, so a box the designer checked ends up unchecked when its area is
	/// not a default.
	/// </summary>
	protected override void LoadData(bool on)
	{
		base.LoadData(on);
        chkbCareer.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Career);
        chkbChildren.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Children);
        chkbCommunityLegacy.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.CommunityLegacy);
        chkbFamily.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Family);
        chkbFinancial.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Financial);   
        chkbFriends.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Friends);
        chkbFun.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Fun);
        chkbHealthAndFitness.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.HealthAndFitness);
        chkbHome.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Home);
        chkbPersonalDevelopment.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.PersonalDevelopment);
        chkbRelaxation.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Relaxation);
        // chkbRomance is declared at the end of the class, but it is created in
        // InitializeComponent like the other boxes, so it is set here the same way.
        chkbRomance.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Romance);
        chkbSpiritual.Checked = this.FrameWrk().IsDefaultResultArea(DefaultResultAreas.Spiritual);
	}

	/// <summary>
	/// Writes all thirteen boxes back with one Add or Remove call per area, so every area gets an
	/// explicit call on each save. For example, clearing only Fun gives twelve AddDefaultResultArea
	/// calls and one RemoveDefaultResultArea(DefaultResultAreas.Fun).
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();
        // Each block keeps the same box-to-enum pairing as LoadData. A new area needs a field, a
        // box in InitializeComponent and a line in both LoadData and SaveData.
        if(chkbCareer.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Career);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Career);
        }
        if(chkbChildren.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Children);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Children);
        }
        if(chkbCommunityLegacy.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.CommunityLegacy);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.CommunityLegacy);
        }
        if(chkbFamily.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Family);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Family);
        }
        if(chkbFinancial.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Financial);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Financial);
        }
        if(chkbFriends.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Friends);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Friends);
        }
        if(chkbFun.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Fun);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Fun);
        }
        if(chkbHealthAndFitness.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.HealthAndFitness);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.HealthAndFitness);
        }
        if(chkbHome.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Home);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Home);
        }
        if(chkbPersonalDevelopment.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.PersonalDevelopment);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.PersonalDevelopment);
        }
        if(chkbRelaxation.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Relaxation);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Relaxation);
        }
        if(chkbRomance.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Romance);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Romance);
        }
        if(chkbSpiritual.Checked)
        {
            this.FrameWrk().AddDefaultResultArea(DefaultResultAreas.Spiritual);
        }
        else
        {
            this.FrameWrk().RemoveDefaultResultArea(DefaultResultAreas.Spiritual);
        }
	}

	#region Component Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.m_gp = new ResourceTextLabel();
        this.infoLinkLabel = new System.Windows.Forms.LinkLabel();
        this.chkbRomance = new System.Windows.Forms.CheckBox();
        this.chkbChildren = new System.Windows.Forms.CheckBox();
        this.chkbHealthAndFitness = new System.Windows.Forms.CheckBox();
        this.chkbFamily = new System.Windows.Forms.CheckBox();
        this.chkbFun = new System.Windows.Forms.CheckBox();
        this.chkbFriends = new System.Windows.Forms.CheckBox();
        this.chkbRelaxation = new System.Windows.Forms.CheckBox();
        this.chkbPersonalDevelopment = new System.Windows.Forms.CheckBox();
        this.chkbSpiritual = new System.Windows.Forms.CheckBox();
        this.chkbFinancial = new System.Windows.Forms.CheckBox();
        this.chkbCareer = new System.Windows.Forms.CheckBox();
        this.chkbHome = new System.Windows.Forms.CheckBox();
        this.chkbCommunityLegacy = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // m_gp
        // 
        this.m_gp.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        this.m_gp.BackColor = System.Drawing.SystemColors.Window;
        this.m_gp.Location = new System.Drawing.Point(8, 8);
        this.m_gp.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0016;8?6");
        this.m_gp.SategyName = "";
        this.m_gp.Size = new System.Drawing.Size(624, 224);
        StatusBarHelper.SetStatusBarText(this.m_gp, "");
        this.m_gp.TabIndex = 0;
        // 
        // infoLinkLabel
        // 
        this.infoLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
        this.infoLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.infoLinkLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.infoLinkLabel.Location = new System.Drawing.Point(8, 368);
        this.infoLinkLabel.Name = StringDecoder.DecodeString("7\u0016?;(4\u00175(?\u001B85/.\u0008?)/6.\u001B(?;)\u0012?6*");
        this.infoLinkLabel.Size = new System.Drawing.Size(616, 16);
        StatusBarHelper.SetStatusBarText(this.infoLinkLabel, "");
        this.infoLinkLabel.TabIndex = 14;
        this.infoLinkLabel.TabStop = true;
        this.infoLinkLabel.Text = "";
        this.infoLinkLabel.VisitedLinkColor = System.Drawing.Color.Blue;
        this.infoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OutlookLinkLabel_LinkClicked);
        // 
        // chkbRomance
        // 
        this.chkbRomance.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbRomance.Checked = true;
        this.chkbRomance.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbRomance.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbRomance.Location = new System.Drawing.Point(8, 240);
        this.chkbRomance.Name = StringDecoder.DecodeString("7\u000857;49?\u00185\"");
        this.chkbRomance.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbRomance, "");
        this.chkbRomance.TabIndex = 1;
        this.chkbRomance.Text = StringDecoder.DecodeString("|\u000857;49?");
        // 
        // chkbChildren
        // 
        this.chkbChildren.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbChildren.Checked = true;
        this.chkbChildren.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbChildren.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbChildren.Location = new System.Drawing.Point(120, 240);
        this.chkbChildren.Name = StringDecoder.DecodeString("7\u0019236>(?4\u00185\"");
        this.chkbChildren.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbChildren, "");
        this.chkbChildren.TabIndex = 2;
        this.chkbChildren.Text = StringDecoder.DecodeString("\u0019236|>(?4");
        // 
        // chkbHealthAndFitness
        // 
        this.chkbHealthAndFitness.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbHealthAndFitness.Checked = true;
        this.chkbHealthAndFitness.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbHealthAndFitness.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbHealthAndFitness.Location = new System.Drawing.Point(232, 240);
        this.chkbHealthAndFitness.Name = StringDecoder.DecodeString("7\u0012?;6.2\u001B4>\u001C3.4?))\u00185\"");
        this.chkbHealthAndFitness.Size = new System.Drawing.Size(136, 24);
        StatusBarHelper.SetStatusBarText(this.chkbHealthAndFitness, "");
        this.chkbHealthAndFitness.TabIndex = 3;
        this.chkbHealthAndFitness.Text = "J)<=.,H=0)5+)15,";
        // 
        // chkbFamily
        // 
        this.chkbFamily.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbFamily.Checked = true;
        this.chkbFamily.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbFamily.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbFamily.Location = new System.Drawing.Point(376, 240);
        this.chkbFamily.Name = StringDecoder.DecodeString("7\u001C;736#\u00185\"");
        StatusBarHelper.SetStatusBarText(this.chkbFamily, "");
        this.chkbFamily.TabIndex = 4;
        this.chkbFamily.Text = StringDecoder.DecodeString("\u001C;|736#");
        // 
        // chkbFun
        // 
        this.chkbFun.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbFun.Checked = true;
        this.chkbFun.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbFun.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbFun.Location = new System.Drawing.Point(488, 240);
        this.chkbFun.Name = StringDecoder.DecodeString("7\u001C/4\u00185\"");
        StatusBarHelper.SetStatusBarText(this.chkbFun, "");
        this.chkbFun.TabIndex = 5;
        this.chkbFun.Text = StringDecoder.DecodeString("\u001C|/4");
        // 
        // chkbFriends
        // 
        this.chkbFriends.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbFriends.Checked = true;
        this.chkbFriends.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbFriends.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbFriends.Location = new System.Drawing.Point(8, 272);
        this.chkbFriends.Name = StringDecoder.DecodeString("7\u001C(3?4>)\u00185\"");
        this.chkbFriends.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbFriends, "");
        this.chkbFriends.TabIndex = 6;
        this.chkbFriends.Text = StringDecoder.DecodeString("\u001C(|3?4>)");
        // 
        // chkbRelaxation
        // 
        this.chkbRelaxation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbRelaxation.Checked = true;
        this.chkbRelaxation.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbRelaxation.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbRelaxation.Location = new System.Drawing.Point(120, 272);
        this.chkbRelaxation.Name = StringDecoder.DecodeString("7\u0008?6;\";.354\u00185\"");
        this.chkbRelaxation.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbRelaxation, "");
        this.chkbRelaxation.TabIndex = 7;
        this.chkbRelaxation.Text = StringDecoder.DecodeString("\u0008?6;|\";.354");
        // 
        // chkbPersonalDevelopment
        // 
        this.chkbPersonalDevelopment.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbPersonalDevelopment.Checked = true;
        this.chkbPersonalDevelopment.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbPersonalDevelopment.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbPersonalDevelopment.Location = new System.Drawing.Point(232, 272);
        this.chkbPersonalDevelopment.Name = StringDecoder.DecodeString("7\n?()54;6\u001E?,?65*7?4.\u00185\"");
        this.chkbPersonalDevelopment.Size = new System.Drawing.Size(136, 24);
        StatusBarHelper.SetStatusBarText(this.chkbPersonalDevelopment, "");
        this.chkbPersonalDevelopment.TabIndex = 8;
        this.chkbPersonalDevelopment.Text = "O.,3+054)-7<,+<;,+)-0>.+5*3><";
        // 
        // chkbSpiritual
        // 
        this.chkbSpiritual.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbSpiritual.Checked = true;
        this.chkbSpiritual.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbSpiritual.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbSpiritual.Location = new System.Drawing.Point(376, 272);
        this.chkbSpiritual.Name = StringDecoder.DecodeString("7\t*3(3./;6\u00185\"");
        StatusBarHelper.SetStatusBarText(this.chkbSpiritual, "");
        this.chkbSpiritual.TabIndex = 9;
        this.chkbSpiritual.Text = StringDecoder.DecodeString("|\t*3(3./;6");
        // 
        // chkbFinancial
        // 
        this.chkbFinancial.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbFinancial.Checked = true;
        this.chkbFinancial.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbFinancial.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbFinancial.Location = new System.Drawing.Point(488, 272);
        this.chkbFinancial.Name = StringDecoder.DecodeString("7\u001C34;493;6\u00185\"");
        StatusBarHelper.SetStatusBarText(this.chkbFinancial, "");
        this.chkbFinancial.TabIndex = 10;
        this.chkbFinancial.Text = StringDecoder.DecodeString("\u001C34;493;|6");
        // 
        // chkbCareer
        // 
        this.chkbCareer.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbCareer.Checked = true;
        this.chkbCareer.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbCareer.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbCareer.Location = new System.Drawing.Point(8, 304);
        this.chkbCareer.Name = StringDecoder.DecodeString("7\u0019;(??(\u00185\"");
        this.chkbCareer.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbCareer, "");
        this.chkbCareer.TabIndex = 11;
        this.chkbCareer.Text = StringDecoder.DecodeString("|\u0019;(??(");
        // 
        // chkbHome
        // 
        this.chkbHome.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbHome.Checked = true;
        this.chkbHome.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbHome.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbHome.Location = new System.Drawing.Point(120, 304);
        this.chkbHome.Name = StringDecoder.DecodeString("7\u001257?\u00185\"");
        this.chkbHome.Size = new System.Drawing.Size(96, 24);
        StatusBarHelper.SetStatusBarText(this.chkbHome, "");
        this.chkbHome.TabIndex = 12;
        this.chkbHome.Text = StringDecoder.DecodeString("|\u001257?");
        // 
        // chkbCommunityLegacy
        // 
        this.chkbCommunityLegacy.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
        this.chkbCommunityLegacy.Checked = true;
        this.chkbCommunityLegacy.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkbCommunityLegacy.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.chkbCommunityLegacy.Location = new System.Drawing.Point(232, 304);
        this.chkbCommunityLegacy.Name = StringDecoder.DecodeString("7\u0019577/43.#\u0016?=;9#\u00185\"");
        this.chkbCommunityLegacy.Size = new System.Drawing.Size(136, 24);
        StatusBarHelper.SetStatusBarText(this.chkbCommunityLegacy, "");
        this.chkbCommunityLegacy.TabIndex = 13;
        this.chkbCommunityLegacy.Text = "=<:;017!8,:7*(=,4;@";
        // 
        // ResultAreasForm
        // 
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.chkbRomance);
        this.Controls.Add(this.infoLinkLabel);
        this.Controls.Add(this.m_gp);
        this.Controls.Add(this.chkbChildren);
        this.Controls.Add(this.chkbHealthAndFitness);
        this.Controls.Add(this.chkbFamily);
        this.Controls.Add(this.chkbFun);
        this.Controls.Add(this.chkbFriends);
        this.Controls.Add(this.chkbRelaxation);
        this.Controls.Add(this.chkbPersonalDevelopment);
        this.Controls.Add(this.chkbSpiritual);
        this.Controls.Add(this.chkbFinancial);
        this.Controls.Add(this.chkbCareer);
        this.Controls.Add(this.chkbHome);
        this.Controls.Add(this.chkbCommunityLegacy);
        this.Name = StringDecoder.DecodeString("\u001D\t\0\u0005\u0008?)/6.\u001B(?;)\n;=?");
        this.Size = new System.Drawing.Size(632, 392);
        StatusBarHelper.SetStatusBarText(this, "");
        this.ResumeLayout(false);
    }

	#endregion		
	/// <summary>
	/// Wired to infoLinkLabel.LinkClicked in InitializeComponent. It passes a decoded string to
	/// WizardForm.TechSupportButton_Click.
	/// </summary>
	private void OutlookLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		WizardForm.TechSupportButton_Click(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;)"));
    }
    private CheckBox chkbRomance;
}
