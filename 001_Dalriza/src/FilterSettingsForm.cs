/*
 * Lets the user edit a FilterSettings object through a fixed dialog of numeric editors, check
 * boxes and a category combo. LoadFilter stores the context and the working settings, then pushes
 * every value into its control and refreshes the summary box. SaveFilter reads the controls back
 * into the working settings and copies them to the target when it is a different object. The
 * defaults and weights buttons reuse the stored contextId, viewContext and filterSettings, so
 * LoadFilter must run before SaveFilter, UpdateSummary or either button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

public partial class FilterSettingsForm : Form
{
	private UltraGroupBox weightingGroupBox;

	private Label factorLabel1;

	private ActionTracking factorEditor1;

	private UltraGroupBox filterGroupBox;

	private Label maxEntriesLabel;

	private ActionTracking maxEntriesEditor;

	private CheckBox filterCheckBox1;

	private CheckBox filterCheckBox2;

	private CheckBox filterCheckBox3;

	private CheckBox filterCheckBox4;

	private UltraButton okButton;

	private UltraButton cancelButton;

	private UltraButton defaultsButton;

	private Label factorLabel2;

	private ActionTracking factorEditor2;

	private Label categoryFilterLabel;

	private ChartSelectorCombo categoryFilterCombo;

	private CheckBox filterCheckBox5;

	private Label factorLabel3;

	private ActionTracking factorEditor3;

	private Label factorLabel4;

	private ActionTracking factorEditor4;

	private Label factorLabel5;

	private ActionTracking factorEditor5;

	private Label factorLabel6;

	private ActionTracking factorEditor6;

	private CheckBox filterCheckBox6;

	private UltraButton helpButton;

	private UltraButton weightsButton;

	private CheckBox filterCheckBox7;

	private UltraCheckEditor optionCheckEditor1;

	private Label factorLabel7;

	private ActionTracking factorEditor7;

	private CheckBox filterCheckBox8;

	private UltraCheckEditor optionCheckEditor2;

	private CheckBox filterCheckBox9;

	private CheckBox filterCheckBox10;

	private CheckBox filterCheckBox11;

	private CheckBox filterCheckBox12;

	private Label summaryLabel;

	private TextBox summaryTextBox;

	private UltraButton summaryButton;

	private CheckBox filterCheckBox13;

	private CheckBox filterCheckBox14;

	private CheckBox optionCheckBox;

	/// <summary>
	/// Kept from LoadFilter only so that the defaults and weights buttons can pass the same context
	/// on unchanged.
	/// </summary>
	private long contextId;

	private ViewContext viewContext;

	/// <summary>
	/// Working settings that SaveFilter writes into: either the caller's own object or a private
	/// copy, depending on LoadFilter's copy flag.
	/// </summary>
	private FilterSettings filterSettings;

	private System.ComponentModel.Container components = null;

	public FilterSettingsForm()
	{
		this.InitializeComponent();
		// Fills the combo from the enum type once, so that LoadFilter can later select the item
		// matching ResultAreaCategory.
		EnumBinder.AddCustomizedItems(this.categoryFilterCombo, typeof(Dalriza.Achieve.PTA.TaskChooser.TaskChooserResultAreaCategoryFilter));
	}

	public void LoadFilter(long id, ViewContext context, FilterSettings settings, bool copy)
	{
		this.contextId = id;
		this.viewContext = context;
		// With copy true, edits stay in a private FilterSettings until SaveFilter copies them out;
		// with copy false, SaveFilter writes straight into the caller's object.
		if (copy)
		{
			this.filterSettings = new FilterSettings();
			this.filterSettings.CopyFrom(settings, true);
		}
		else
		{
			this.filterSettings = settings;
		}
		this.factorEditor1.a(settings.GeneralActionLevel);
		this.factorEditor2.a(settings.GeneralGoalPriority);
		this.factorEditor3.a(settings.StatusScoreFactors.InProgressScoreFactor);
		this.factorEditor4.a(settings.StartDateScoreFactors.DeadlineScoreFactor);
		this.factorEditor5.a(settings.StartDateScoreFactors.OverdueScoreFactor);
		this.factorEditor6.a(settings.StartDateScoreFactors.StartDateScoreFactor);
		this.factorEditor7.a(settings.StatusScoreFactors.FocusScoreFactor);
		this.optionCheckEditor1.Checked = settings.UseActivePriorities;
		this.optionCheckEditor2.Checked = settings.IncludeTeamProjects();
		this.maxEntriesEditor.a(settings.MaximumEntries);
		this.filterCheckBox1.Checked = settings.ShowTasks;
		this.filterCheckBox2.Checked = settings.ShowSelfTaskList;
		this.filterCheckBox3.Checked = settings.ShowOnlyHighestPriority;
		this.filterCheckBox4.Checked = settings.ShowDeferred;
		// This box shows the opposite of Critical, and SaveFilter inverts it back, so the two
		// lines must change together.
		this.filterCheckBox5.Checked = !settings.Critical;
		this.filterCheckBox6.Checked = settings.ProjectOrTask;
		this.filterCheckBox8.Checked = settings.IsMyTask;
		this.filterCheckBox7.Checked = settings.ShowCompleted;
		this.filterCheckBox12.Checked = settings.ShowWaiting;
		this.filterCheckBox9.Checked = settings.ShowDelegated;
		this.filterCheckBox11.Checked = settings.ShowPostponed;
		this.filterCheckBox13.Checked = settings.ShowProposed;
		this.filterCheckBox10.Checked = settings.ShowUnscheduled;
		this.filterCheckBox14.Checked = settings.ScoreCountUpUsed;
		this.categoryFilterCombo.SelectMatchingItem((object) settings.ResultAreaCategory, 0);
		this.optionCheckBox.Checked = settings.ShowInProgress;
		// The summary is built from filterSettings, so it shows the loaded values and not later
		// unsaved edits in the controls.
		this.UpdateSummary();
	}

	public void SaveFilter(FilterSettings target)
	{
		FilterSettings settings = this.filterSettings;
		settings.GeneralActionLevel = this.factorEditor1.b();
		settings.GeneralGoalPriority = this.factorEditor2.b();
		settings.StatusScoreFactors.InProgressScoreFactor = this.factorEditor3.b();
		settings.StartDateScoreFactors.DeadlineScoreFactor = this.factorEditor4.b();
		settings.StartDateScoreFactors.OverdueScoreFactor = this.factorEditor5.b();
		settings.StartDateScoreFactors.StartDateScoreFactor = this.factorEditor6.b();
		settings.StatusScoreFactors.FocusScoreFactor = this.factorEditor7.b();
		settings.SetIncludeTeamProjects(this.optionCheckEditor2.Checked);
		settings.UseActivePriorities = this.optionCheckEditor1.Checked;
		// Clamps the entry limit to at least 1: an editor value of 0 or -5 is stored as 1.
		settings.MaximumEntries = System.Math.Max(1, this.maxEntriesEditor.a());
		settings.ShowTasks = this.filterCheckBox1.Checked;
		settings.ShowSelfTaskList = this.filterCheckBox2.Checked;
		settings.ShowOnlyHighestPriority = this.filterCheckBox3.Checked;
		settings.ShowDeferred = this.filterCheckBox4.Checked;
		settings.Critical = !this.filterCheckBox5.Checked;
		settings.ProjectOrTask = this.filterCheckBox6.Checked;
		settings.IsMyTask = this.filterCheckBox8.Checked;
		settings.ShowCompleted = this.filterCheckBox7.Checked;
		settings.ShowWaiting = this.filterCheckBox12.Checked;
		// With no selection, the previous ResultAreaCategory is kept rather than reset.
		if (this.categoryFilterCombo.HasSelectedValue())
		{
			settings.ResultAreaCategory = (Dalriza.Achieve.PTA.TaskChooser.TaskChooserResultAreaCategoryFilter) this.categoryFilterCombo.GetSelectedValue();
		}
		settings.ShowDelegated = this.filterCheckBox9.Checked;
		settings.ShowPostponed = this.filterCheckBox11.Checked;
		settings.ShowProposed = this.filterCheckBox13.Checked;
		settings.ShowUnscheduled = this.filterCheckBox10.Checked;
		settings.ScoreCountUpUsed = this.filterCheckBox14.Checked;
		settings.ShowInProgress = this.optionCheckBox.Checked;
		// When target is the working object itself (LoadFilter with copy false), the values are
		// already in place and copying onto itself is skipped.
		if (target != settings)
		{
			target.CopyFrom(settings, true);
		}
	}

	protected void UpdateSummary()
	{
		this.summaryTextBox.Text = this.filterSettings.GetSummary();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The BeginInit and SuspendLayout calls near the top pair with the EndInit and ResumeLayout
	/// calls at the end and must stay balanced when controls are added. The OK and Cancel buttons
	/// carry DialogResult values and are set as AcceptButton and CancelButton, so Enter and Escape
	/// close the form with those results. The form's own code never calls SaveFilter: closing with
	/// OK only sets DialogResult.
	/// </summary>
	private void InitializeComponent()
	{
		this.weightingGroupBox = new UltraGroupBox();
		this.factorLabel7 = new Label();
		this.optionCheckEditor1 = new UltraCheckEditor();
		this.weightsButton = new UltraButton();
		this.factorEditor5 = new ActionTracking();
		this.factorEditor3 = new ActionTracking();
		this.factorEditor4 = new ActionTracking();
		this.factorLabel3 = new Label();
		this.factorLabel1 = new Label();
		this.factorEditor1 = new ActionTracking();
		this.factorLabel2 = new Label();
		this.factorEditor2 = new ActionTracking();
		this.factorLabel4 = new Label();
		this.factorLabel5 = new Label();
		this.factorLabel6 = new Label();
		this.factorEditor6 = new ActionTracking();
		this.factorEditor7 = new ActionTracking();
		this.optionCheckEditor2 = new UltraCheckEditor();
		this.filterGroupBox = new UltraGroupBox();
		this.filterCheckBox6 = new CheckBox();
		this.filterCheckBox5 = new CheckBox();
		this.categoryFilterCombo = new ChartSelectorCombo();
		this.categoryFilterLabel = new Label();
		this.filterCheckBox3 = new CheckBox();
		this.filterCheckBox2 = new CheckBox();
		this.filterCheckBox1 = new CheckBox();
		this.maxEntriesEditor = new ActionTracking();
		this.maxEntriesLabel = new Label();
		this.filterCheckBox4 = new CheckBox();
		this.filterCheckBox7 = new CheckBox();
		this.filterCheckBox8 = new CheckBox();
		this.filterCheckBox9 = new CheckBox();
		this.filterCheckBox10 = new CheckBox();
		this.filterCheckBox11 = new CheckBox();
		this.filterCheckBox12 = new CheckBox();
		this.filterCheckBox13 = new CheckBox();
		this.filterCheckBox14 = new CheckBox();
		this.okButton = new UltraButton();
		this.cancelButton = new UltraButton();
		this.defaultsButton = new UltraButton();
		this.helpButton = new UltraButton();
		this.summaryLabel = new Label();
		this.summaryTextBox = new TextBox();
		this.summaryButton = new UltraButton();
		this.optionCheckBox = new CheckBox();
		((System.ComponentModel.ISupportInitialize) this.weightingGroupBox).BeginInit();
		this.weightingGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) this.filterGroupBox).BeginInit();
		this.filterGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) this.categoryFilterCombo).BeginInit();
		this.SuspendLayout();
		this.weightingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.weightingGroupBox.Controls.Add(this.factorLabel7);
		this.weightingGroupBox.Controls.Add(this.optionCheckEditor1);
		this.weightingGroupBox.Controls.Add(this.weightsButton);
		this.weightingGroupBox.Controls.Add(this.factorEditor5);
		this.weightingGroupBox.Controls.Add(this.factorEditor3);
		this.weightingGroupBox.Controls.Add(this.factorEditor4);
		this.weightingGroupBox.Controls.Add(this.factorLabel3);
		this.weightingGroupBox.Controls.Add(this.factorLabel1);
		this.weightingGroupBox.Controls.Add(this.factorEditor1);
		this.weightingGroupBox.Controls.Add(this.factorLabel2);
		this.weightingGroupBox.Controls.Add(this.factorEditor2);
		this.weightingGroupBox.Controls.Add(this.factorLabel4);
		this.weightingGroupBox.Controls.Add(this.factorLabel5);
		this.weightingGroupBox.Controls.Add(this.factorLabel6);
		this.weightingGroupBox.Controls.Add(this.factorEditor6);
		this.weightingGroupBox.Controls.Add(this.factorEditor7);
		this.weightingGroupBox.Controls.Add(this.optionCheckEditor2);
		this.weightingGroupBox.Location = new Point(8, 40);
		this.weightingGroupBox.Name = StringDecoder.DecodeString("7\t95(34=\u001D(5/*");
		this.weightingGroupBox.Size = new Size(440, 152);
		this.weightingGroupBox.TabIndex = 3;
		this.weightingGroupBox.Text = StringDecoder.DecodeString("");
		this.factorLabel7.Location = new Point(296, 88);
		this.factorLabel7.Name = StringDecoder.DecodeString("");
		this.factorLabel7.Size = new Size(56, 23);
		this.factorLabel7.TabIndex = 13;
		this.factorLabel7.Text = StringDecoder.DecodeString("\u001C59/)`");
		this.factorLabel7.TextAlign = ContentAlignment.MiddleLeft;
		this.optionCheckEditor1.Location = new Point(8, 88);
		this.optionCheckEditor1.Name = StringDecoder.DecodeString("7\u001B**6#\n(35(3.#\u0017/6.3*63?(\u000E5\u001E;.?\u001854/)\u00185\"");
		this.optionCheckEditor1.Size = new Size(208, 20);
		this.optionCheckEditor1.TabIndex = 12;
		this.optionCheckEditor1.Text = StringDecoder.DecodeString("");
		this.optionCheckEditor1.UseMnemonics = true;
		this.weightsButton.Location = new Point(8, 120);
		this.weightsButton.Name = StringDecoder.DecodeString("7\u001B>,;49?>\u0018/..54");
		this.weightsButton.TabIndex = 15;
		this.weightsButton.Text = StringDecoder.DecodeString("");
		this.weightsButton.Click += this.OnWeightsButtonClick;
		this.factorEditor5.a(true);
		this.factorEditor5.a(0.0);
		this.factorEditor5.Location = new Point(208, 56);
		this.factorEditor5.Name = StringDecoder.DecodeString("7\u001F4>\u001E;.?\u001854/)\u001F>3.5(");
		this.factorEditor5.Size = new Size(64, 20);
		this.factorEditor5.TabIndex = 9;
		this.factorEditor5.Text = StringDecoder.DecodeString("j");
		this.factorEditor5.a(0);
		this.factorEditor3.a(true);
		this.factorEditor3.a(0.0);
		this.factorEditor3.Location = new Point(352, 24);
		this.factorEditor3.Name = StringDecoder.DecodeString("7\u0015,?(>/?\u001854/)\u001F>3.5(");
		this.factorEditor3.Size = new Size(64, 20);
		this.factorEditor3.TabIndex = 5;
		this.factorEditor3.Text = StringDecoder.DecodeString("j");
		this.factorEditor3.a(0);
		this.factorEditor4.a(true);
		this.factorEditor4.a(0.0);
		this.factorEditor4.Location = new Point(80, 56);
		this.factorEditor4.Name = StringDecoder.DecodeString("7\t.;(.\u001E;.?\u001854/)\u001F>3.5(");
		this.factorEditor4.Size = new Size(64, 20);
		this.factorEditor4.TabIndex = 7;
		this.factorEditor4.Text = StringDecoder.DecodeString("j");
		this.factorEditor4.a(0);
		this.factorLabel3.Location = new Point(296, 24);
		this.factorLabel3.Name = StringDecoder.DecodeString("");
		this.factorLabel3.Size = new Size(56, 23);
		this.factorLabel3.TabIndex = 4;
		this.factorLabel3.Text = StringDecoder.DecodeString("\u0015|,?(>/?`");
		this.factorLabel3.TextAlign = ContentAlignment.MiddleLeft;
		this.factorLabel1.Location = new Point(8, 24);
		this.factorLabel1.Name = StringDecoder.DecodeString("");
		this.factorLabel1.Size = new Size(48, 23);
		this.factorLabel1.TabIndex = 0;
		this.factorLabel1.Text = StringDecoder.DecodeString("|\n(35(3.#`");
		this.factorLabel1.TextAlign = ContentAlignment.MiddleLeft;
		this.factorEditor1.a(true);
		this.factorEditor1.a(0.0);
		this.factorEditor1.Location = new Point(80, 24);
		this.factorEditor1.Name = StringDecoder.DecodeString("7\n(35(3.#\t95(34=\u001F>3.5(");
		this.factorEditor1.Size = new Size(64, 20);
		this.factorEditor1.TabIndex = 1;
		this.factorEditor1.Text = StringDecoder.DecodeString("j");
		this.factorEditor1.a(0);
		this.factorLabel2.Location = new Point(152, 24);
		this.factorLabel2.Name = StringDecoder.DecodeString("");
		this.factorLabel2.Size = new Size(48, 23);
		this.factorLabel2.TabIndex = 2;
		this.factorLabel2.Text = StringDecoder.DecodeString("\n(5|0?9.`");
		this.factorLabel2.TextAlign = ContentAlignment.MiddleLeft;
		this.factorEditor2.a(true);
		this.factorEditor2.a(0.0);
		this.factorEditor2.Location = new Point(208, 24);
		this.factorEditor2.Name = StringDecoder.DecodeString("7\n(50?9.\t95(?\u001854/)\u001F>3.5(");
		this.factorEditor2.Size = new Size(64, 20);
		this.factorEditor2.TabIndex = 3;
		this.factorEditor2.Text = StringDecoder.DecodeString("j");
		this.factorEditor2.a(0);
		this.factorLabel4.Location = new Point(8, 56);
		this.factorLabel4.Name = StringDecoder.DecodeString("");
		this.factorLabel4.Size = new Size(64, 23);
		this.factorLabel4.TabIndex = 6;
		this.factorLabel4.Text = StringDecoder.DecodeString("");
		this.factorLabel4.TextAlign = ContentAlignment.MiddleLeft;
		this.factorLabel5.Location = new Point(152, 56);
		this.factorLabel5.Name = StringDecoder.DecodeString("");
		this.factorLabel5.Size = new Size(56, 23);
		this.factorLabel5.TabIndex = 8;
		this.factorLabel5.Text = StringDecoder.DecodeString("|\u001F4>z\u001E;.?`");
		this.factorLabel5.TextAlign = ContentAlignment.MiddleLeft;
		this.factorLabel6.Location = new Point(296, 56);
		this.factorLabel6.Name = StringDecoder.DecodeString("");
		this.factorLabel6.Size = new Size(56, 23);
		this.factorLabel6.TabIndex = 10;
		this.factorLabel6.Text = StringDecoder.DecodeString("\u001E?;>|634?`");
		this.factorLabel6.TextAlign = ContentAlignment.MiddleLeft;
		this.factorEditor6.a(true);
		this.factorEditor6.a(0.0);
		this.factorEditor6.Location = new Point(352, 56);
		this.factorEditor6.Name = StringDecoder.DecodeString("7\u001E?;>634?\u001854/)\u001F>3.5(");
		this.factorEditor6.Size = new Size(64, 20);
		this.factorEditor6.TabIndex = 11;
		this.factorEditor6.Text = StringDecoder.DecodeString("j");
		this.factorEditor6.a(0);
		this.factorEditor7.a(true);
		this.factorEditor7.a(0.0);
		this.factorEditor7.Location = new Point(352, 88);
		this.factorEditor7.Name = StringDecoder.DecodeString("7\u001C59/)\t95(?\u001854/)\u001F>3.5(");
		this.factorEditor7.Size = new Size(64, 20);
		this.factorEditor7.TabIndex = 14;
		this.factorEditor7.Text = StringDecoder.DecodeString("j");
		this.factorEditor7.a(0);
		this.optionCheckEditor2.Location = new Point(96, 120);
		this.optionCheckEditor2.Name = StringDecoder.DecodeString("7\u0013496/>?\u001D5;6\n(35(3.#\u0017/6.3*63?(\u00185\"");
		this.optionCheckEditor2.Size = new Size(200, 20);
		this.optionCheckEditor2.TabIndex = 16;
		this.optionCheckEditor2.Text = StringDecoder.DecodeString("");
		this.optionCheckEditor2.UseMnemonics = true;
		this.filterGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.filterGroupBox.Controls.Add(this.filterCheckBox6);
		this.filterGroupBox.Controls.Add(this.filterCheckBox5);
		this.filterGroupBox.Controls.Add(this.categoryFilterCombo);
		this.filterGroupBox.Controls.Add(this.categoryFilterLabel);
		this.filterGroupBox.Controls.Add(this.filterCheckBox3);
		this.filterGroupBox.Controls.Add(this.filterCheckBox2);
		this.filterGroupBox.Controls.Add(this.filterCheckBox1);
		this.filterGroupBox.Controls.Add(this.maxEntriesEditor);
		this.filterGroupBox.Controls.Add(this.maxEntriesLabel);
		this.filterGroupBox.Controls.Add(this.filterCheckBox4);
		this.filterGroupBox.Controls.Add(this.filterCheckBox7);
		this.filterGroupBox.Controls.Add(this.filterCheckBox8);
		this.filterGroupBox.Controls.Add(this.filterCheckBox9);
		this.filterGroupBox.Controls.Add(this.filterCheckBox10);
		this.filterGroupBox.Controls.Add(this.filterCheckBox11);
		this.filterGroupBox.Controls.Add(this.filterCheckBox12);
		this.filterGroupBox.Controls.Add(this.filterCheckBox13);
		this.filterGroupBox.Controls.Add(this.filterCheckBox14);
		this.filterGroupBox.Location = new Point(8, 200);
		this.filterGroupBox.Name = StringDecoder.DecodeString("7\u001C36.?(34=\u001D(5/*");
		this.filterGroupBox.Size = new Size(440, 232);
		this.filterGroupBox.TabIndex = 4;
		this.filterGroupBox.Text = StringDecoder.DecodeString("\u001C36.?(34=");
		this.filterCheckBox6.FlatStyle = FlatStyle.System;
		this.filterCheckBox6.Location = new Point(272, 80);
		this.filterCheckBox6.Name = StringDecoder.DecodeString("7\u0013496/>?\n(50?9.)\u00134\u00163).\u00185\"");
		this.filterCheckBox6.Size = new Size(160, 24);
		this.filterCheckBox6.TabIndex = 12;
		this.filterCheckBox6.Text = StringDecoder.DecodeString("");
		this.filterCheckBox5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.filterCheckBox5.FlatStyle = FlatStyle.System;
		this.filterCheckBox5.Location = new Point(272, 56);
		this.filterCheckBox5.Name = StringDecoder.DecodeString("7\u00123>?\u001E\n(35(3.#");
		this.filterCheckBox5.Size = new Size(160, 24);
		this.filterCheckBox5.TabIndex = 11;
		this.filterCheckBox5.Text = StringDecoder.DecodeString("");
		this.categoryFilterCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.categoryFilterCombo.SetAutoCompleteEnabled(true);
		this.categoryFilterCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
		this.categoryFilterCombo.Location = new Point(272, 24);
		this.categoryFilterCombo.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0019;.?=5(#\u001F>3.5(");
		this.categoryFilterCombo.Size = new Size(160, 21);
		this.categoryFilterCombo.TabIndex = 3;
		this.categoryFilterLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.categoryFilterLabel.Location = new Point(160, 24);
		this.categoryFilterLabel.Name = StringDecoder.DecodeString("");
		this.categoryFilterLabel.Size = new Size(120, 23);
		this.categoryFilterLabel.TabIndex = 2;
		this.categoryFilterLabel.Text = StringDecoder.DecodeString("");
		this.categoryFilterLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.filterCheckBox3.FlatStyle = FlatStyle.System;
		this.filterCheckBox3.Location = new Point(32, 104);
		this.filterCheckBox3.Name = StringDecoder.DecodeString("7\u0015,?((3>?\u0015,?(>/?\u00185\"");
		this.filterCheckBox3.Size = new Size(176, 24);
		this.filterCheckBox3.TabIndex = 6;
		this.filterCheckBox3.Text = StringDecoder.DecodeString("");
		this.filterCheckBox2.FlatStyle = FlatStyle.System;
		this.filterCheckBox2.Location = new Point(32, 80);
		this.filterCheckBox2.Name = StringDecoder.DecodeString("7\u001C3.\u00134\u0019/((?4.\n(50?9.\u00186591");
		this.filterCheckBox2.Size = new Size(160, 24);
		this.filterCheckBox2.TabIndex = 5;
		this.filterCheckBox2.Text = StringDecoder.DecodeString("");
		this.filterCheckBox1.FlatStyle = FlatStyle.System;
		this.filterCheckBox1.Location = new Point(8, 56);
		this.filterCheckBox1.Name = StringDecoder.DecodeString("7\u000F)?\n(50?9.\u00186591)");
		this.filterCheckBox1.Size = new Size(128, 24);
		this.filterCheckBox1.TabIndex = 4;
		this.filterCheckBox1.Text = StringDecoder.DecodeString("");
		this.maxEntriesEditor.a(0.0);
		this.maxEntriesEditor.Location = new Point(72, 24);
		this.maxEntriesEditor.Name = StringDecoder.DecodeString("7\u0017;\"\u001F4.(3?)\u001F>3.5(");
		this.maxEntriesEditor.Size = new Size(64, 20);
		this.maxEntriesEditor.TabIndex = 1;
		this.maxEntriesEditor.Text = StringDecoder.DecodeString("j");
		this.maxEntriesEditor.a(0);
		this.maxEntriesLabel.Location = new Point(8, 24);
		this.maxEntriesLabel.Name = StringDecoder.DecodeString("");
		this.maxEntriesLabel.Size = new Size(72, 23);
		this.maxEntriesLabel.TabIndex = 0;
		this.maxEntriesLabel.Text = StringDecoder.DecodeString("|\u0017;\"z\u001F4.(3?)`");
		this.maxEntriesLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.filterCheckBox4.FlatStyle = FlatStyle.System;
		this.filterCheckBox4.Location = new Point(32, 128);
		this.filterCheckBox4.Name = StringDecoder.DecodeString("7\u0015,?((3>?\u0018?234>\t92?>/6?\u00185\"");
		this.filterCheckBox4.Size = new Size(200, 24);
		this.filterCheckBox4.TabIndex = 7;
		this.filterCheckBox4.Text = StringDecoder.DecodeString("");
		this.filterCheckBox7.FlatStyle = FlatStyle.System;
		this.filterCheckBox7.Location = new Point(272, 128);
		this.filterCheckBox7.Name = StringDecoder.DecodeString("7\u001546#\u0013.?7)\r3.2\u001E?;>634?)\u00185\"");
		this.filterCheckBox7.Size = new Size(160, 24);
		this.filterCheckBox7.TabIndex = 14;
		this.filterCheckBox7.Text = StringDecoder.DecodeString("");
		this.filterCheckBox8.FlatStyle = FlatStyle.System;
		this.filterCheckBox8.Location = new Point(272, 104);
		this.filterCheckBox8.Name = StringDecoder.DecodeString("7\u0013496/>?\u001D5;6)\u00134\u00163).\u00185\"");
		this.filterCheckBox8.Size = new Size(160, 24);
		this.filterCheckBox8.TabIndex = 13;
		this.filterCheckBox8.Text = StringDecoder.DecodeString("");
		this.filterCheckBox9.FlatStyle = FlatStyle.System;
		this.filterCheckBox9.Location = new Point(8, 152);
		this.filterCheckBox9.Name = StringDecoder.DecodeString("7\u001546#\t25-\u0014?\".\u0013.?7\u00185\"");
		this.filterCheckBox9.Size = new Size(192, 24);
		this.filterCheckBox9.TabIndex = 8;
		this.filterCheckBox9.Text = StringDecoder.DecodeString("");
		this.filterCheckBox10.FlatStyle = FlatStyle.System;
		this.filterCheckBox10.Location = new Point(272, 176);
		this.filterCheckBox10.Name = StringDecoder.DecodeString("7\u001D(5/*\u0014?\".\u001B9.354\u0008?734>?()");
		this.filterCheckBox10.Size = new Size(160, 24);
		this.filterCheckBox10.TabIndex = 16;
		this.filterCheckBox10.Text = StringDecoder.DecodeString("");
		this.filterCheckBox11.FlatStyle = FlatStyle.System;
		this.filterCheckBox11.Location = new Point(32, 176);
		this.filterCheckBox11.Name = StringDecoder.DecodeString("7\u000F)?\u000E;)1\u00163).\u0015(>?(\u001C5(\u0014?\".\n(50?9.\u0013.?7)\u00185\"");
		this.filterCheckBox11.Size = new Size(240, 24);
		this.filterCheckBox11.TabIndex = 9;
		this.filterCheckBox11.Text = StringDecoder.DecodeString("");
		this.filterCheckBox12.FlatStyle = FlatStyle.System;
		this.filterCheckBox12.Location = new Point(272, 152);
		this.filterCheckBox12.Name = StringDecoder.DecodeString("7\u001546#\u00154?\u0013.?7\n?(\u001E?;>634?\u00185\"");
		this.filterCheckBox12.Size = new Size(160, 24);
		this.filterCheckBox12.TabIndex = 15;
		this.filterCheckBox12.Text = StringDecoder.DecodeString("");
		this.filterCheckBox13.FlatStyle = FlatStyle.System;
		this.filterCheckBox13.Location = new Point(8, 200);
		this.filterCheckBox13.Name = StringDecoder.DecodeString("7\u001342?(3.\n;(?4.\u001954.?\".)\u00185\"");
		this.filterCheckBox13.Size = new Size(200, 24);
		this.filterCheckBox13.TabIndex = 10;
		this.filterCheckBox13.Text = StringDecoder.DecodeString("");
		this.filterCheckBox14.FlatStyle = FlatStyle.System;
		this.filterCheckBox14.Location = new Point(272, 200);
		this.filterCheckBox14.Name = StringDecoder.DecodeString("7\u001546#\t25-\u001C59/)\u0013.?7)\u00185\"");
		this.filterCheckBox14.Size = new Size(160, 24);
		this.filterCheckBox14.TabIndex = 17;
		this.filterCheckBox14.Text = StringDecoder.DecodeString("");
		this.okButton.Anchor = AnchorStyles.Bottom;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(32, 479);
		this.okButton.Name = StringDecoder.DecodeString("");
		this.okButton.TabIndex = 6;
		this.okButton.Text = StringDecoder.DecodeString("\u0015\u0011");
		this.cancelButton.Anchor = AnchorStyles.Bottom;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(128, 479);
		this.cancelButton.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
		this.cancelButton.TabIndex = 7;
		this.cancelButton.Text = StringDecoder.DecodeString("\u0019;49?6");
		this.defaultsButton.Anchor = AnchorStyles.Bottom;
		this.defaultsButton.Location = new Point(224, 479);
		this.defaultsButton.Name = StringDecoder.DecodeString("7\u001E?<;/6.)\u0018/..54");
		this.defaultsButton.Size = new Size(96, 23);
		this.defaultsButton.TabIndex = 8;
		this.defaultsButton.Text = StringDecoder.DecodeString("\u0008?)?.z\u001E?|<;/6.)");
		this.defaultsButton.Click += this.OnDefaultsButtonClick;
		this.helpButton.Anchor = AnchorStyles.Bottom;
		this.helpButton.Location = new Point(336, 479);
		this.helpButton.Name = StringDecoder.DecodeString("7\u0012?6*\u0018/..54");
		this.helpButton.TabIndex = 9;
		this.helpButton.Text = StringDecoder.DecodeString("\u0012?6*");
		this.helpButton.Click += this.OnHelpButtonClick;
		this.summaryLabel.Location = new Point(8, 8);
		this.summaryLabel.Name = StringDecoder.DecodeString("");
		this.summaryLabel.Size = new Size(32, 23);
		this.summaryLabel.TabIndex = 0;
		this.summaryLabel.Text = StringDecoder.DecodeString("\t5(.`");
		this.summaryLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.summaryTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.summaryTextBox.Location = new Point(40, 8);
		this.summaryTextBox.Name = StringDecoder.DecodeString("7\t5(.\u001F>3.5(");
		this.summaryTextBox.ReadOnly = true;
		this.summaryTextBox.Size = new Size(328, 20);
		this.summaryTextBox.TabIndex = 1;
		this.summaryTextBox.TabStop = false;
		this.summaryTextBox.Text = StringDecoder.DecodeString("\u001E?<;/6.");
		this.summaryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.summaryButton.Location = new Point(376, 8);
		this.summaryButton.Name = StringDecoder.DecodeString("7\t5(.\u0018/..54");
		this.summaryButton.TabIndex = 2;
		this.summaryButton.Text = StringDecoder.DecodeString("\t5(.ttt");
		this.summaryButton.Click += this.OnSummaryButtonClick;
		this.optionCheckBox.FlatStyle = FlatStyle.System;
		this.optionCheckBox.Location = new Point(16, 440);
		this.optionCheckBox.Name = StringDecoder.DecodeString("7\u000F)?\u000E\u0019\n(35(3.#\u0019565(34=\u00185\"");
		this.optionCheckBox.Size = new Size(216, 24);
		this.optionCheckBox.TabIndex = 5;
		this.optionCheckBox.Text = StringDecoder.DecodeString("");
		this.AcceptButton = this.okButton;
		this.AutoScaleBaseSize = new Size(5, 13);
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(458, 508);
		this.Controls.Add(this.summaryButton);
		this.Controls.Add(this.summaryTextBox);
		this.Controls.Add(this.summaryLabel);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.defaultsButton);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.filterGroupBox);
		this.Controls.Add(this.weightingGroupBox);
		this.Controls.Add(this.optionCheckBox);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString("\u000E;)1\u0019255)?(\t?..34=)\u001E3;65=");
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringDecoder.DecodeString("");
		this.HelpRequested += this.OnHelpRequested;
		((System.ComponentModel.ISupportInitialize) this.weightingGroupBox).EndInit();
		this.weightingGroupBox.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) this.filterGroupBox).EndInit();
		this.filterGroupBox.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) this.categoryFilterCombo).EndInit();
		this.ResumeLayout(false);
	}

	private void OnDefaultsButtonClick(object sender, EventArgs e)
	{
		// Reloads with copy true, so filterSettings becomes a new private copy of the defaults
		// even if the caller's object was being edited in place; that object then changes only
		// when SaveFilter copies into it.
		FilterSettings defaults = new FilterSettings();
		this.LoadFilter(this.contextId, this.viewContext, defaults, true);
	}

	private void OnWeightsButtonClick(object sender, EventArgs e)
	{
		using (WeightsDialog dialog = new WeightsDialog())
		{
			// The dialog gets the working settings and stored context; SaveWeights runs only when
			// the dialog returns OK, and the using block disposes the dialog either way.
			dialog.LoadWeights(this.contextId, this.viewContext, this.filterSettings);
			if (DialogHelper.ShowDialog(dialog, null) == DialogResult.OK)
			{
				dialog.SaveWeights();
			}
		}
	}
}
