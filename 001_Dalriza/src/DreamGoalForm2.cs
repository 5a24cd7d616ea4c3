/*
 * Shows one goal at a time from a filtered, sorted goal set, with a grid of goal records below.
 * LoadData builds the filtered set once per form: two status filters for Active and New are nested
 * inside an outer criteria that also filters against 2500. When on is true the grid gets a fresh
 * record collection and record view. The first load wraps the set in a data source at item 0;
 * later loads and UpdateItemInfo call SelectedGoalChanged instead. The button opens a detail form
 * for the current goal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;
using Achieve;

public class DreamGoalForm2 : DateRangeForm.InformationFormHost
{
	public DreamGoalForm2()
	{
		// Stays null here, so Dispose skips it unless InitializeComponent assigns it.
		components = null;

		InitializeComponent();
	}

	/// <summary>
	/// The grid and the two read-only editors are registered after base setup.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls ();

		RegisterRecordGrid(goalGrid);
		base.IsDetailsEnabled().RegisterNonModifyControl(descriptionEditor);
		base.IsDetailsEnabled().RegisterNonModifyControl(detailsEditor);
	}

	protected override void LoadData(bool on)
	{
		base.LoadData (on);

		base.IsDetailsEnabled();

		// The filtered set is built and refreshed only on the first load; later loads reuse it.
		if(goals == null)
		{
			RecordSelectCriteria statusCriteria = new RecordSelectCriteria(false);
			statusCriteria.AddFilter(StringDecoder.DecodeString("\t.;./)"), StringDecoder.DecodeString("g"), DreamGoalStatus.Active);
			statusCriteria.AddFilter(StringDecoder.DecodeString("\t.;./)"), StringDecoder.DecodeString("g"), DreamGoalStatus.New);
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n(35(3.#"), StringDecoder.DecodeString("fg"), 2500);
			criteria.AddCriteria(statusCriteria);
			goals = new FilteredRecordCollection2(GetMainDatabase(), criteria);
			// The sort is added before Refresh so the first fetch comes back ordered.
			goals.AddSort(StringDecoder.DecodeString("\n(35(3.#"), true);
			goals.Refresh();
		}

		// Each load with on true replaces goalCollection, so the grid is rebound to a new
		// collection every time.
		if(on)
		{
			RegisterRecordTable(GetMainDatabase().TableOf(DataSetBase.RecordType.GoalsTable));
			goalCollection = new GoalRecordCollection(GetMainDatabase(), null);
			goalGrid.SetRecordCollection(goalCollection);
			goalGrid.SetRecordView(GetDocument().GetRecordView(520L));
		}

		// The early return means SelectedGoalChanged runs only on loads after the data source
		// exists.
		if(Questions == null)
		{
			Questions = new CollectionDataSource(goals);
			CurrentItemNumber = 0;
			return;
		}
		SelectedGoalChanged();
	}

	protected override void SaveData()
	{
		base.SaveData ();
		// Grid edits are pushed after the base save.
		goalGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}

	protected override void UpdateItemInfo()
	{
		base.UpdateItemInfo();
		SelectedGoalChanged();
	}

	protected override void Dispose(bool on)
	{
		if (on && components != null)
			components.Dispose();

		base.Dispose(on);
	}

	protected override string ToolbarItemName
	{
		get
		{
			return base.ToolbarItemName;
		}
	}

	private void InitializeComponent()
	{
		this.titleLabel = new System.Windows.Forms.Label();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.descriptionEditor = new ActionTrackingBase();
		this.detailsLabel = new System.Windows.Forms.Label();
		this.detailsEditor = new ActionTrackingBase();
		this.actionsLabel = new System.Windows.Forms.Label();
		this.actionsEditor = new ActionTrackingBase();
		this.openGoalButton = new Infragistics.Win.Misc.UltraButton();
		this.goalGrid = new NoteItemView();
		this.summaryLabel = new System.Windows.Forms.Label();
		this.footerLabel = new System.Windows.Forms.Label();
		((ISupportInitialize)this.descriptionEditor).BeginInit();
		((ISupportInitialize)this.detailsEditor).BeginInit();
		((ISupportInitialize)this.actionsEditor).BeginInit();
		((ISupportInitialize)this.goalGrid).BeginInit();
		this.SuspendLayout();
		this.titleLabel.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.titleLabel.Location = new System.Drawing.Point(8, 8);
		this.titleLabel.Name = "";
		this.titleLabel.Size = new System.Drawing.Size(568, 23);
		StatusBarHelper.SetStatusBarText(this.titleLabel, "");
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = "";
		this.descriptionLabel.Location = new System.Drawing.Point(8, 32);
		this.descriptionLabel.Name = "";
		this.descriptionLabel.Size = new System.Drawing.Size(72, 18);
		StatusBarHelper.SetStatusBarText(this.descriptionLabel, "");
		this.descriptionLabel.TabIndex = 1;
		this.descriptionLabel.Text = StringDecoder.DecodeString("\u001D5;6`");
		this.descriptionEditor.AcceptsReturn = true;
		this.descriptionEditor.AlwaysInEditMode = true;
		this.descriptionEditor.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.descriptionEditor.Location = new System.Drawing.Point(8, 48);
		this.descriptionEditor.Multiline = true;
		this.descriptionEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u001F>3.5(");
		this.descriptionEditor.ReadOnly = true;
		this.descriptionEditor.Scrollbars = ScrollBars.Vertical;
		this.descriptionEditor.ScrollBars = ScrollBars.Vertical;
		this.descriptionEditor.Size = new System.Drawing.Size(488, 32);
		StatusBarHelper.SetStatusBarText(this.descriptionEditor, "");
		this.descriptionEditor.TabIndex = 2;
		this.descriptionEditor.TabStop = false;
		this.detailsLabel.Location = new System.Drawing.Point(8, 88);
		this.detailsLabel.Name = "";
		this.detailsLabel.Size = new System.Drawing.Size(72, 18);
		StatusBarHelper.SetStatusBarText(this.detailsLabel, "");
		this.detailsLabel.TabIndex = 4;
		this.detailsLabel.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		this.detailsEditor.AcceptsReturn = true;
		this.detailsEditor.AlwaysInEditMode = true;
		this.detailsEditor.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.detailsEditor.Location = new System.Drawing.Point(8, 104);
		this.detailsEditor.Multiline = true;
		this.detailsEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.detailsEditor.ReadOnly = true;
		this.detailsEditor.Scrollbars = ScrollBars.Vertical;
		this.detailsEditor.ScrollBars = ScrollBars.Vertical;
		this.detailsEditor.Size = new System.Drawing.Size(568, 64);
		StatusBarHelper.SetStatusBarText(this.detailsEditor, "");
		this.detailsEditor.TabIndex = 5;
		this.detailsEditor.TabStop = false;
		this.actionsLabel.Location = new System.Drawing.Point(8, 176);
		this.actionsLabel.Name = "";
		this.actionsLabel.Size = new System.Drawing.Size(56, 18);
		StatusBarHelper.SetStatusBarText(this.actionsLabel, "");
		this.actionsLabel.TabIndex = 6;
		this.actionsLabel.Text = StringDecoder.DecodeString("\u0008?|-(3.?`");
		this.actionsEditor.AcceptsReturn = true;
		this.actionsEditor.AlwaysInEditMode = true;
		this.actionsEditor.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.actionsEditor.Location = new System.Drawing.Point(8, 192);
		this.actionsEditor.Multiline = true;
		this.actionsEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?-(3.?\u001F>3.5(");
		this.actionsEditor.Scrollbars = ScrollBars.Vertical;
		this.actionsEditor.ScrollBars = ScrollBars.Vertical;
		this.actionsEditor.Size = new System.Drawing.Size(568, 40);
		StatusBarHelper.SetStatusBarText(this.actionsEditor, "");
		this.actionsEditor.TabIndex = 7;
		this.openGoalButton.Anchor = AnchorStyles.Top
			| AnchorStyles.Right;
		this.openGoalButton.Location = new System.Drawing.Point(504, 48);
		this.openGoalButton.Name = StringDecoder.DecodeString("7\u0008?,3?-\u0018/..54");
		StatusBarHelper.SetStatusBarText(this.openGoalButton, "");
		this.openGoalButton.TabIndex = 3;
		this.openGoalButton.Text = StringDecoder.DecodeString("|\u0008?,3?-");
		this.openGoalButton.Click += new System.EventHandler(this.OpenGoalButtonClick);
		this.goalGrid.AllowUserRecordInsert = false;
		this.goalGrid.Anchor = AnchorStyles.Top
			| AnchorStyles.Bottom
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.goalGrid.SetAutoSizeColumns(true);
		this.goalGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.goalGrid.SetCaption(null);
		this.goalGrid.Location = new System.Drawing.Point(8, 288);
		this.goalGrid.Name = StringDecoder.DecodeString("7\u001D5;6\u001B9.354)\u001D(3>");
		this.goalGrid.SetGroupByColumn(null);
		this.goalGrid.SetSortingEnabled(true);
		this.goalGrid.SetSortColumn(StringDecoder.DecodeString("\n(35(3.#\u000E?\"."));
		this.goalGrid.ShowRowNumbers = true;
		this.goalGrid.Size = new System.Drawing.Size(568, 144);
		StatusBarHelper.SetStatusBarText(this.goalGrid, "");
		this.goalGrid.TabIndex = 8;
		this.goalGrid.Text = "";
		this.summaryLabel.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.summaryLabel.Location = new System.Drawing.Point(8, 240);
		this.summaryLabel.Name = "";
		this.summaryLabel.Size = new System.Drawing.Size(568, 23);
		StatusBarHelper.SetStatusBarText(this.summaryLabel, "");
		this.summaryLabel.TabIndex = 9;
		this.summaryLabel.Text = "";
		this.footerLabel.Anchor = AnchorStyles.Top
			| AnchorStyles.Left
			| AnchorStyles.Right;
		this.footerLabel.Location = new System.Drawing.Point(8, 256);
		this.footerLabel.Name = "";
		this.footerLabel.Size = new System.Drawing.Size(568, 35);
		StatusBarHelper.SetStatusBarText(this.footerLabel, "");
		this.footerLabel.TabIndex = 10;
		this.footerLabel.Text = "";

		base.Controls.Add(this.descriptionEditor);
		base.Controls.Add(this.detailsEditor);
		base.Controls.Add(this.actionsEditor);
		base.Controls.Add(this.goalGrid);
		base.Controls.Add(this.footerLabel);
		base.Controls.Add(this.summaryLabel);
		base.Controls.Add(this.openGoalButton);
		base.Controls.Add(this.actionsLabel);
		base.Controls.Add(this.detailsLabel);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Name = StringDecoder.DecodeString("\u001E\n\0\u001D5;6\u0008?,3?-\n;=?");
		base.Size = new Size(584, 440);
		StatusBarHelper.SetStatusBarText(this, "");

		((ISupportInitialize)this.descriptionEditor).EndInit();
		((ISupportInitialize)this.detailsEditor).EndInit();
		((ISupportInitialize)this.actionsEditor).EndInit();
		((ISupportInitialize)this.goalGrid).EndInit();
		this.ResumeLayout(false);
	}

	private void OpenGoalButtonClick(object sender, EventArgs ea)
	{
		// The range check makes the button do nothing when there is no current item, e.g.
		// CurrentItemNumber -1 or an empty set with Count 0.
		if(CurrentItemNumber >= 0 && CurrentItemNumber < goals.Count)
		{
			ProjectGoal goal = (ProjectGoal)goals[CurrentItemNumber];
			AppearanceStyles.OpenOrActivateForm(GetDocument(), 80, goal.GoalId, typeof(GoalDetailForm), false);
		}
	}

	private System.ComponentModel.Container components;
	/// <summary>
	/// Feeds both the data source and the button's index lookup, so both use the same item
	/// numbering.
	/// </summary>
	private FilteredRecordCollection2 goals;
	private GoalRecordCollection goalCollection;
	private System.Windows.Forms.Label titleLabel;
	private System.Windows.Forms.Label descriptionLabel;
	private ActionTrackingBase descriptionEditor;
	private System.Windows.Forms.Label detailsLabel;
	private ActionTrackingBase detailsEditor;
	private System.Windows.Forms.Label actionsLabel;
	private ActionTrackingBase actionsEditor;
	private Infragistics.Win.Misc.UltraButton openGoalButton;
	private NoteItemView goalGrid;
	private System.Windows.Forms.Label summaryLabel;
	private System.Windows.Forms.Label footerLabel;
}
