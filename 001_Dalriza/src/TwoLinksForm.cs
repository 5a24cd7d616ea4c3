/*
 * A wizard page with a text label and two link labels stacked beneath it. The constructor builds
 * the controls and then passes this type's assembly to the label. Each link's click handler passes
 * its own decoded string to WizardForm.TechSupportButton_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve;
using Dalriza.Achieve.Model;

public class TwoLinksForm : WizardForm.WizardFormAccessor
{
	private ResourceTextLabel m_gp;
    private LinkLabel infoLinkLabel;
    private LinkLabel contactsLinkLabel;
	private System.ComponentModel.IContainer components = null;

	public TwoLinksForm()
	{
		InitializeComponent();
		// Needs InitializeComponent to have run first, since m_gp is created there.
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


	#region Component Designer generated code
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.m_gp = new ResourceTextLabel();
        this.infoLinkLabel = new System.Windows.Forms.LinkLabel();
        this.contactsLinkLabel = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // m_gp
        // 
        this.m_gp.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        this.m_gp.BackColor = System.Drawing.SystemColors.Window;
        this.m_gp.Location = new System.Drawing.Point(8, 8);
        this.m_gp.Name = StringDecoder.DecodeString("7\t92?>/6?\u0016;8?6");
        this.m_gp.SategyName = "";
        this.m_gp.Size = new System.Drawing.Size(624, 272);
        StatusBarHelper.SetStatusBarText(this.m_gp, "");
        this.m_gp.TabIndex = 0;
        // 
        // infoLinkLabel
        // 
        this.infoLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
        this.infoLinkLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.infoLinkLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.infoLinkLabel.Location = new System.Drawing.Point(8, 288);
        this.infoLinkLabel.Name = StringDecoder.DecodeString("7\u0016?;(4\u00175(?\u001B85/.\t92?>/6?\u0012?6*");
        this.infoLinkLabel.Size = new System.Drawing.Size(616, 16);
        StatusBarHelper.SetStatusBarText(this.infoLinkLabel, "");
        this.infoLinkLabel.TabIndex = 1;
        this.infoLinkLabel.TabStop = true;
        this.infoLinkLabel.Text = "";
        this.infoLinkLabel.VisitedLinkColor = System.Drawing.Color.Purple;
        this.infoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.InfoLinkLabel_LinkClicked);
        // 
        // contactsLinkLabel
        // 
        this.contactsLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
        this.contactsLinkLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000C?(>;4;"), 8.150944F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.contactsLinkLabel.Location = new System.Drawing.Point(8, 312);
        this.contactsLinkLabel.Name = StringDecoder.DecodeString("7\r??16#\n6;4434=\u0016341");
        this.contactsLinkLabel.Size = new System.Drawing.Size(616, 23);
        StatusBarHelper.SetStatusBarText(this.contactsLinkLabel, "");
        this.contactsLinkLabel.TabIndex = 2;
        this.contactsLinkLabel.TabStop = true;
        this.contactsLinkLabel.Text = "";
        this.contactsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ContactsLinkLabel_LinkClicked);
        // 
        // TwoLinksForm
        // 
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.contactsLinkLabel);
        this.Controls.Add(this.infoLinkLabel);
        this.Controls.Add(this.m_gp);
        this.Name = StringDecoder.DecodeString("\u001D\t\0\u0005\t92?>/6?\n;=?");
        this.Size = new System.Drawing.Size(632, 344);
        StatusBarHelper.SetStatusBarText(this, "");
        this.ResumeLayout(false);
    }

	#endregion

	private void InfoLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		WizardForm.TechSupportButton_Click(StringDecoder.DecodeString("\r??16#\t92?>/6?"));
	}

	/// <summary>
	/// Tied to contactsLinkLabel; it passes a different decoded string from the one
	/// InfoLinkLabel_LinkClicked uses.
	/// </summary>
	private void ContactsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		WizardForm.TechSupportButton_Click(StringDecoder.DecodeString("\r??16#\n6;4434=\r3 ;(>"));
	}
}
