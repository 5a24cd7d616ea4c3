using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

/// <summary>The designer part of the weights dialog: one labelled editor a weight, the hub switch, OK and Cancel.</summary>
public partial class WeightsDialog
{
	private void InitializeComponent()
	{
		this.grpBehavior = new UltraGroupBox();
		this.edGrayDate = new ActionTracking();
		this.edNowDate = new ActionTracking();
		this.edRecentDate = new ActionTracking();
		this.edWayCoolDate = new ActionTracking();
		this.edOwnedIcon = new ActionTracking();
		this.edConditionalIcon = new ActionTracking();
		this.edPrettySize = new ActionTracking();
		this.edIconPunch = new ActionTracking();
		this.edHeightPunches = new ActionTracking();
		this.chkSlideHub = new UltraCheckEditor();
		this.btnOK = new UltraButton();
		this.btnCancel = new UltraButton();
		this.grpBehavior.SuspendLayout();
		this.SuspendLayout();

		this.label1 = AddWeight(this.edGrayDate, "Gray date (days):", 0);
		this.label2 = AddWeight(this.edNowDate, "Now date:", 1);
		this.label3 = AddWeight(this.edRecentDate, "Recent date:", 2);
		this.label4 = AddWeight(this.edWayCoolDate, "Way cool date:", 3);
		this.label5 = AddWeight(this.edOwnedIcon, "Owned icons:", 4);
		this.label6 = AddWeight(this.edConditionalIcon, "Conditional icons:", 5);
		this.label7 = AddWeight(this.edPrettySize, "Pretty size:", 6);
		this.label8 = AddWeight(this.edIconPunch, "Icon punch:", 7);
		this.label9 = AddWeight(this.edHeightPunches, "Height punches:", 8);
		this.chkSlideHub.Text = "Slide into hub";
		this.chkSlideHub.Location = new Point(8, 20 + 9 * 28);
		this.chkSlideHub.Size = new Size(200, 24);
		this.grpBehavior.Controls.Add(this.chkSlideHub);
		this.grpBehavior.Text = "Weights";
		this.grpBehavior.Location = new Point(8, 8);
		this.grpBehavior.Size = new Size(296, 300);

		this.btnOK.Text = "OK";
		this.btnOK.DialogResult = DialogResult.OK;
		this.btnOK.Location = new Point(148, 316);
		this.btnCancel.Text = "Cancel";
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.Location = new Point(229, 316);

		this.AcceptButton = this.btnOK;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new Size(312, 348);
		this.Controls.Add(this.grpBehavior);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Weights";
		this.grpBehavior.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	private Label AddWeight(ActionTracking editor, string text, int row)
	{
		Label label = new Label();
		label.Text = text;
		label.Location = new Point(8, 22 + row * 28);
		label.Size = new Size(150, 20);
		editor.Location = new Point(168, 20 + row * 28);
		editor.Size = new Size(112, 20);
		this.grpBehavior.Controls.Add(label);
		this.grpBehavior.Controls.Add(editor);
		return label;
	}
}
