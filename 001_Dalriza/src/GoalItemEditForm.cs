using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The dialog that edits one item of a goal's plan (a reward, an action...): a text box a field,
/// with OK and Cancel.
/// </summary>
public class GoalPlanItemDialog : Form
{
	private Button okButton = new Button();
	private Button cancelButton = new Button();
	private int nextTop = 8;

	public GoalPlanItemDialog()
	{
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	/// <summary>Adds a labelled editor under the ones added before and puts the buttons under it.</summary>
	protected void AddRow(string label, Control editor, int height)
	{
		Label caption = new Label();
		caption.Text = label;
		caption.Location = new Point(8, nextTop + 3);
		caption.Size = new Size(84, 16);
		editor.Location = new Point(96, nextTop);
		editor.Size = new Size(256, height);
		Controls.Add(caption);
		Controls.Add(editor);
		nextTop += height + 12;
		okButton.Location = new Point(192, nextTop);
		cancelButton.Location = new Point(276, nextTop);
		ClientSize = new Size(360, nextTop + 34);
	}

	/// <summary>A text box for longer text.</summary>
	protected static TextBox MultilineBox()
	{
		TextBox box = new TextBox();
		box.Multiline = true;
		box.ScrollBars = ScrollBars.Vertical;
		return box;
	}
}

/// <summary>The dialog that edits one reward of a goal, opened from the rewards page of the goal form.</summary>
public class GoalItemEditForm : GoalPlanItemDialog
{
	private TextBox titleBox = new TextBox();
	private TextBox conditionBox = new TextBox();
	private TextBox descriptionBox = MultilineBox();
	private CheckBox awardedBox = new CheckBox();

	public GoalItemEditForm()
	{
		AddRow("Title", titleBox, 20);
		AddRow("Condition", conditionBox, 20);
		AddRow("Description", descriptionBox, 100);
		awardedBox.Text = "Awarded";
		AddRow(string.Empty, awardedBox, 20);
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

/// <summary>The dialog that edits one action of a goal, opened from the actions page of the goal form.</summary>
public class StrategyEditDialog : GoalPlanItemDialog
{
	private TextBox titleBox = new TextBox();
	private TextBox descriptionBox = MultilineBox();
	private TextBox purposeBox = MultilineBox();

	public StrategyEditDialog()
	{
		AddRow("Title", titleBox, 20);
		AddRow("Description", descriptionBox, 80);
		AddRow("Purpose", purposeBox, 80);
	}

	/// <summary>Shows the action's values.</summary>
	public void LoadMetricDefinition(GoalAction action)
	{
		Text = action.Title;
		titleBox.Text = action.Title;
		descriptionBox.Text = action.Description;
		purposeBox.Text = action.Purpose;
	}

	/// <summary>Writes the edited values into the action.</summary>
	public void UpdateMetricDefinition(GoalAction action)
	{
		action.Title = titleBox.Text;
		action.Description = descriptionBox.Text;
		action.Purpose = purposeBox.Text;
	}
}

/// <summary>The dialog that edits one environment change of a goal, opened from the resources and environment page of the goal form.</summary>
public class GoalLinkEditForm : GoalPlanItemDialog
{
	private TextBox titleBox = new TextBox();
	private TextBox descriptionBox = MultilineBox();

	public GoalLinkEditForm()
	{
		AddRow("Title", titleBox, 20);
		AddRow("Description", descriptionBox, 100);
	}

	public void DisplayRow(ChildEnvironment change)
	{
		Text = change.Title;
		titleBox.Text = change.Title;
		descriptionBox.Text = change.Description;
	}

	public void UpdateRow(ChildEnvironment change)
	{
		change.Title = titleBox.Text;
		change.Description = descriptionBox.Text;
	}
}

/// <summary>The dialog that edits one resource of a goal, opened from the resources and environment page of the goal form.</summary>
public class GoalTaskEditForm : GoalPlanItemDialog
{
	private TextBox titleBox = new TextBox();
	private TextBox descriptionBox = MultilineBox();

	public GoalTaskEditForm()
	{
		AddRow("Title", titleBox, 20);
		AddRow("Description", descriptionBox, 100);
	}

	public void DisplayRow(GoalResource resource)
	{
		Text = resource.Title;
		titleBox.Text = resource.Title;
		descriptionBox.Text = resource.Description;
	}

	public void UpdateRow(GoalResource resource)
	{
		resource.Title = titleBox.Text;
		resource.Description = descriptionBox.Text;
	}
}
