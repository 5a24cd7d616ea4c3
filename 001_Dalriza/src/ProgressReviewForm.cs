/*
 * Runs a step-by-step progress review of project goals for one chosen day, letting the user enter
 * a score, comments and a win for each goal in turn. LoadItems fills the goals list from the
 * database, ShowCurrent fills the editors from the goal at currentIndex and its entries for
 * reviewDate, and SaveCurrent writes the editors back into progress entries. Advance, Retreat and
 * the button handlers save and then move currentIndex, and the form closes with OK once Advance
 * passes the last goal. Changing the date or the show-all check box restarts the review at the
 * first goal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;

using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.PTA;


public partial class ProgressReviewForm : Form {
	private Label headerLabel;
	private Label goalLabel;
	private UltraTextEditor goalEditor;
	private ActionTrackingBase definitionEditor;
	private ActionTrackingBase actionsEditor;
	private Label actionsLabel;
	private Label strategyLabel;
	private ActionTrackingBase strategyEditor;
	private Label dateLabel;
	private DateTimeEditor2 dateEditor;
	private Label scoreLabel;
	private ActionTracking scoreEditor;
	private Label commentsLabel;
	private UltraTextEditor commentsEditor;
	private Infragistics.Win.Misc.UltraButton nextButton;
	private UltraCheckEditor showAllCheckBox;
	private Infragistics.Win.Misc.UltraButton settingsButton;
	private Infragistics.Win.Misc.UltraButton previousButton;
	private Infragistics.Win.Misc.UltraButton skipButton;
	private Infragistics.Win.Misc.UltraButton stopReviewingButton;
	private UltraToolTipManager toolTipManager;
	private Label winLabel;
	private UltraTextEditor winEditor;
	private UltraCheckEditor scorecardCheckBox;
	private Infragistics.Win.Misc.UltraButton changeDateButton;
	private System.ComponentModel.IContainer components;
	private ViewContext context = null;
	private bool showAll = false;
	/// <summary>
	/// Holds ProjectGoal records in the order LoadItems found them; currentIndex points into it and
	/// may briefly be -1 while a goal is being removed.
	/// </summary>
	private ArrayList goals = new ArrayList();
	private int currentIndex = 0;
	/// <summary>
	/// Kept without a time part, because FindAssessment compares it with entry.Date.Date.
	/// </summary>
	private DateTime reviewDate = DateTime.Today;

	public ProgressReviewForm(ViewContext context, bool startAll, DateTime date) {
		this.InitializeComponent();

		// context and showAll must be set before LoadItems runs, which reads both; assigning
		// showAll first also makes the CheckedChanged handler see no change when the check box is
		// set on the next line, so the goals are not loaded twice.
		this.context = context;    
		this.showAll = startAll;
		showAllCheckBox.Checked = startAll;
		this.LoadItems();
		this.SetDate(date);
		}

	public void SetDate(DateTime date) {
		// Strips the time so that entries logged at any hour of the day match the review day.
		date = date.Date;
    this.reviewDate = date;
		this.dateEditor.DateTime = date;
		this.currentIndex = 0;
		this.ShowCurrent();
    this.Text = string.Format(
      StringDecoder.DecodeString("|o#3dpdp8@=83z.*0\" 1937}d1`3x\"%d%d"),
      StringDecoder.DecodeString("h*3@ o!}7Oo3,"), date.ToLongDateString());
		}

	protected void LoadItems() {
    RecordSelectCriteria criteria = new RecordSelectCriteria(true);
    // Only projects passing one greater-than-zero filter are read, in the order of one sort.
    criteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"), RecordFilterOperator.GT, 0);
    criteria.AddSort(StringDecoder.DecodeString("\n(35(3.#"), true);

    ProjectCollection2 projects = new ProjectCollection2(context.GetDatabase(), criteria);

    // Cleared first so that a reload replaces the list rather than adding to it.
    this.goals.Clear();
    ProjectStatus status;
    ProjectGoal goal;
    GoalReviewSchedule schedule;

    foreach (Project3 project in projects) {
      status = project.Status;
      if (RecordBase.GetPriorityRange(project.Priority) == PriorityRange.Cancelled)
        continue;

      goal = project.GetGoalRecord(false); 
      if (goal == null)
        continue;

      schedule = goal.ProgressReviewSchedule; 
      if (schedule == GoalReviewSchedule.None)
        continue;
      // With showAll off only daily goals stay; for example a weekly goal is dropped unless
      // show-all is on.
      if (!this.showAll && (schedule != GoalReviewSchedule.Daily))
        continue;
      
      // Checked only after the schedule tests, so goals of finished or cancelled projects lose
      // their schedule as a side effect of loading and are left out of every later load.
      if (status == ProjectStatus.Cancelled || status == ProjectStatus.Completed) {
        goal.ProgressReviewSchedule = GoalReviewSchedule.None;
        continue;
        }

      switch (status) {
        case ProjectStatus.Proposed:
        case ProjectStatus.Postponed:
          continue;
        }

      this.goals.Add(goal);
      }
    }

	protected void ShowCurrent() {
		// Stops a currentIndex of -1, left by stopReviewingButton_Click, from indexing the list.
		this.currentIndex = Math.Max(0, this.currentIndex);
    // When the index is past the end, the editors keep the previous goal's content and only the
    // buttons below are updated.
    if (this.currentIndex < this.goals.Count) {
		  ProjectGoal goal = (ProjectGoal) this.goals[currentIndex];
		  Project3 project = goal.Project;
		  string title = (project != null)? project.GetHierarchyPath(true, true): goal.Title;

      this.goalEditor.Text = String.Format(
        StringDecoder.DecodeString("u_tr6,f>2^1jD0z; \"d%d"), 
        goal.PriorityText, title);
      this.definitionEditor.Text = goal.Definition;
      this.strategyEditor.Text = goal.Strategy;
      this.scorecardCheckBox.Checked = goal.Scorecard;

      RecordSelectCriteria criteria = new RecordSelectCriteria(true);
      criteria.AddSort(StringDecoder.DecodeString("\n(35(3.#"), true);

      ArrayList actions = goal.Actions.SelectRecords(criteria);
      StringBuilder builder = new StringBuilder();
      foreach (GoalAction action in actions) {
        builder.AppendFormat(StringDecoder.DecodeString("0`%d(\"0%d%d"), action.PriorityText, action.Title, SyncItemRecord.a);
        }
			this.actionsEditor.Text = builder.ToString();

			// Without a score entry, the editor falls back to a default text and the comments are
			// cleared.
			GoalProgressEntry score = this.FindScoreAssessment(goal, false);

			if (score != null) {
        this.scoreEditor.Text = score.Score.ToString();
				this.commentsEditor.Text = score.Text;
              } else {
        this.scoreEditor.Text = StringDecoder.DecodeString("o");
				this.commentsEditor.Clear();
              }

			GoalProgressEntry win = this.FindWinAssessment(goal, false);
			
			if (win != null) {
				this.winEditor.Text = win.Text;
              } else {
				this.winEditor.Clear();
                }
            }

		// The last goal, or an empty list, shows the other Next text and disables Skip and Stop;
		// for example with 3 goals, index 2 disables both and index 0 disables Previous.
		if (this.currentIndex < this.goals.Count - 1) {
			this.nextButton.Text = StringDecoder.DecodeString("|\u0014?\".zdd");
      this.skipButton.Enabled = true;
      this.stopReviewingButton.Enabled = true;
		  } else {
			this.nextButton.Text = StringDecoder.DecodeString("|\u001C343)2");
      this.skipButton.Enabled = false;
      this.stopReviewingButton.Enabled = false;
		  }

    if (this.currentIndex > 0) {
			this.previousButton.Enabled = true;
			} else {
			this.previousButton.Enabled = false;
	  		}
    }

	protected void Advance(bool next) {
    // Skip passes false, so the shown values are dropped rather than saved.
    if (next) 
      this.SaveCurrent();
    this.currentIndex++;

    if (this.currentIndex < this.goals.Count) {
      this.ShowCurrent();
      this.scoreEditor.Focus();
      this.scoreEditor.SelectAll();
      } else {
      // Setting DialogResult closes the modal form with OK, so the review ends once the last goal
      // has been passed.
      this.DialogResult = DialogResult.OK;
      }
		}

	protected void Retreat() {
    // Saves even at the first goal, where the index does not move.
    this.SaveCurrent();

    if (this.currentIndex > 0) {
      this.currentIndex--;
      this.ShowCurrent();
      }
    }

	// The progress entries the review reads and writes for a goal on the review day: the score
	// entry (a score with the comments) and the win entry (the win's text; an entry with no score,
	// so the scores the chart and the report read leave it out).

	/// <summary>The goal's score entry of the review day; a new one when asked (create) and there is none.</summary>
	protected GoalProgressEntry FindScoreAssessment(ProjectGoal goal, bool create) {
		return this.FindAssessment(goal, true, create);
		}

	/// <summary>The goal's win entry of the review day; a new one when asked (create) and there is none.</summary>
	protected GoalProgressEntry FindWinAssessment(ProjectGoal goal, bool create) {
		return this.FindAssessment(goal, false, create);
		}

	private GoalProgressEntry FindAssessment(ProjectGoal goal, bool scored, bool create) {
		foreach (GoalProgressEntry entry in goal.ProgressEntries) {
			// Entries are matched by day and by whether their score is above zero; the first match
			// is returned.
			if (entry.Date.Date == this.reviewDate && (entry.Score > 0) == scored)
				return entry;
			}
		if (!create)
			return null;
		GoalProgressEntry added = new GoalProgressEntry(goal.Database);
		// The new entry is added with the date only; the caller then sets its score or text.
		added.Date = this.reviewDate;
		goal.ProgressEntries.AddRecord(added);
		return added;
		}

	/// <summary>
	/// Keeps what the review shows for the current goal: a score (with the comments) in the day's
	/// score entry and a win in the day's win entry; no score or no win removes that entry.
	/// </summary>
	protected void SaveCurrent() {
		if (this.currentIndex < 0 || this.currentIndex >= this.goals.Count)
			return;
		ProjectGoal goal = (ProjectGoal) this.goals[this.currentIndex];

		// Capped so that the byte cast below cannot wrap; for example 300 is stored as 255. A zero
		// or negative value counts as no score.
		int score = Math.Min(this.scoreEditor.a(), byte.MaxValue);
		// Asks for a new entry only when there is a score, so clearing the score never creates
		// one.
		GoalProgressEntry entry = this.FindScoreAssessment(goal, score > 0);
		if (score > 0) {
			entry.Score = (byte) score;
			entry.Text = this.commentsEditor.Text;
			} else if (entry != null) {
			entry.DeleteRecord(false, false);
			}

		// A win made only of spaces counts as none, while a real win is stored with its spacing as
		// typed.
		bool hasWin = this.winEditor.Text.Trim().Length > 0;
		entry = this.FindWinAssessment(goal, hasWin);
		if (hasWin)
			entry.Text = this.winEditor.Text;
		else if (entry != null)
			entry.DeleteRecord(false, false);
		}

	protected override void Dispose( bool disposing ) {
		if( disposing ) {
			if(components != null){
				components.Dispose();
                 }
             }
		base.Dispose( disposing );
        }
	/// <summary>
	/// Tab indices put the score, comments, win and Next controls first, and AcceptButton makes
	/// Enter run Next, so a review can be done from the keyboard.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		UltraToolTipInfo info1 = new UltraToolTipInfo(string.Empty, ToolTipImage.Default, null, DefaultableBoolean.Default);
		UltraToolTipInfo info2 = new UltraToolTipInfo(string.Empty, ToolTipImage.Default, null, DefaultableBoolean.Default);
		UltraToolTipInfo info3 = new UltraToolTipInfo(string.Empty, ToolTipImage.Default, null, DefaultableBoolean.Default);
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProgressReviewForm));
		this.headerLabel = new System.Windows.Forms.Label();
		this.goalLabel = new System.Windows.Forms.Label();
		this.goalEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.definitionEditor = new ActionTrackingBase();
		this.actionsEditor = new ActionTrackingBase();
		this.actionsLabel = new System.Windows.Forms.Label();
		this.strategyLabel = new System.Windows.Forms.Label();
		this.strategyEditor = new ActionTrackingBase();
		this.dateLabel = new System.Windows.Forms.Label();
		this.dateEditor = new DateTimeEditor2();
		this.scoreLabel = new System.Windows.Forms.Label();
		this.scoreEditor = new ActionTracking();
		this.commentsLabel = new System.Windows.Forms.Label();
		this.commentsEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.nextButton = new Infragistics.Win.Misc.UltraButton();
		this.previousButton = new Infragistics.Win.Misc.UltraButton();
		this.showAllCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.settingsButton = new Infragistics.Win.Misc.UltraButton();
		this.skipButton = new Infragistics.Win.Misc.UltraButton();
		this.stopReviewingButton = new Infragistics.Win.Misc.UltraButton();
		this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
		this.winEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.winLabel = new System.Windows.Forms.Label();
		this.scorecardCheckBox = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.changeDateButton = new Infragistics.Win.Misc.UltraButton();
		((System.ComponentModel.ISupportInitialize)(this.goalEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.definitionEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.actionsEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.strategyEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.commentsEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.winEditor)).BeginInit();
		this.SuspendLayout();
		// 
		// headerLabel
		// 
		this.headerLabel.Location = new System.Drawing.Point(8, 8);
		this.headerLabel.Name = "cfa";
		this.headerLabel.Size = new System.Drawing.Size(464, 23);
		this.headerLabel.TabIndex = 12;
		this.headerLabel.Text = "";
		// 
		// goalLabel
		// 
		this.goalLabel.Location = new System.Drawing.Point(8, 32);
		this.goalLabel.Name = "cfb";
		this.goalLabel.Size = new System.Drawing.Size(40, 23);
		this.goalLabel.TabIndex = 13;
		this.goalLabel.Text = StringDecoder.DecodeString("\u001D5;6`");
		this.goalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// goalEditor
		// 
		this.goalEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.goalEditor.Location = new System.Drawing.Point(40, 32);
		this.goalEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u001F>3.5(");
		this.goalEditor.ReadOnly = true;
		this.goalEditor.Size = new System.Drawing.Size(616, 21);
		this.goalEditor.TabIndex = 14;
		// 
		// definitionEditor
		// 
		this.definitionEditor.AcceptsReturn = true;
		this.definitionEditor.AlwaysInEditMode = true;
		this.definitionEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.definitionEditor.Location = new System.Drawing.Point(8, 64);
		this.definitionEditor.Multiline = true;
		this.definitionEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u001E?<343.354\u001F>3.5(");
		this.definitionEditor.ReadOnly = true;
		this.definitionEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.definitionEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.definitionEditor.Size = new System.Drawing.Size(648, 64);
		this.definitionEditor.TabIndex = 15;
		// 
		// actionsEditor
		// 
		this.actionsEditor.AcceptsReturn = true;
		this.actionsEditor.AlwaysInEditMode = true;
		this.actionsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.actionsEditor.Location = new System.Drawing.Point(8, 256);
		this.actionsEditor.Multiline = true;
		this.actionsEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u001B9.354)\u001F>3.5(");
		this.actionsEditor.ReadOnly = true;
		this.actionsEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.actionsEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.actionsEditor.Size = new System.Drawing.Size(648, 104);
		this.actionsEditor.TabIndex = 19;
		// 
		// actionsLabel
		// 
		this.actionsLabel.Location = new System.Drawing.Point(8, 232);
		this.actionsLabel.Name = "cff";
		this.actionsLabel.Size = new System.Drawing.Size(48, 23);
		this.actionsLabel.TabIndex = 18;
		this.actionsLabel.Text = StringDecoder.DecodeString("\u001B9.354)`");
		this.actionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// strategyLabel
		// 
		this.strategyLabel.Location = new System.Drawing.Point(8, 136);
		this.strategyLabel.Name = "cfg";
		this.strategyLabel.Size = new System.Drawing.Size(56, 23);
		this.strategyLabel.TabIndex = 16;
		this.strategyLabel.Text = StringDecoder.DecodeString("\t.(;.?=#`");
		this.strategyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// strategyEditor
		// 
		this.strategyEditor.AcceptsReturn = true;
		this.strategyEditor.AlwaysInEditMode = true;
		this.strategyEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.strategyEditor.Location = new System.Drawing.Point(8, 160);
		this.strategyEditor.Multiline = true;
		this.strategyEditor.Name = StringDecoder.DecodeString("7\t.(;.?=#\u001F>3.5(");
		this.strategyEditor.ReadOnly = true;
		this.strategyEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.strategyEditor.a(System.Windows.Forms.ScrollBars.Vertical);
		this.strategyEditor.Size = new System.Drawing.Size(648, 72);
		this.strategyEditor.TabIndex = 17;
		// 
		// dateLabel
		// 
		this.dateLabel.Location = new System.Drawing.Point(8, 368);
		this.dateLabel.Name = "cfi";
		this.dateLabel.Size = new System.Drawing.Size(40, 23);
		this.dateLabel.TabIndex = 20;
		this.dateLabel.Text = StringDecoder.DecodeString("\u001E;.?`");
		this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// dateEditor
		// 
		this.dateEditor.SetFlatStyle(true);
		this.dateEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
		this.dateEditor.Location = new System.Drawing.Point(40, 368);
		this.dateEditor.Name = StringDecoder.DecodeString("7\u001E;.?\u001F>3.5(");
		this.dateEditor.NullText = StringDecoder.DecodeString("\u001454?");
		this.dateEditor.ReadOnly = true;
		this.dateEditor.TabIndex = 21;
		// 
		// scoreLabel
		// 
		this.scoreLabel.Location = new System.Drawing.Point(192, 368);
		this.scoreLabel.Name = "cfk";
		this.scoreLabel.Size = new System.Drawing.Size(136, 23);
		this.scoreLabel.TabIndex = 0;
		this.scoreLabel.Text = "";
		this.scoreLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// scoreEditor
		// 
		this.scoreEditor.a(5D);
		this.scoreEditor.Location = new System.Drawing.Point(320, 368);
		this.scoreEditor.Name = StringDecoder.DecodeString("7\t95(?\u001F>3.5(");
		this.scoreEditor.Size = new System.Drawing.Size(48, 20);
		this.scoreEditor.TabIndex = 1;
		this.scoreEditor.Text = StringDecoder.DecodeString("o");
		this.scoreEditor.a(5);
		this.scoreEditor.TextChanged += new System.EventHandler(this.scoreEditor_TextChanged);
		// 
		// commentsLabel
		// 
		this.commentsLabel.Location = new System.Drawing.Point(8, 400);
		this.commentsLabel.Name = "cfm";
		this.commentsLabel.Size = new System.Drawing.Size(64, 23);
		this.commentsLabel.TabIndex = 2;
		this.commentsLabel.Text = StringDecoder.DecodeString("|\u0019577?4.)`");
		this.commentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// commentsEditor
		// 
		this.commentsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.commentsEditor.Location = new System.Drawing.Point(72, 400);
		this.commentsEditor.Name = StringDecoder.DecodeString("7\u0019577?4.)\u001F>3.5(");
		this.commentsEditor.Size = new System.Drawing.Size(584, 21);
		this.commentsEditor.TabIndex = 3;
		// 
		// nextButton
		// 
		this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.nextButton.Location = new System.Drawing.Point(568, 464);
		this.nextButton.Name = StringDecoder.DecodeString("7\u0014?\".\u001D5;6\u0018/..54");
		this.nextButton.TabIndex = 6;
		this.nextButton.Text = StringDecoder.DecodeString("|\u0014?\".zdd");
		this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
		// 
		// previousButton
		// 
		this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.previousButton.Location = new System.Drawing.Point(480, 464);
		this.previousButton.Name = StringDecoder.DecodeString("7\n(?,35/)\u001D5;6\u0018/..54");
		this.previousButton.TabIndex = 7;
		this.previousButton.Text = "<<Statẑ";
		this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
		// 
		// showAllCheckBox
		// 
		this.showAllCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.showAllCheckBox.Location = new System.Drawing.Point(8, 464);
		this.showAllCheckBox.Name = StringDecoder.DecodeString("7\u0013496/>?\r??16#\u001D5;6)\u00185\"");
		this.showAllCheckBox.Size = new System.Drawing.Size(176, 20);
		this.showAllCheckBox.TabIndex = 11;
		this.showAllCheckBox.Text = "&Ц֩ݤ ä֤ϤɤΡ";
		this.showAllCheckBox.UseMnemonics = true;
		this.showAllCheckBox.CheckedChanged += new System.EventHandler(this.showAllCheckBox_CheckedChanged);
		// 
		// settingsButton
		// 
		this.settingsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.settingsButton.Location = new System.Drawing.Point(192, 464);
		this.settingsButton.Name = StringDecoder.DecodeString("7\t?..34=)\u0018/..54");
		this.settingsButton.TabIndex = 10;
		this.settingsButton.Text = "ȘſٟOte>>";
		this.settingsButton.Click += new System.EventHandler(this.settingsButton_Click);
		// 
		// skipButton
		// 
		this.skipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.skipButton.Location = new System.Drawing.Point(392, 464);
		this.skipButton.Name = StringDecoder.DecodeString("7\t13*\u001D5;6\u0018/..54");
		this.skipButton.TabIndex = 8;
		this.skipButton.Text = "ڭ>>";
		info1.ToolTipText = "";
		this.toolTipManager.SetUltraToolTip(this.skipButton, info1);
		this.skipButton.Click += new System.EventHandler(this.skipButton_Click);
		// 
		// stopReviewingButton
		// 
		this.stopReviewingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.stopReviewingButton.Location = new System.Drawing.Point(280, 464);
		this.stopReviewingButton.Name = StringDecoder.DecodeString("7\u001E54.\u0008?,3?-\u0018/..54");
		this.stopReviewingButton.Size = new System.Drawing.Size(96, 23);
		this.stopReviewingButton.TabIndex = 9;
		this.stopReviewingButton.Text = StringDecoder.DecodeString("|\u001E54}.z\u0008?,3?-");
		info2.ToolTipText = "";
		this.toolTipManager.SetUltraToolTip(this.stopReviewingButton, info2);
		this.stopReviewingButton.Click += new System.EventHandler(this.stopReviewingButton_Click);
		this.toolTipManager.ContainingControl = this;
		// 
		// winEditor
		// 
		this.winEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.winEditor.Location = new System.Drawing.Point(72, 432);
		this.winEditor.Name = StringDecoder.DecodeString("7\r34\u001F>3.5(");
		this.winEditor.Size = new System.Drawing.Size(584, 21);
		this.winEditor.TabIndex = 5;
		info3.ToolTipText = "";
		this.toolTipManager.SetUltraToolTip(this.winEditor, info3);
		// 
		// winLabel
		// 
		this.winLabel.Location = new System.Drawing.Point(8, 432);
		this.winLabel.Name = "cfv";
		this.winLabel.Size = new System.Drawing.Size(64, 23);
		this.winLabel.TabIndex = 4;
		this.winLabel.Text = StringDecoder.DecodeString("|\r34`");
		this.winLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// scorecardCheckBox
		// 
		this.scorecardCheckBox.Enabled = false;
		this.scorecardCheckBox.Location = new System.Drawing.Point(384, 368);
		this.scorecardCheckBox.Name = StringDecoder.DecodeString("7\t95(?9;(>\u00185\"");
		this.scorecardCheckBox.Size = new System.Drawing.Size(80, 20);
		this.scorecardCheckBox.TabIndex = 22;
		this.scorecardCheckBox.TabStop = false;
		this.scorecardCheckBox.Text = StringDecoder.DecodeString("\t95(?9;(>");
		// 
		// changeDateButton
		// 
		this.changeDateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.changeDateButton.Location = new System.Drawing.Point(560, 4);
		this.changeDateButton.Name = StringDecoder.DecodeString("7\u00192;4=?\u001E;.?\u0018/..54");
		this.changeDateButton.Size = new System.Drawing.Size(96, 23);
		this.changeDateButton.TabIndex = 23;
		this.changeDateButton.Text = "ռ֩ݧSput";
		this.changeDateButton.Click += new System.EventHandler(this.changeDateButton_Click);
		// 
		// ProgressReviewForm
		// 
		this.AcceptButton = this.nextButton;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(664, 491);
		this.Controls.Add(this.changeDateButton);
		this.Controls.Add(this.scorecardCheckBox);
		this.Controls.Add(this.skipButton);
		this.Controls.Add(this.showAllCheckBox);
		this.Controls.Add(this.previousButton);
		this.Controls.Add(this.nextButton);
		this.Controls.Add(this.commentsEditor);
		this.Controls.Add(this.scoreEditor);
		this.Controls.Add(this.definitionEditor);
		this.Controls.Add(this.actionsEditor);
		this.Controls.Add(this.strategyEditor);
		this.Controls.Add(this.dateEditor);
		this.Controls.Add(this.dateLabel);
		this.Controls.Add(this.goalEditor);
		this.Controls.Add(this.goalLabel);
		this.Controls.Add(this.headerLabel);
		this.Controls.Add(this.actionsLabel);
		this.Controls.Add(this.strategyLabel);
		this.Controls.Add(this.scoreLabel);
		this.Controls.Add(this.commentsLabel);
		this.Controls.Add(this.settingsButton);
		this.Controls.Add(this.stopReviewingButton);
		this.Controls.Add(this.winLabel);
		this.Controls.Add(this.winEditor);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.DecodeString("~.23)t\u0013954"))));
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(672, 528);
		this.Name = StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u0008?,3?-\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "ൔ;)\t3*6\n9?|";
		((System.ComponentModel.ISupportInitialize)(this.goalEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.definitionEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.actionsEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.strategyEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.commentsEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.winEditor)).EndInit();
		this.ResumeLayout(false);

	}

	private void scoreEditor_TextChanged(object sender, System.EventArgs e) {
		}

	private void showAllCheckBox_CheckedChanged(object sender, EventArgs e) {
    // The comparison skips the reload when Checked is set to a value showAll already holds.
    if (this.showAllCheckBox.Checked != this.showAll) {
      this.showAll = this.showAllCheckBox.Checked;
      this.LoadItems();
      // A new list can be shorter, so the review restarts at the first goal.
      this.currentIndex = 0;
      this.ShowCurrent();
      }
		}

	private void nextButton_Click(object sender, EventArgs e) {
    this.Advance(true);
		}

	private void previousButton_Click(object sender, EventArgs e) {
    this.Retreat();
    this.scoreEditor.Focus();
    this.scoreEditor.SelectAll();
    }

	private void skipButton_Click(object sender, EventArgs e) {
    this.Advance(false);
		} 

	private void stopReviewingButton_Click(object sender, EventArgs e) {
    if ((this.currentIndex >= 0) && (this.currentIndex < this.goals.Count)) {
      ProjectGoal goal = (ProjectGoal) goals[this.currentIndex];

      // The goal gets no review schedule, so later loads leave it out. For goals A, B, C at index
      // 1, removing B and stepping back to 0 lets Advance show C at index 1.
      goal.ProgressReviewSchedule = GoalReviewSchedule.None;
      this.goals.Remove(goal);
      this.currentIndex--;
      this.Advance(false);
      }
		}

	private void settingsButton_Click(object sender, EventArgs e) {
		using (WeekStartDialog dlg = new WeekStartDialog(this.context)) {
			SyncItemRecord.ShowDialog(dlg, null);
			}
		}	

	private void changeDateButton_Click(object sender, EventArgs e) {
    using (ReviewDateDialog dlg = new ReviewDateDialog()) {
      dlg.Date = this.reviewDate;
      // Nothing changes when the dialog is cancelled or the same date is chosen.
      if ((SyncItemRecord.ShowDialog(dlg, null) == DialogResult.OK) && (this.reviewDate != dlg.Date)) {
        this.SetDate(dlg.Date);
        // Show-all is turned on only when the new date falls on the configured start day; setting
        // the check box runs its handler, which reloads the goals and shows the first one again.
        bool startAll = (dlg.Date.DayOfWeek == context.Options.TimeWindow.StartDay);

        if (startAll != showAllCheckBox.Checked)
          showAllCheckBox.Checked = startAll;
      }
    }
  }
}
