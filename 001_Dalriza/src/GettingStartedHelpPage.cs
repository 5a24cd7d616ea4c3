/*
 * Wizard page holding one formatted help label anchored on all four sides, so it resizes with the
 * page. Any link clicked in the label calls WizardForm.TechSupportButton_Click.
 */
using System.ComponentModel;
using System.Drawing;

/// <summary>A page of the getting started wizard: a formatted help text with links.</summary>
public class GettingStartedHelpPage : WizardForm.WizardFormAccessor
{
	private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel helpLinkLabel;

	private System.ComponentModel.Container components;

	public GettingStartedHelpPage()
	{
		// InitializeComponent never assigns components, so it stays null and Dispose only calls
		// base.Dispose.
		this.components = null;
		this.InitializeComponent();
	}


	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}


	private void InitializeComponent()
	{
		this.helpLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
		this.SuspendLayout();
		this.helpLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.helpLinkLabel.Location = new System.Drawing.Point(8, 8);
		this.helpLinkLabel.Name = StringDecoder.DecodeString("│¤¥§ª¦ú±¬å£¾¤ª¦¡ª¢");
		this.helpLinkLabel.Size = new System.Drawing.Size(766, 472);
		StatusBarHelper.SetStatusBarText(this.helpLinkLabel, StringDecoder.DecodeString("§·©ú»§õ½£¤Õú½£¤Õ§·¬§¥ã"));
		this.helpLinkLabel.TabIndex = 0;
		this.helpLinkLabel.TabStop = true;
		this.helpLinkLabel.Value = StringDecoder.DecodeString("f*z).#6?gx.?\".w;63=4`\u0016?<.axdf)*;4z).#6?gx<54.w<;736#`\u000C?(>;4;az<54.w)3 ?`kj*.axdf)*;4z).#6?gx9565(`\u00186/?az<54.w-?3=2.`856>az<54.w)3 ?`kh*.axd\t;,34=z\u00035/(z\u001E;.;fu)*;4df8(udf8(ud\u001B923?,?z\n6;44?(z).5(?)z;66z#5/(z>;.;z34z;z<36?z-3.2z;zt;92z<36?z?\".?4)354tf8(udf8(ud\u00035/z4??>z.5z*391z;z4;7?z;4>z659;.354z<5(z.23)z>;.;z<36?z.5z);,?z#5/(z92;4=?)tz\u001C5(z?\";7*6?vz#5/z95/6>z9;66z3.z}\u0017#\u001E;.;}z;4>z).5(?z3.z34z.2?z}\u0017#z\u001E59/7?4.)}z<56>?(tz\u0016?.})z>5z.2;.z45-vz96391z54z.2?z6341z8?65-z.5z9(?;.?z#5/(z\u001B923?,?z\n6;44?(z>;.;z<36?tttf8(udf8(udf;z2(?<gx\u0019(?;.?\u001E;.;\u001C36?xd\u00196391z\u0012?(?z.5z\u0019(?;.?z\u00035/(z\u001B923?,?z\n6;44?(z\u001E;.;z\u001C36?fu;df8(udf8(udf)*;4z).#6?gx9565(`\u00186/?az<54.w-?3=2.`856>az<54.w)3 ?`kh*.axd\u001B/.5w\t;,34=z\u00035/(z\u00192;4=?)f8(udf8(udf)*;4z).#6?gx9565(`yiiiiiiaz<54.w<;736#`\u000C?(>;4;az<54.w-?3=2.`45(7;6az<54.w)3 ?`kj*.az.?\".w;63=4`\u0016?<.axd\u0018#z>?<;/6.vz\u001B923?,?z\n6;44?(z-366z;/.5w);,?z.2?z6;.?).z92;4=?)z.5z#5/(z>;.;z<36?z?,?(#zoz734/.?)tz\u00035/z9;4z92;4=?z25-z5<.?4z.2?z;/.5w);,?z3)z*?(<5(7?>zr5(z>3);86?z3.z957*6?.?6#sz/)34=z.2?z\u000E556)zw|=.az\u0015*.354)z7?4/z3.?7zr6551z34z.2?z\t;,?z.;8z5<z.2?z\u0015*.354)z>3;65=sf8(udf8(udf)*;4z).#6?gx9565(`\u00186/?az<54.w-?3=2.`856>az<54.w)3 ?`kh*.axd\u001F4;8634=z\u001B/.5w\u0018;91/*)f8(udf8(udf)*;4z).#6?gx9565(`\u00186;91az<54.w-?3=2.`45(7;6az<54.w)3 ?`kj*.axd\u001B923?,?z\n6;44?(z9;4z9(?;.?z;z8;91/*z5<z#5/(z>;.;z<36?z?,?(#z.37?z#5/z);,?z3.tz\u0013z(?9577?4>z?4;8634=z.23)z<?;./(?z34z9;)?z)57?.234=z2;**?4)z.5z#5/(z>;.;z<36?z5(z#5/z4??>z.5z=5z8;91z.5z;z*(?,35/)z,?()354tz\u00035/z9;4z?4;86?z3.z/)34=z.2?z\u000E556)zw|=.az\u0015*.354)z7?4/z3.?7zr\t;,?z.;8sf8(udf8(udf)*;4z).#6?gx9565(`\u00186/?az<54.w-?3=2.`856>az<54.w)3 ?`kh*.axd\u001E3)*6;#z\t.#6?z|;7*az\u0019565()f8(udf8(udf)*;4z).#6?gx9565(`\u00186;91az<54.w-?3=2.`45(7;6az<54.w)3 ?`kj*.axd\u001B923?,?z)/**5(.)z)?,?(;6z>3)*6;#z).#6?)z<5(z7?4/)vz.5568;()z;4>z5.2?(z?6?7?4.)tz\u00035/z9;4z92;4=?z.2?z>3)*6;#z).#6?z/)34=z.2?z\u000E556)zw|=.az\u0015*.354)z7?4/z3.?7z/4>?(z.2?z\u001E3)*6;#z.;8tfu)*;4dfu)*;4dfu)*;4dfu)*;4dfu)*;4dfu)*;4dfu)*;4df8(udfu*d");
		this.helpLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.OnLinkClicked);
		this.BackColor = System.Drawing.SystemColors.Window;
		this.Controls.Add(this.helpLinkLabel);
		this.Location = new System.Drawing.Point(8, 8);
		this.Name = StringDecoder.DecodeString("\u001D\t\0\u0005\t;,?\u001E;.;\n;=?");
		this.Size = new System.Drawing.Size(776, 480);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString("ãåú¯µ"));
		this.ResumeLayout(false);
	}


	private void OnLinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
	{
		WizardForm.TechSupportButton_Click();
	}
}
