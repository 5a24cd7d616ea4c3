using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The dialog that edits one reward of a goal (title, condition, description, awarded), opened
/// from the rewards page of the goal form.
/// </summary>
public class GoalItemEditForm : Form
{
	private TextBox titleBox = new TextBox();
	private TextBox conditionBox = new TextBox();
	private TextBox descriptionBox = new TextBox();
	private CheckBox awardedBox = new CheckBox();
	private Button okButton = new Button();
	private Button cancelButton = new Button();

	public GoalItemEditForm()
	{
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(360, 250);
		AddRow("Title", titleBox, 8, 20);
		AddRow("Condition", conditionBox, 40, 20);
		descriptionBox.Multiline = true;
		descriptionBox.ScrollBars = ScrollBars.Vertical;
		AddRow("Description", descriptionBox, 72, 100);
		awardedBox.Text = "Awarded";
		awardedBox.Location = new Point(96, 180);
		Controls.Add(awardedBox);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(192, 214);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(276, 214);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	private void AddRow(string label, Control editor, int top, int height)
	{
		Label caption = new Label();
		caption.Text = label;
		caption.Location = new Point(8, top + 3);
		caption.Size = new Size(84, 16);
		editor.Location = new Point(96, top);
		editor.Size = new Size(256, height);
		Controls.Add(caption);
		Controls.Add(editor);
	}

	/// <summary>Shows the reward's values.</summary>
	public void DisplayRow(RewardRecord reward)
	{
		Text = reward.Title;
		titleBox.Text = reward.Title;
		conditionBox.Text = reward.Condition;
		descriptionBox.Text = reward.Description;
		awardedBox.Checked = reward.Awarded;
	}

	/// <summary>Writes the edited values into the reward.</summary>
	public void UpdateRow(RewardRecord reward)
	{
		reward.Title = titleBox.Text;
		reward.Condition = conditionBox.Text;
		reward.Description = descriptionBox.Text;
		reward.Awarded = awardedBox.Checked;
	}
}
