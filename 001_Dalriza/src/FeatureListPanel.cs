/*
 * A wizard page showing a wide formatted link label above a caption and a row of six checkboxes,
 * all checked and disabled; loading and saving just defer to the base wizard page.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Font = System.Drawing.Font;

public partial class FeatureListPanel : WizardForm.WizardFormAccessor
{
	public FeatureListPanel()
	{
		components = null;
		SyncItemRecord.Initialize();
		this.InitializeComponent();
	}

	protected override void LoadData(bool on)
	{
		base.LoadData(on);
	}

	protected override void SaveData()
	{
		base.SaveData();
	}

	protected override void Dispose(bool on)
	{
		if (on && components != null)
		{
			components.Dispose();
		}
		base.Dispose(on);
	}

	/// <summary>
	/// Layout stays suspended while controls are created and added, then resumes without forcing an
	/// immediate layout pass.
	/// </summary>
	private void InitializeComponent()
	{
		OptionCheckBox11 = new System.Windows.Forms.CheckBox();
		OptionCheckBox13 = new System.Windows.Forms.CheckBox();
		OptionCheckBox14 = new System.Windows.Forms.CheckBox();
		OptionCheckBox12 = new System.Windows.Forms.CheckBox();
		OptionCheckBox15 = new System.Windows.Forms.CheckBox();
		formattedTextView = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
		OptionCheckBox16 = new System.Windows.Forms.CheckBox();
		captionLabel = new System.Windows.Forms.Label();
		SuspendLayout();
		OptionCheckBox11.Checked = true;
		OptionCheckBox11.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox11.Enabled = false;
		OptionCheckBox11.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox11.Location = new System.Drawing.Point(128, 368);
		OptionCheckBox11.Name = StringDecoder.DecodeString("7\u0012?;6.2\u001B4>\u001C3.4?))\u00185\"");
		StatusBarHelper.SetStatusBarText(OptionCheckBox11, "");
		OptionCheckBox11.TabIndex = 12;
		OptionCheckBox11.Text = "";
		OptionCheckBox13.Checked = true;
		OptionCheckBox13.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox13.Enabled = false;
		OptionCheckBox13.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox13.Location = new System.Drawing.Point(256, 368);
		OptionCheckBox13.Name = StringDecoder.DecodeString("7\n?()54;6\u001E?,?65*7?4.\u00185\"");
		OptionCheckBox13.Size = new System.Drawing.Size(136, 24);
		StatusBarHelper.SetStatusBarText(OptionCheckBox13, "");
		OptionCheckBox13.TabIndex = 13;
		OptionCheckBox13.Text = "";
		OptionCheckBox14.Checked = true;
		OptionCheckBox14.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox14.Enabled = false;
		OptionCheckBox14.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox14.Location = new System.Drawing.Point(416, 368);
		OptionCheckBox14.Name = StringDecoder.DecodeString("7\u001C34;493;6\u00185\"");
		StatusBarHelper.SetStatusBarText(OptionCheckBox14, "");
		OptionCheckBox14.TabIndex = 14;
		OptionCheckBox14.Text = StringDecoder.DecodeString("\u001C34;493;|6");
		OptionCheckBox12.Checked = true;
		OptionCheckBox12.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox12.Enabled = false;
		OptionCheckBox12.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox12.Location = new System.Drawing.Point(8, 368);
		OptionCheckBox12.Name = StringDecoder.DecodeString("7\u0019;(??(\u00185\"");
		OptionCheckBox12.Size = new System.Drawing.Size(96, 24);
		StatusBarHelper.SetStatusBarText(OptionCheckBox12, "");
		OptionCheckBox12.TabIndex = 11;
		OptionCheckBox12.Text = StringDecoder.DecodeString("|\u0019;(??(");
		OptionCheckBox15.Checked = true;
		OptionCheckBox15.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox15.Enabled = false;
		OptionCheckBox15.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox15.Location = new System.Drawing.Point(544, 368);
		OptionCheckBox15.Name = StringDecoder.DecodeString("7\u0008?6;.354)23*)\u00185\"");
		OptionCheckBox15.Size = new System.Drawing.Size(96, 24);
		StatusBarHelper.SetStatusBarText(OptionCheckBox15, "");
		OptionCheckBox15.TabIndex = 15;
		OptionCheckBox15.Text = StringDecoder.DecodeString("|\u0008?6;.354)23*)");
		formattedTextView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		formattedTextView.Location = new System.Drawing.Point(8, 8);
		formattedTextView.Name = StringDecoder.DecodeString("7\u0016;8?6");
		formattedTextView.Size = new System.Drawing.Size(736, 320);
		StatusBarHelper.SetStatusBarText(formattedTextView, "");
		formattedTextView.TabIndex = 10;
		formattedTextView.TabStop = true;
		formattedTextView.Value = "";
		OptionCheckBox16.Checked = true;
		OptionCheckBox16.CheckState = System.Windows.Forms.CheckState.Checked;
		OptionCheckBox16.Enabled = false;
		OptionCheckBox16.FlatStyle = System.Windows.Forms.FlatStyle.System;
		OptionCheckBox16.Location = new System.Drawing.Point(680, 368);
		OptionCheckBox16.Name = StringDecoder.DecodeString("7\r5(1\u0008\u001B\u00185\"");
		OptionCheckBox16.Size = new System.Drawing.Size(56, 24);
		StatusBarHelper.SetStatusBarText(OptionCheckBox16, "");
		OptionCheckBox16.TabIndex = 16;
		OptionCheckBox16.Text = StringDecoder.DecodeString("|\r5(1");
		captionLabel.Location = new System.Drawing.Point(8, 344);
		captionLabel.Name = "label1";
		captionLabel.Size = new System.Drawing.Size(120, 23);
		StatusBarHelper.SetStatusBarText(captionLabel, "");
		captionLabel.TabIndex = 17;
		captionLabel.Text = StringDecoder.DecodeString("\u001E?<;/6.z\u0008?)/6.z\u001B(?;)`");
		BackColor = System.Drawing.SystemColors.Window;
		Controls.Add(captionLabel);
		Controls.Add(formattedTextView);
		Controls.Add(OptionCheckBox11);
		Controls.Add(OptionCheckBox13);
		Controls.Add(OptionCheckBox14);
		Controls.Add(OptionCheckBox12);
		Controls.Add(OptionCheckBox15);
		Controls.Add(OptionCheckBox16);
		Name = StringDecoder.DecodeString("\u001D\t\0\u0005\u0008?)/6.\u001B(?;)\n;=?");
		Size = new System.Drawing.Size(752, 520);
		StatusBarHelper.SetStatusBarText(this, "");
		ResumeLayout(false);
	}
}
