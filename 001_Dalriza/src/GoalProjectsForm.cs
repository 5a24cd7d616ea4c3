/*
 * Shows active goals one at a time in read-only boxes, with a read-only grid of the current goal's
 * actions underneath. LoadData builds goalList through GetRecordTypeCode, binds the grid to
 * goalDataSource when loading, wraps the list in Questions and then calls SelectedGoalChanged.
 * SelectedGoalChanged reads goalList at CurrentItemNumber, fills the boxes and filters the grid to
 * that goal. NextItem and the edit button both open the goal at CurrentItemNumber in a
 * GoalDetailForm, so goalList and CurrentItemNumber are the state every part shares.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve;
using Dalriza.Achieve.PTA;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// This user control displays the list of goals.
/// </summary>
public class GoalProjectsForm : DateRangeForm.InformationFormHost
{
	/// <summary>
	/// Constructor.
	/// </summary>
	public GoalProjectsForm() : base()
	{
		pendingDisposable = null;

		InitializeComponent();
	}

	/// <summary>
	/// Initializes this component's controls.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		// Bind controls.
		RegisterRecordGrid( goalGrid );

		// Only these two boxes are registered; detailEditor is left out and, unlike them, is not
		// ReadOnly.
		base.GetRecordTypeCode().RegisterNonModifyControl( descriptionEditor );
		base.GetRecordTypeCode().RegisterNonModifyControl( notesEditor );
	}

	/// <summary>
	/// Loads data into this user control.
	/// </summary>
	/// <param name="on">True to load and display data, false to empty the data.</param>
	protected override void LoadData(bool on)
	{
		base.LoadData(on);
		base.GetRecordTypeCode();

		// The list is built only on the first load; later calls reuse the existing goalList.
		if( null == this.goalList )
		{
			GetRecordTypeCode();
		}

		// When on is false the table and grid setup is skipped, but the Questions check and the
		// refresh below still run.
		if( on )
		{
			// Provide the form with access to the record table.
			RegisterRecordTable( GetMainDatabase().TableOf( DataSetBase.RecordType.ProjectsTable ) );

			// Load class data.
			goalDataSource = new ActionCollection( GetMainDatabase(), null );

			// Initialize controls.
			goalGrid.Initialize( goalDataSource );

			goalGrid.SetRecordView( GetDocument().GetRecordView( 520L ) );
		}

		// We should always have item data.
		if( null == Questions )
		{
			// Questions is created once around the list, and CurrentItemNumber is reset to 0 only
			// at that moment.
			Questions = new CollectionDataSource( goalList );

			CurrentItemNumber = 0;
		}
		
		// Runs on both branches, so the boxes are refreshed whether data was loaded or emptied.
		SelectedGoalChanged();
	}

	/// <summary>
	/// Loads the goal data
	/// </summary>
	protected new void GetRecordTypeCode()
	{
		// When the edition manager is not ready the list is left empty, so the form shows no goal.
		if( EditionManager.Get().IsReady() )
		{
			// Select only the active goals.
			RecordSelectCriteria criteria = new RecordSelectCriteria( true );
			
			// The query narrows and sorts rows by field name; the loop below still re-checks type,
			// finish state and priority in code.
			criteria.AddFilter( StringDecoder.DecodeString( "\n(50?9.\u000E#*?" ),
				RecordFilterOperator.Equal, 1 ); 
			criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u001957*6?.?>" ),
				RecordFilterOperator.Equal, false ); 
			criteria.AddSort( StringDecoder.DecodeString( "\n(35(3.#" ), true );
			
			ArrayList ptas = GetMainDatabase().TableOf( DataSetBase.RecordType.ProjectsTable ).Select( criteria );
			
			this.goalList = new ArrayList( ptas.Count );

			foreach( Project3 pta in ptas )
			{
				// A row is kept only if it is a Goal, is not finished and its effective priority
				// falls in the As range.
				if( ProjectGoalType.Goal != pta.ProjectType
				|| true == pta.IsFinished
				|| RecordBase.GetPriorityRange( pta.GetEffectivePriority( true, true ) ) != PriorityRange.As )
				{
					// Not an active goal
					continue;
				}

				ProjectStatus status = pta.Status;

				if( ProjectStatus.Proposed == status || ProjectStatus.Postponed == status )
				{
					// Skip goals with this status
					continue;
				}

				// Only goals without unfinished Goal or Dream children are kept; children of other
				// types are ignored. For example, a goal with one finished Dream and one open Goal
				// child is skipped.
				if( pta.ChildProjects.Count > 0 )
				{
					// Determine if this goal has children
					bool hasActiveChildren = false;

					foreach( Project3 pta2 in pta.ChildProjects )
					{
						switch( pta2.ProjectType )
						{
							case ProjectGoalType.Goal:
							case ProjectGoalType.Dream:
								if( true != pta2.IsFinished )
								{
									hasActiveChildren = true;
								}
								break;
							
							default:
								break;
						}

						// Scanning stops at the first active child, as one is enough to skip the
						// parent.
						if( true == hasActiveChildren )
						{
							break;
						}
					}

					if( true == hasActiveChildren )
					{
						// Skip goals with active children
						continue;
					}
				}

				goalList.Add( pta ); 
			}
		}
		else
		{
			goalList = new ArrayList();
		}
	}

	/// <summary>
	/// Saves the data entered into this user control.
	/// </summary>
	/// <remarks>Assumes the data has been validated.</remarks>
	protected override void SaveData()
	{
		base.SaveData();

		// Save changes to the grid
		goalGrid.UpdateData();
	}

	/// <summary>
	/// Validates the fields in this user control.
	/// </summary>
	/// <returns>True if the data is valid, false otherwise.</returns>
	protected override bool ValidateData()
	{
		// Allow base class to validate.
		if( false == base.ValidateData() )
		{
			// Validation failed.
			return false;
		}
		
		// Validation complete.
		return true;
	}

	/// <summary>
	/// Moves to the next item.
	/// </summary>
	/// <returns>True if the movement succeeded, false if the transition was cancelled.</returns>
	public override bool NextItem()
	{
		// The goal opened is the one at the current index, before base.NextItem moves on; the move
		// happens whether or not the check box is ticked.
		if( true == autoSelectCheck.Checked && goalList.Count > CurrentItemNumber )
		{
			// Open the goal
			Project3 goal = ( Project3 )goalList[ CurrentItemNumber ];
			AppearanceStyles.OpenOrActivateForm( GetDocument(), 80, goal.ProjectId, typeof( GoalDetailForm ), false );
		}

		return base.NextItem();
	}

	/// <summary>
	/// Refresh data displayed for the current item.
	/// </summary>
	protected override void UpdateItemInfo()
	{
		// Update data displayed in controls on derived views.
		base.UpdateItemInfo();

		SelectedGoalChanged();
	}

	/// <summary>
	/// Shows the chosen goal in the page's boxes and its actions in the grid.
	/// </summary>
	protected override void SelectedGoalChanged()
	{
		base.SelectedGoalChanged();

		Project3 goal = null;
		// With an empty list or an out-of-range index, goal stays null and every box below is
		// cleared.
		if( goalList != null && CurrentItemNumber >= 0 && CurrentItemNumber < goalList.Count )
		{
			goal = ( Project3 )goalList[ CurrentItemNumber ];
		}
		ProjectGoal details = goal != null ? goal.GetGoalRecord( false ) : null;

		descriptionEditor.Text = goal != null ? goal.Name : string.Empty;
		notesEditor.Text = goal != null ? goal.GoalDefinition : string.Empty;
		detailEditor.Text = goal != null ? goal.Name : string.Empty;
		// Values are read by key and cast with as, so a missing or non-string value leaves the box
		// blank.
		dateEditor.Text = details != null ? details[ StringDecoder.DecodeString( "\u001B<<3(7;.354" ) ] as string : string.Empty;
		timeEditor.Text = details != null ? details[ StringDecoder.DecodeString( "\u000B/?).354" ) ] as string : string.Empty;
		durationEditor.Text = details != null ? details[ StringDecoder.DecodeString( "\u000C;6/?)" ) ] as string : string.Empty;
		summaryEditor.Text = details != null ? details.Vision : string.Empty;

		// goalDataSource is null until LoadData(true) has run, so grid filtering is skipped before
		// then.
		if( goalDataSource != null )
		{
			// Guid.Empty is passed when no goal is selected.
			goalDataSource.FilterOnGoalId( goal != null ? goal.ProjectId : Guid.Empty );
			goalGrid.Store().Refresh();
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if(disposing)
		{
			// pendingDisposable is set to null in the constructor, so this runs only if something
			// assigns it later.
			if(null != pendingDisposable)
			{
				pendingDisposable.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Gets the name of this form's toolbar item.
	/// </summary>
	protected override string ToolbarItemName
	{
		get
		{
			return base.ToolbarItemName;
		}
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.headerLabel = new System.Windows.Forms.Label();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.descriptionEditor = new ActionTrackingBase();
		this.notesLabel = new System.Windows.Forms.Label();
		this.notesEditor = new ActionTrackingBase();
		this.detailLabel = new System.Windows.Forms.Label();
		this.detailEditor = new ActionTrackingBase();
		this.openButton = new Infragistics.Win.Misc.UltraButton();
		this.goalGrid = new NoteItemView();
		this.gridLabel = new System.Windows.Forms.Label();
		this.dateLabel = new System.Windows.Forms.Label();
		this.dateEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.timeLabel = new System.Windows.Forms.Label();
		this.timeEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.durationLabel = new System.Windows.Forms.Label();
		this.durationEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
		this.autoSelectCheck = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		this.summaryEditor = new ActionTrackingBase();
		((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.notesEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.detailEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.goalGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.durationEditor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.summaryEditor)).BeginInit();
		this.SuspendLayout();
		// 
		// headerLabel
		// 
		this.headerLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.headerLabel.Location = new System.Drawing.Point(8, 8);
		this.headerLabel.Name = "dgf";
		this.headerLabel.Size = new System.Drawing.Size(816, 23);
		StatusBarHelper.SetStatusBarText(this.headerLabel, "");
		this.headerLabel.TabIndex = 0;
		this.headerLabel.Text = "This is a list of the goals that are available to work on now.";
		// 
		// descriptionLabel
		// 
		this.descriptionLabel.Location = new System.Drawing.Point(8, 32);
		this.descriptionLabel.Name = "dgg";
		this.descriptionLabel.Size = new System.Drawing.Size(72, 18);
		StatusBarHelper.SetStatusBarText(this.descriptionLabel, "");
		this.descriptionLabel.TabIndex = 1;
		this.descriptionLabel.Text = StringDecoder.DecodeString("\u001D5;6`");
		// 
		// descriptionEditor
		// 
		this.descriptionEditor.AcceptsReturn = true;
		this.descriptionEditor.AlwaysInEditMode = true;
		this.descriptionEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.descriptionEditor.Location = new System.Drawing.Point(8, 48);
		this.descriptionEditor.Multiline = true;
		this.descriptionEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u001F>3.5(");
		this.descriptionEditor.ReadOnly = true;
		this.descriptionEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.descriptionEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		this.descriptionEditor.Size = new System.Drawing.Size(736, 32);
		StatusBarHelper.SetStatusBarText(this.descriptionEditor, "");
		this.descriptionEditor.TabIndex = 2;
		this.descriptionEditor.TabStop = false;
		// 
		// notesLabel
		// 
		this.notesLabel.Location = new System.Drawing.Point(8, 88);
		this.notesLabel.Name = "label1";
		this.notesLabel.Size = new System.Drawing.Size(72, 18);
		StatusBarHelper.SetStatusBarText(this.notesLabel, "");
		this.notesLabel.TabIndex = 4;
		this.notesLabel.Text = StringDecoder.DecodeString("\u001E?<343.354`");
		// 
		// notesEditor
		// 
		this.notesEditor.AcceptsReturn = true;
		this.notesEditor.AlwaysInEditMode = true;
		this.notesEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.notesEditor.Location = new System.Drawing.Point(8, 104);
		this.notesEditor.Multiline = true;
		this.notesEditor.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
		this.notesEditor.ReadOnly = true;
		this.notesEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.notesEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		this.notesEditor.Size = new System.Drawing.Size(816, 40);
		StatusBarHelper.SetStatusBarText(this.notesEditor, "");
		this.notesEditor.TabIndex = 5;
		this.notesEditor.TabStop = false;
		// 
		// detailLabel
		// 
		this.detailLabel.Location = new System.Drawing.Point(8, 152);
		this.detailLabel.Name = "label2";
		this.detailLabel.Size = new System.Drawing.Size(56, 18);
		StatusBarHelper.SetStatusBarText(this.detailLabel, "");
		this.detailLabel.TabIndex = 6;
		this.detailLabel.Text = StringDecoder.DecodeString("\u0008?|-(3.?`");
		// 
		// detailEditor
		// 
		this.detailEditor.AcceptsReturn = true;
		this.detailEditor.AlwaysInEditMode = true;
		this.detailEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.detailEditor.Location = new System.Drawing.Point(8, 168);
		this.detailEditor.Multiline = true;
		this.detailEditor.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?-(3.?\u001F>3.5(");
		this.detailEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.detailEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		this.detailEditor.Size = new System.Drawing.Size(816, 40);
		StatusBarHelper.SetStatusBarText(this.detailEditor, "");
		this.detailEditor.TabIndex = 7;
		// 
		// openButton
		// 
		this.openButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
		this.openButton.Location = new System.Drawing.Point(752, 48);
		this.openButton.Name = StringDecoder.DecodeString("7\u0008?,3?-\u0018/..54");
		StatusBarHelper.SetStatusBarText(this.openButton, "");
		this.openButton.TabIndex = 3;
		this.openButton.Text = StringDecoder.DecodeString("|\u0008?,3?-");
		this.openButton.Click += new EventHandler(this.EditGoalButtonClicked);
		// 
		// goalGrid
		// 
		this.goalGrid.SetAllowDrop(false);
		this.goalGrid.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
		this.goalGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.goalGrid.SetAssembleRowsTable(true);
		this.goalGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		this.goalGrid.SetDisplayLayoutFile(null);
		this.goalGrid.Location = new System.Drawing.Point(8, 432);
		this.goalGrid.Name = StringDecoder.DecodeString("7\u001D5;6\u001B9.354)\u001D(3>");
		this.goalGrid.SetRecordTable(null);
		this.goalGrid.SetFullRowSelect(true);
		this.goalGrid.SetShowDelete(false);
		this.goalGrid.SetReadOnly(true);
		this.goalGrid.Size = new System.Drawing.Size(816, 104);
		StatusBarHelper.SetStatusBarText(this.goalGrid, "");
		this.goalGrid.SyncWithCurrencyManager = false;
		this.goalGrid.TabIndex = 15;
		this.goalGrid.Text = "vkGoals";
		// 
		// gridLabel
		// 
		this.gridLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.gridLabel.Location = new System.Drawing.Point(8, 320);
		this.gridLabel.Name = "label3";
		this.gridLabel.Size = new System.Drawing.Size(816, 35);
		StatusBarHelper.SetStatusBarText(this.gridLabel, "");
		this.gridLabel.TabIndex = 14;
		this.gridLabel.Text = "";
		// 
		// dateLabel
		// 
		this.dateLabel.Location = new System.Drawing.Point(8, 216);
		this.dateLabel.Name = "label4";
		this.dateLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.dateLabel, "");
		this.dateLabel.TabIndex = 8;
		this.dateLabel.Text = StringDecoder.DecodeString("\u001B<<3(7;.354`");
		this.dateLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// dateEditor
		// 
		this.dateEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.dateEditor.Location = new System.Drawing.Point(64, 216);
		this.dateEditor.Name = StringDecoder.DecodeString("7\u001B<<3(7;.354\u001F>3.5(");
		this.dateEditor.ReadOnly = true;
		this.dateEditor.Size = new System.Drawing.Size(760, 21);
		StatusBarHelper.SetStatusBarText(this.dateEditor, "");
		this.dateEditor.TabIndex = 9;
		this.dateEditor.TabStop = false;
		// 
		// timeLabel
		// 
		this.timeLabel.Location = new System.Drawing.Point(8, 248);
		this.timeLabel.Name = "label5";
		this.timeLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.timeLabel, "");
		this.timeLabel.TabIndex = 10;
		this.timeLabel.Text = StringDecoder.DecodeString("\u000B/?).354`");
		this.timeLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// timeEditor
		// 
		this.timeEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.timeEditor.Location = new System.Drawing.Point(64, 248);
		this.timeEditor.Name = StringDecoder.DecodeString("7\u000B/?).354\u001F>3.5(");
		this.timeEditor.ReadOnly = true;
		this.timeEditor.Size = new System.Drawing.Size(760, 21);
		StatusBarHelper.SetStatusBarText(this.timeEditor, "");
		this.timeEditor.TabIndex = 11;
		this.timeEditor.TabStop = false;
		// 
		// durationLabel
		// 
		this.durationLabel.Location = new System.Drawing.Point(8, 280);
		this.durationLabel.Name = "label6";
		this.durationLabel.Size = new System.Drawing.Size(64, 23);
		StatusBarHelper.SetStatusBarText(this.durationLabel, "");
		this.durationLabel.TabIndex = 12;
		this.durationLabel.Text = StringDecoder.DecodeString("\u000C;6/?)`");
		this.durationLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// durationEditor
		// 
		this.durationEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.durationEditor.Location = new System.Drawing.Point(64, 280);
		this.durationEditor.Name = StringDecoder.DecodeString("7\u000C;6/?)\u001F>3.5(");
		this.durationEditor.ReadOnly = true;
		this.durationEditor.Size = new System.Drawing.Size(760, 21);
		StatusBarHelper.SetStatusBarText(this.durationEditor, "");
		this.durationEditor.TabIndex = 13;
		this.durationEditor.TabStop = false;
		// 
		// autoSelectCheck
		// 
		this.autoSelectCheck.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
		this.autoSelectCheck.Checked = true;
		this.autoSelectCheck.CheckState = CheckState.Checked;
		this.autoSelectCheck.Location = new System.Drawing.Point(8, 544);
		this.autoSelectCheck.Name = StringDecoder.DecodeString("7\u0008?,3?-\u001D5;6\u00137;=?)\u00185\"");
		this.autoSelectCheck.Size = new System.Drawing.Size(128, 20);
		StatusBarHelper.SetStatusBarText(this.autoSelectCheck, "");
		this.autoSelectCheck.TabIndex = 16;
		this.autoSelectCheck.Text = "&Modify selected goal";
		this.autoSelectCheck.UseMnemonics = true;
		// 
		// summaryEditor
		// 
		this.summaryEditor.AcceptsReturn = true;
		this.summaryEditor.AlwaysInEditMode = true;
		this.summaryEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
		this.summaryEditor.Location = new System.Drawing.Point(8, 352);
		this.summaryEditor.Multiline = true;
		this.summaryEditor.Name = StringDecoder.DecodeString("7\u000C3)354\u001F>3.5(");
		this.summaryEditor.ReadOnly = true;
		this.summaryEditor.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		this.summaryEditor.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
		this.summaryEditor.Size = new System.Drawing.Size(816, 72);
		StatusBarHelper.SetStatusBarText(this.summaryEditor, "");
		this.summaryEditor.TabIndex = 30;
		this.summaryEditor.TabStop = false;
		// 
		// GoalProjectsForm
		// 
		this.Controls.Add(this.summaryEditor);
		this.Controls.Add(this.autoSelectCheck);
		this.Controls.Add(this.durationEditor);
		this.Controls.Add(this.timeEditor);
		this.Controls.Add(this.dateEditor);
		this.Controls.Add(this.dateLabel);
		this.Controls.Add(this.descriptionEditor);
		this.Controls.Add(this.notesEditor);
		this.Controls.Add(this.detailEditor);
		this.Controls.Add(this.goalGrid);
		this.Controls.Add(this.gridLabel);
		this.Controls.Add(this.openButton);
		this.Controls.Add(this.detailLabel);
		this.Controls.Add(this.notesLabel);
		this.Controls.Add(this.descriptionLabel);
		this.Controls.Add(this.headerLabel);
		this.Controls.Add(this.timeLabel);
		this.Controls.Add(this.durationLabel);
		this.Name = StringDecoder.DecodeString("\u001E\n\0\u001D5;6\u0008?,3?-\n;=?");
		this.Size = new System.Drawing.Size(832, 568);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(this.descriptionEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.notesEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.detailEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.goalGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.timeEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.durationEditor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.summaryEditor)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion

	#region Control event handlers

	/// <summary>
	/// Opens the selected goal for editing.
	/// </summary>
	private void EditGoalButtonClicked(object sender, EventArgs e)
	{
		// Same bounds check as in SelectedGoalChanged, but the button opens the goal regardless of
		// the check box.
		if( CurrentItemNumber >= 0 && CurrentItemNumber < goalList.Count )
		{
			Project3 goal = ( Project3 )goalList[CurrentItemNumber];

			// Open the goal in edit mode
			AppearanceStyles.OpenOrActivateForm( GetDocument(), 80, goal.ProjectId, typeof( GoalDetailForm ), false );
		}
	}

	#endregion

	#region Private variables

	private Label headerLabel;
	private Label descriptionLabel;
	private ActionTrackingBase descriptionEditor;
	private Label notesLabel;
	private ActionTrackingBase notesEditor;
	private Label detailLabel;
	private ActionTrackingBase detailEditor;
	private Infragistics.Win.Misc.UltraButton openButton;
	private NoteItemView goalGrid;
	private Label gridLabel;
	private Label dateLabel;
	private UltraTextEditor dateEditor;
	private Label timeLabel;
	private UltraTextEditor timeEditor;
	private Label durationLabel;
	private UltraTextEditor durationEditor;
	private UltraCheckEditor autoSelectCheck;
	private ActionTrackingBase summaryEditor;
	/// <summary>
	/// Disposed in Dispose when not null.
	/// </summary>
	private IDisposable pendingDisposable;
	/// <summary>
	/// Active goals in display order, indexed by CurrentItemNumber.
	/// </summary>
	private ArrayList goalList;
	/// <summary>
	/// Action data source for the grid, refiltered per goal in SelectedGoalChanged.
	/// </summary>
	private ActionCollection goalDataSource;

	#endregion
} // End class: GoalProjectsForm
