/*
 * Steps through the resources collected from the current person one at a time as wizard items. For
 * the resource at CurrentItemNumber it fills read-only fields and binds a grid of that resource's
 * project time commitments from the schedule. When Questions is still null, a load sets the list
 * as the item source and resets the position to 0. Otherwise loads and item changes go through
 * SelectedResourceChanged. That method hooks UpdateTotals to the commitment collection's change
 * events and calls it once. UpdateTotals derives the time left and the percent left and shows
 * negative values in red.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza;
using Dalriza.Achieve.PTA;
using Dalriza.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

/// <summary>
/// Steps through the resources of the current person and shows their project time commitments.
/// </summary>
public class ResourceCommitmentsView : TimesheetForm.WeekPage
{
	#region Overrides

	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);
		// Entering the page puts focus in the commitments grid unless focus is already inside it.
		if (!mCommitmentsGrid.ContainsFocus)
		{
			mCommitmentsGrid.Focus();
		}
	}

	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid(mCommitmentsGrid);
	}

	protected override void LoadData(bool allData)
	{
		base.LoadData(allData);
		base.GetSchedule();

		if (allData)
		{
			// The list is only rebuilt on a full load, and SelectedResourceChanged reads
			// mResources, so a full load must come first.
			mResources = new ArrayList();
			PersonRecord person = GetDocument().GetCurrentPerson();
			person.CollectResources(mResources);
		}

		if (((WizardForm.WizardPage)this).Questions == null)
		{
			this.Questions = new CollectionDataSource(mResources);
			CurrentItemNumber = 0;
			return;
		}
		SelectedResourceChanged();
	}

	protected override void SaveData()
	{
		base.SaveData();
		mCommitmentsGrid.UpdateData();
	}

	protected override bool ValidateData()
	{
		if( !base.ValidateData())
			return false;

		return true;
	}

	protected override void UpdateItemInfo()
	{
		base.UpdateItemInfo();
		// After the base updates the item, the resource at the new CurrentItemNumber is shown
		// again.
		SelectedResourceChanged();
	}

	protected virtual void SelectedResourceChanged()
	{
		// The button is disabled whenever CanMoveToNextItem is false.
		if (CanMoveToNextItem)
			mNextResourceButton.Enabled = true;
		else
			mNextResourceButton.Enabled = false;

		// An index at or past the end clears every field and binds mEmptyCommitments. For example,
		// with 3 resources, index 3 clears, and an empty list clears at index 0.
		if (mResources.Count > CurrentItemNumber)
		{
			// A direct cast, so every collected item must be a Resource2.
			Resource2 resource = (Resource2)mResources[CurrentItemNumber];
			mCurrentResource = resource;
			mResourceEditor.Text = resource.ResourceName;
			mOverheadEditor.Text = resource.OverheadText;
			mEffectivenessEditor.Text = resource.EffectivenessText;
			mDescriptionEditor.Text = resource.Description;

			// UpdateTotals, called below, overwrites this text with the collection's total
			// available.
			Duration availableEffort = resource.GetAvailableEffortForWeek(base.GetSchedule().GetCurrentWeek());
			mAvailableTimeEditor.Text = availableEffort.ToString(TimeDurationUnits.Hours, 2);

			ProjectCommitmentCollection commitments = base.GetSchedule().GetProjectTimeCommitments(resource);
			mCommitmentsGrid.SetRecordCollection(commitments);
			mCommitmentsGrid.SetRecordView(mCommitmentsView);
			// Both events reach UpdateTotals with the collection as sender, and UpdateTotals casts
			// the sender back.
			commitments.AddCommittedChangedHandler(new EventHandler(this.UpdateTotals));
			commitments.AddAvailableChangedHandler(new EventHandler(this.UpdateTotals));
			// Calling it directly with the collection as sender shows the totals without waiting
			// for a change event.
			UpdateTotals(commitments, EventArgs.Empty);
			return;
		}

		mResourceEditor.Text = string.Empty;
		mOverheadEditor.Text = string.Empty;
		mEffectivenessEditor.Text = string.Empty;
		mDescriptionEditor.Text = string.Empty;
		mAvailableTimeEditor.Text = string.Empty;
		mTotalCommittedEditor.Text = string.Empty;
		mTimeLeftEditor.Text = string.Empty;
		mPercentLeftEditor.Text = string.Empty;
		mCommitmentsGrid.SetRecordCollection(mEmptyCommitments);
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	protected override void UpdateRowCellAppearance(NoteItemView grid, NoteItemView.GridRowArgs row)
	{
		base.UpdateRowCellAppearance(grid, row);

		if (grid == mCommitmentsGrid)
		{
			ProjectTimeCommitment commitment = row.GetRecord() as ProjectTimeCommitment;
			// The as-cast and null checks skip rows that hold no commitment or no project.
			if (commitment != null && commitment.Project != null && row.GetUltraGridRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)")))
			{
				row.GetUltraGridRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)")].Appearance.ForeColor = Project3.GetScheduleColor(commitment.Project.ScheduleStatus, GetDocument());
			}
		}
	}

	protected override string ToolbarItemName
	{
		get
		{
			return TextFormatter.Format(StringDecoder.DecodeString("\r\n\0\u0005\u0008?)5/(9?\u0013.?7\u0014;7?"), StringDecoder.DecodeString("\u0008?)5/(9?"));
		}
	}

	#endregion

	private void InitializeComponent()
	{
		this.mTitleLabel = new System.Windows.Forms.Label();
		this.mResourceLabel = new System.Windows.Forms.Label();
		this.mResourceEditor = new System.Windows.Forms.TextBox();
		this.mEffectivenessLabel = new System.Windows.Forms.Label();
		this.mEffectivenessEditor = new System.Windows.Forms.TextBox();
		this.mOverheadLabel = new System.Windows.Forms.Label();
		this.mOverheadEditor = new System.Windows.Forms.TextBox();
		this.mAvailableTimeLabel = new System.Windows.Forms.Label();
		this.mAvailableTimeEditor = new System.Windows.Forms.TextBox();
		this.mDescriptionLabel = new System.Windows.Forms.Label();
		this.mDescriptionEditor = new ActionTrackingBase();
		this.mCommitmentsGrid = new NoteItemView();
		this.mTimeLeftLabel = new System.Windows.Forms.Label();
		this.mPercentLeftLabel = new System.Windows.Forms.Label();
		this.mTotalCommittedLabel = new System.Windows.Forms.Label();
		this.mTotalCommittedEditor = new System.Windows.Forms.TextBox();
		this.mTimeLeftEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.mPercentLeftEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.mNextResourceButton = new Infragistics.Win.Misc.UltraButton();
		((System.ComponentModel.ISupportInitialize)(this.mDescriptionEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mCommitmentsGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mTimeLeftEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mPercentLeftEditor)).BeginInit();
		this.SuspendLayout();
		// 
		// mTitleLabel
		// 
		this.mTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mTitleLabel.Location = new System.Drawing.Point(8, 8);
		this.mTitleLabel.Name = "";
		this.mTitleLabel.Size = new System.Drawing.Size(600, 23);
		StatusBarHelper.SetStatusBarText(this.mTitleLabel, "");
		this.mTitleLabel.TabIndex = 0;
		this.mTitleLabel.Text = "";
		// 
		// mResourceLabel
		// 
		this.mResourceLabel.Location = new System.Drawing.Point(8, 32);
		this.mResourceLabel.Name = "";
		this.mResourceLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.mResourceLabel, "");
		this.mResourceLabel.TabIndex = 1;
		this.mResourceLabel.Text = StringDecoder.DecodeString("\u0008?)5/(9?`");
		this.mResourceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mResourceEditor
		// 
		this.mResourceEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mResourceEditor.Location = new System.Drawing.Point(88, 32);
		this.mResourceEditor.Name = StringDecoder.DecodeString("7\u0008?)5/(9?\u001F>3.5(");
		this.mResourceEditor.ReadOnly = true;
		this.mResourceEditor.Size = new System.Drawing.Size(520, 20);
		StatusBarHelper.SetStatusBarText(this.mResourceEditor, "");
		this.mResourceEditor.TabIndex = 2;
		this.mResourceEditor.TabStop = false;
		this.mResourceEditor.Text = "";
		// 
		// mEffectivenessLabel
		// 
		this.mEffectivenessLabel.Location = new System.Drawing.Point(8, 64);
		this.mEffectivenessLabel.Name = "";
		this.mEffectivenessLabel.Size = new System.Drawing.Size(80, 23);
		StatusBarHelper.SetStatusBarText(this.mEffectivenessLabel, "");
		this.mEffectivenessLabel.TabIndex = 3;
		this.mEffectivenessLabel.Text = StringDecoder.DecodeString("\u001F<<?9.3,?4?))`");
		this.mEffectivenessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mEffectivenessEditor
		// 
		this.mEffectivenessEditor.Location = new System.Drawing.Point(88, 64);
		this.mEffectivenessEditor.Name = StringDecoder.DecodeString("7\u001F<<?9.3,?4?))\u001F>3.5(");
		this.mEffectivenessEditor.ReadOnly = true;
		this.mEffectivenessEditor.Size = new System.Drawing.Size(72, 20);
		StatusBarHelper.SetStatusBarText(this.mEffectivenessEditor, "");
		this.mEffectivenessEditor.TabIndex = 4;
		this.mEffectivenessEditor.TabStop = false;
		this.mEffectivenessEditor.Text = "";
		// 
		// mOverheadLabel
		// 
		this.mOverheadLabel.Location = new System.Drawing.Point(168, 64);
		this.mOverheadLabel.Name = "";
		this.mOverheadLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.mOverheadLabel, "");
		this.mOverheadLabel.TabIndex = 5;
		this.mOverheadLabel.Text = StringDecoder.DecodeString("\u0015,?(2?;>`");
		this.mOverheadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mOverheadEditor
		// 
		this.mOverheadEditor.Location = new System.Drawing.Point(224, 64);
		this.mOverheadEditor.Name = StringDecoder.DecodeString("7\u0015,?(2?;>\u001F>3.5(");
		this.mOverheadEditor.ReadOnly = true;
		this.mOverheadEditor.Size = new System.Drawing.Size(72, 20);
		StatusBarHelper.SetStatusBarText(this.mOverheadEditor, "");
		this.mOverheadEditor.TabIndex = 6;
		this.mOverheadEditor.TabStop = false;
		this.mOverheadEditor.Text = "";
		// 
		// mAvailableTimeLabel
		// 
		this.mAvailableTimeLabel.Location = new System.Drawing.Point(304, 64);
		this.mAvailableTimeLabel.Name = "";
		this.mAvailableTimeLabel.Size = new System.Drawing.Size(88, 23);
		StatusBarHelper.SetStatusBarText(this.mAvailableTimeLabel, "");
		this.mAvailableTimeLabel.TabIndex = 7;
		this.mAvailableTimeLabel.Text = "";
		this.mAvailableTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mAvailableTimeEditor
		// 
		this.mAvailableTimeEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mAvailableTimeEditor.Location = new System.Drawing.Point(384, 64);
		this.mAvailableTimeEditor.Name = StringDecoder.DecodeString("7\u001B,;36;86?\u000E37?\u001F>3.5(");
		this.mAvailableTimeEditor.ReadOnly = true;
		this.mAvailableTimeEditor.Size = new System.Drawing.Size(224, 20);
		StatusBarHelper.SetStatusBarText(this.mAvailableTimeEditor, "");
		this.mAvailableTimeEditor.TabIndex = 8;
		this.mAvailableTimeEditor.TabStop = false;
		this.mAvailableTimeEditor.Text = "";
		// 
		// mDescriptionLabel
		// 
		this.mDescriptionLabel.Location = new System.Drawing.Point(8, 96);
		this.mDescriptionLabel.Name = "";
		StatusBarHelper.SetStatusBarText(this.mDescriptionLabel, "");
		this.mDescriptionLabel.TabIndex = 9;
		this.mDescriptionLabel.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		// 
		// mDescriptionEditor
		// 
		this.mDescriptionEditor.AcceptsReturn = true;
		this.mDescriptionEditor.AlwaysInEditMode = true;
		this.mDescriptionEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mDescriptionEditor.Location = new System.Drawing.Point(8, 112);
		this.mDescriptionEditor.Multiline = true;
		this.mDescriptionEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.mDescriptionEditor.ReadOnly = true;
		this.mDescriptionEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.mDescriptionEditor.ShowScrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.mDescriptionEditor.Size = new System.Drawing.Size(600, 40);
		StatusBarHelper.SetStatusBarText(this.mDescriptionEditor, "");
		this.mDescriptionEditor.TabIndex = 10;
		this.mDescriptionEditor.TabStop = false;
		// 
		// mCommitmentsGrid
		// 
		this.mCommitmentsGrid.AllowUserRecordInsert = false;
		this.mCommitmentsGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.mCommitmentsGrid.AutoSaveChanges = true;
		this.mCommitmentsGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.mCommitmentsGrid.GridLayout = null;
		this.mCommitmentsGrid.Location = new System.Drawing.Point(8, 160);
		this.mCommitmentsGrid.Name = StringDecoder.DecodeString("7\n(50?9.\u001B))3=47?4.\u001D(3>");
		this.mCommitmentsGrid.RecordLabel = null;
		this.mCommitmentsGrid.SearchInProgress = true;
		this.mCommitmentsGrid.SearchKeyColumn = StringDecoder.DecodeString("\n(35(3.#\u000E?\".");
		this.mCommitmentsGrid.SelectFirstRow = false;
		this.mCommitmentsGrid.ShowRowNumbers = true;
		this.mCommitmentsGrid.Size = new System.Drawing.Size(600, 200);
		StatusBarHelper.SetStatusBarText(this.mCommitmentsGrid, "");
		this.mCommitmentsGrid.TabIndex = 11;
		this.mCommitmentsGrid.Text = "";
		// 
		// mTimeLeftLabel
		// 
		this.mTimeLeftLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mTimeLeftLabel.Location = new System.Drawing.Point(312, 368);
		this.mTimeLeftLabel.Name = "";
		this.mTimeLeftLabel.Size = new System.Drawing.Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.mTimeLeftLabel, "");
		this.mTimeLeftLabel.TabIndex = 15;
		this.mTimeLeftLabel.Text = StringDecoder.DecodeString("\u000E37?z\u0016?<.`");
		this.mTimeLeftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mPercentLeftLabel
		// 
		this.mPercentLeftLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mPercentLeftLabel.Location = new System.Drawing.Point(472, 368);
		this.mPercentLeftLabel.Name = "";
		this.mPercentLeftLabel.Size = new System.Drawing.Size(40, 23);
		StatusBarHelper.SetStatusBarText(this.mPercentLeftLabel, "");
		this.mPercentLeftLabel.TabIndex = 17;
		this.mPercentLeftLabel.Text = StringDecoder.DecodeString("\u007Fz6?<.`");
		this.mPercentLeftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mTotalCommittedLabel
		// 
		this.mTotalCommittedLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mTotalCommittedLabel.Location = new System.Drawing.Point(120, 368);
		this.mTotalCommittedLabel.Name = "";
		StatusBarHelper.SetStatusBarText(this.mTotalCommittedLabel, "");
		this.mTotalCommittedLabel.TabIndex = 13;
		this.mTotalCommittedLabel.Text = "";
		this.mTotalCommittedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// mTotalCommittedEditor
		// 
		this.mTotalCommittedEditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mTotalCommittedEditor.Location = new System.Drawing.Point(208, 368);
		this.mTotalCommittedEditor.Name = StringDecoder.DecodeString("7\u000E5.;6\u00195773..?>\u001F>3.5(");
		this.mTotalCommittedEditor.ReadOnly = true;
		StatusBarHelper.SetStatusBarText(this.mTotalCommittedEditor, "");
		this.mTotalCommittedEditor.TabIndex = 14;
		this.mTotalCommittedEditor.TabStop = false;
		this.mTotalCommittedEditor.Text = "";
		// 
		// mTimeLeftEditor
		// 
		this.mTimeLeftEditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mTimeLeftEditor.Location = new System.Drawing.Point(368, 368);
		this.mTimeLeftEditor.Name = StringDecoder.DecodeString("7\u000E37?\u0016?<.\u001F>3.5(");
		this.mTimeLeftEditor.ReadOnly = true;
		this.mTimeLeftEditor.Size = new System.Drawing.Size(96, 21);
		StatusBarHelper.SetStatusBarText(this.mTimeLeftEditor, "");
		this.mTimeLeftEditor.TabIndex = 16;
		this.mTimeLeftEditor.TabStop = false;
		// 
		// mPercentLeftEditor
		// 
		this.mPercentLeftEditor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.mPercentLeftEditor.Location = new System.Drawing.Point(512, 368);
		this.mPercentLeftEditor.Name = StringDecoder.DecodeString("7\n?(9?4.\u0016?<.\u001F>3.5(");
		this.mPercentLeftEditor.ReadOnly = true;
		this.mPercentLeftEditor.Size = new System.Drawing.Size(96, 21);
		StatusBarHelper.SetStatusBarText(this.mPercentLeftEditor, "");
		this.mPercentLeftEditor.TabIndex = 18;
		this.mPercentLeftEditor.TabStop = false;
		// 
		// mNextResourceButton
		// 
		this.mNextResourceButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.mNextResourceButton.Location = new System.Drawing.Point(8, 368);
		this.mNextResourceButton.Name = StringDecoder.DecodeString("7\u0014?\".\u0008?)5/(9?\u0018/..54");
		this.mNextResourceButton.Size = new System.Drawing.Size(104, 23);
		StatusBarHelper.SetStatusBarText(this.mNextResourceButton, "");
		this.mNextResourceButton.TabIndex = 12;
		this.mNextResourceButton.Text = StringDecoder.DecodeString("\u0014?\".z|\u0008?)5/(9?");
		this.mNextResourceButton.Click += new System.EventHandler(this.mNextResourceButton_Click);
		// 
		// ResourceCommitmentsView
		// 
		this.Controls.Add(this.mNextResourceButton);
		this.Controls.Add(this.mPercentLeftEditor);
		this.Controls.Add(this.mTimeLeftEditor);
		this.Controls.Add(this.mTotalCommittedEditor);
		this.Controls.Add(this.mTotalCommittedLabel);
		this.Controls.Add(this.mPercentLeftLabel);
		this.Controls.Add(this.mTimeLeftLabel);
		this.Controls.Add(this.mCommitmentsGrid);
		this.Controls.Add(this.mDescriptionEditor);
		this.Controls.Add(this.mDescriptionLabel);
		this.Controls.Add(this.mAvailableTimeEditor);
		this.Controls.Add(this.mAvailableTimeLabel);
		this.Controls.Add(this.mOverheadEditor);
		this.Controls.Add(this.mOverheadLabel);
		this.Controls.Add(this.mEffectivenessEditor);
		this.Controls.Add(this.mEffectivenessLabel);
		this.Controls.Add(this.mResourceEditor);
		this.Controls.Add(this.mResourceLabel);
		this.Controls.Add(this.mTitleLabel);
		this.Name = StringDecoder.DecodeString("\r\n\0\u0008?)5/(9?\n(50?9.\u00195773.7?4.\n;=?");
		this.Size = new System.Drawing.Size(616, 400);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.mDescriptionEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mCommitmentsGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mTimeLeftEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mPercentLeftEditor)).EndInit();
		this.ResumeLayout(false);

	}

	#region Helpers

	private void UpdateTotals(object sender, EventArgs e)
	{
		// The sender must be a ProjectCommitmentCollection, because the direct cast throws for
		// anything else.
		ProjectCommitmentCollection commitments = (ProjectCommitmentCollection)sender;
		Duration committed = commitments.GetTotalCommitted();
		Duration available = commitments.GetTotalAvailable();
		mAvailableTimeEditor.Text = available.ToString(TimeDurationUnits.Hours);
		mTotalCommittedEditor.Text = committed.ToString(TimeDurationUnits.Hours, 2);

		// The time left is available minus committed. For example, 40 hours available and 45
		// committed gives −5 hours, which is shown in red.
		Duration timeLeft = new Duration(available.GetValue() - committed.GetValue());
		double percentLeft = 0d;
		// percentLeft stays 0 when nothing is available, which avoids a division by zero. For
		// example, 10 left of 40 available gives 0.25.
		if (available.IsNonZero())
		{
			percentLeft = (double)timeLeft.GetValue() / (double)available.GetValue();
		}

		mTimeLeftEditor.Text = timeLeft.ToString(TimeDurationUnits.Hours, 2);
		if (timeLeft.GetValue() < 0)
			mTimeLeftEditor.Appearance.ForeColor = Color.Red;
		else
			mTimeLeftEditor.Appearance.ForeColor = Color.Black;

		// Math.Abs builds the text from the magnitude only, so −0.125 and 0.125 give the same text
		// and only the colour marks the sign.
		string percentText = AssignmentCodes.ToEffortString(BasisPointConverter.RatioToBasisPoints(Math.Abs(percentLeft)), 1);
		// Zero and positive ratios are shown in black, and the method returns before the red
		// branch.
		if (percentLeft >= 0d)
		{
			mPercentLeftEditor.Text = percentText;
			mPercentLeftEditor.Appearance.ForeColor = Color.Black;
			return;
		}
		mPercentLeftEditor.Text = string.Format("", percentText);
		mPercentLeftEditor.Appearance.ForeColor = Color.Red;
	}

	private void mNextResourceButton_Click(object sender, EventArgs e)
	{
		// Advancing goes through the base wizard's NextItem, which is the same path a wizard
		// navigation takes.
		NextItem();
	}

	#endregion

	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Holds the Resource2 items collected from the current person, indexed by CurrentItemNumber.
	/// </summary>
	private ArrayList mResources;
	private Resource2 mCurrentResource;
	/// <summary>
	/// This is bound to the grid whenever the current index is outside the resource list.
	/// </summary>
	private ProjectCommitmentCollection mEmptyCommitments;
	private RecordView mCommitmentsView;

	private System.Windows.Forms.Label mTitleLabel;
	private System.Windows.Forms.Label mResourceLabel;
	private System.Windows.Forms.TextBox mResourceEditor;
	private System.Windows.Forms.Label mEffectivenessLabel;
	private System.Windows.Forms.TextBox mEffectivenessEditor;
	private System.Windows.Forms.Label mOverheadLabel;
	private System.Windows.Forms.TextBox mOverheadEditor;
	private System.Windows.Forms.Label mAvailableTimeLabel;
	private System.Windows.Forms.TextBox mAvailableTimeEditor;
	private System.Windows.Forms.Label mDescriptionLabel;
	private ActionTrackingBase mDescriptionEditor;
	private NoteItemView mCommitmentsGrid;
	private System.Windows.Forms.Label mTimeLeftLabel;
	private System.Windows.Forms.Label mPercentLeftLabel;
	private System.Windows.Forms.Label mTotalCommittedLabel;
	private System.Windows.Forms.TextBox mTotalCommittedEditor;
	private Infragistics.Win.UltraWinEditors.UltraTextEditor mTimeLeftEditor;
	private Infragistics.Win.UltraWinEditors.UltraTextEditor mPercentLeftEditor;
	private Infragistics.Win.Misc.UltraButton mNextResourceButton;
}
