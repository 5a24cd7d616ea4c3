using System.Windows.Forms;

/// <summary>The dialog that edits one step of a goal, opened from the details page of the goal form.</summary>
public class RecordEditDialog : GoalPlanItemDialog
{
	private TextBox titleBox = new TextBox();
	private TextBox descriptionBox = MultilineBox();
	private CheckBox milestoneBox = new CheckBox();
	private CheckBox completedBox = new CheckBox();

	public RecordEditDialog()
	{
		AddRow("Title", titleBox, 20);
		AddRow("Description", descriptionBox, 100);
		milestoneBox.Text = "Milestone";
		AddRow(string.Empty, milestoneBox, 20);
		completedBox.Text = "Completed";
		AddRow(string.Empty, completedBox, 20);
	}

	/// <summary>Shows the step's values.</summary>
	public void a(StepRecord step)
	{
		Text = step.Title;
		titleBox.Text = step.Title;
		descriptionBox.Text = step.Description;
		milestoneBox.Checked = step.IsMilestone;
		completedBox.Checked = step.IsCompleted;
	}

	/// <summary>Writes the edited values into the step.</summary>
	public void b(StepRecord step)
	{
		step.Title = titleBox.Text;
		step.Description = descriptionBox.Text;
		step.IsMilestone = milestoneBox.Checked;
		step.IsCompleted = completedBox.Checked;
	}
}
