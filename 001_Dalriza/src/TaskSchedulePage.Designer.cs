using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// The designer part of TaskSchedulePage (the schedule tab of the task form): the date, effort,
// cost and constraint editors its code fills and reads, laid out in rows, with the handlers its
// code has for them.
public partial class TaskSchedulePage
{
	private DateTimeInput targetStartPicker;
	private DateTimeInput targetEndPicker;
	private DateTimeInput deferredPicker;
	private DateTimeInput actualStartPicker;
	private DateTimeInput completedPicker;
	private DateTimeInput constraintDatePicker;
	private TextBox percentCompleteField;
	private TextBox expectedEffortField;
	private TextBox effortLeftField;
	private TextBox durationField;
	private TextBox expectedCostLowField;
	private TextBox expectedCostHighField;
	private TextBox actualCostField;
	private TextBox actualEffortField;
	private TextBox wbsField;
	private TextBox leadTimeField;
	private CheckBox Effort_Driven_Check;
	private CheckBox Has_Is_Milestone_Checkbox;
	private CheckBox TBD_CheckBox;
	private ChartSelectorCombo constraintTypeField;
	private Label dateRangeLabel;
	private Label mdAverageLbl;
	private Label mdOptimisticLbl;
	private Label mdPessimisticLbl;
	private Label effortLeftLeadControl;
	private Label effortLeftControl1;
	private Label effortLeftControl2;
	private Label effortLeftControl3;
	private Label BillingAverage_LBL;
	private Label expectedCostControl1;
	private Label expectedCostControl2;
	private Label PercentComplete_LBL;
	private Button AdjustPercent_Friendly_Button;
	private Button Focus_Percent_Button;
	private NoteItemView taskResourceGrid;

	private void InitializeComponent()
	{
		components = new Container();
		SuspendLayout();
		targetStartPicker = new DateTimeInput();
		targetEndPicker = new DateTimeInput();
		deferredPicker = new DateTimeInput();
		actualStartPicker = new DateTimeInput();
		completedPicker = new DateTimeInput();
		constraintDatePicker = new DateTimeInput();
		percentCompleteField = new TextBox();
		expectedEffortField = new TextBox();
		effortLeftField = new TextBox();
		durationField = new TextBox();
		expectedCostLowField = new TextBox();
		expectedCostHighField = new TextBox();
		actualCostField = new TextBox();
		actualEffortField = new TextBox();
		wbsField = new TextBox();
		leadTimeField = new TextBox();
		Effort_Driven_Check = new CheckBox();
		Has_Is_Milestone_Checkbox = new CheckBox();
		TBD_CheckBox = new CheckBox();
		constraintTypeField = new ChartSelectorCombo();
		dateRangeLabel = new Label();
		mdAverageLbl = NewLabel("Expected");
		mdOptimisticLbl = NewLabel("Low");
		mdPessimisticLbl = NewLabel("High");
		effortLeftLeadControl = NewLabel("Effort left:");
		effortLeftControl1 = NewLabel("");
		effortLeftControl2 = NewLabel("");
		effortLeftControl3 = NewLabel("");
		BillingAverage_LBL = NewLabel("Expected cost:");
		expectedCostControl1 = NewLabel("Low");
		expectedCostControl2 = NewLabel("High");
		PercentComplete_LBL = NewLabel("% complete:");
		AdjustPercent_Friendly_Button = new Button();
		Focus_Percent_Button = new Button();
		taskResourceGrid = new NoteItemView();

		Effort_Driven_Check.Text = "Effort driven";
		Has_Is_Milestone_Checkbox.Text = "Milestone";
		TBD_CheckBox.Text = "Effort:";

		// Rows of a label and its editors, from the top.
		Control[][] rows = new Control[][] {
			new Control[] { NewLabel("Start:"), targetStartPicker, NewLabel("Finish:"), targetEndPicker },
			new Control[] { NewLabel("Deferred:"), deferredPicker, dateRangeLabel },
			new Control[] { NewLabel("Actual start:"), actualStartPicker, NewLabel("Completed:"), completedPicker },
			new Control[] { PercentComplete_LBL, percentCompleteField, AdjustPercent_Friendly_Button, Focus_Percent_Button },
			new Control[] { TBD_CheckBox, mdAverageLbl, mdOptimisticLbl, mdPessimisticLbl },
			new Control[] { NewLabel("Expected effort:"), expectedEffortField, Effort_Driven_Check, Has_Is_Milestone_Checkbox },
			new Control[] { effortLeftLeadControl, effortLeftField, effortLeftControl1, effortLeftControl2, effortLeftControl3 },
			new Control[] { NewLabel("Duration:"), durationField, NewLabel("Actual effort:"), actualEffortField },
			new Control[] { BillingAverage_LBL, expectedCostControl1, expectedCostLowField, expectedCostControl2, expectedCostHighField },
			new Control[] { NewLabel("Actual cost:"), actualCostField, NewLabel("Lead time:"), leadTimeField },
			new Control[] { NewLabel("Constraint:"), constraintTypeField, constraintDatePicker },
			new Control[] { NewLabel("WBS:"), wbsField },
		};
		int y = 8;
		foreach (Control[] row in rows)
		{
			int x = 8;
			foreach (Control control in row)
			{
				control.Location = new Point(x, y);
				control.Width = control is Label || control is CheckBox || control is Button ? 100 : 140;
				Controls.Add(control);
				x += control.Width + 6;
			}
			y += 28;
		}
		taskResourceGrid.Location = new Point(8, y);
		taskResourceGrid.Size = new Size(560, 120);
		taskResourceGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(taskResourceGrid);

		Effort_Driven_Check.CheckedChanged += new EventHandler(ShowEffortControls);
		constraintTypeField.SelectionChanged += new EventHandler(ShowConstraintControls);
		Size = new Size(580, y + 130);
		ResumeLayout(false);
	}

	private static Label NewLabel(string text)
	{
		Label label = new Label();
		label.Text = text;
		label.TextAlign = ContentAlignment.MiddleLeft;
		return label;
	}
}
