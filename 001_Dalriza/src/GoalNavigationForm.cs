/*
 * A wizard page that steps through qualifying dream projects and, for each dream, its goals,
 * including nested child goals. The page shows the current dream's and goal's name and description
 * in read-only editors. Two counters, one into the dream list and one into the current dream's
 * goal list, are the shared state. Every navigation method moves them and then calls
 * FillInformation, which reloads the goal list whenever the shown dream changes and pulls the goal
 * counter back into range. The dream list is filled from LoadData and stays empty unless the
 * edition manager reports ready. ResultAreaNavigator adds static helpers that open a project's
 * detail form, show a result area's images, and remember a result area per context.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Dalriza.Achieve.PTA;
using Dalriza.Common.Layout;
using Dalriza.Record;

/// <summary>
/// This class implements a page that steps through the active dreams and their goals.
/// </summary>
public partial class GoalNavigationForm : TimesheetForm.WeekPage
{
	private Label			m_lblMainHeader;
	private Label			m_lblMainTitle;
	private ActionTrackingBase		m_edtMain;
	private Label			m_lblMainDescription;
	private ActionTrackingBase		m_edtMainDescription;
	private Panel			m_pnlMain;

	private Panel m_pnlTop;
	private Panel m_pnlBottom;
	private SpringLayoutManager m_objLayoutHelper;

	private UltraButton m_btnSubOpen;
	private ActionTrackingBase m_edtSubNote;
	private Label m_lblSubNote;
	private ActionTrackingBase m_edtSubDescription;
	private Label m_lblSubDescription;
	private ActionTrackingBase m_edtSub;
	private Label m_lblSubTitle;
	private UltraButton m_btnMainOpen;
	private ActionTrackingBase m_edtMainNote;
	private Label m_lblMainNote;

	/// <summary>
	/// Qualifying dreams, rebuilt by GetRecordTypeCode; the dream counter may equal its Count,
	/// which means a position with no dream.
	/// </summary>
	private ArrayList m_objListDreams;
	/// <summary>
	/// Goals of the shown dream in depth-first order, each goal followed by its qualifying
	/// descendants.
	/// </summary>
	private ArrayList m_objListGoals;
	/// <summary>
	/// Id of the dream whose goals are in m_objListGoals, or Guid.Empty for the position past the
	/// last dream; FillInformation compares against it to decide on a reload.
	/// </summary>
	private Guid m_guidDreamId;
	/// <summary>
	/// Both counters start at -1 so the first LoadData can tell the page has never been positioned.
	/// </summary>
	private int m_intDreamCounter;
	private int m_intGoalCounter;
	private bool m_blnFirstEnter;
	private bool m_blnEnabled;
	private Guid m_guidDreamTarget;
	private Guid m_guidGoalTarget;

#region Constructor
	/// <summary>
	/// Standard Win Form Constructor
	/// </summary>
	public GoalNavigationForm()
	{
		components = null;
		m_objListDreams = new ArrayList();
		// A fresh random id practically never equals a loaded dream id or Guid.Empty, so the first
		// FillInformation always loads goals.
		m_guidDreamId = System.Guid.NewGuid();
		m_objListGoals = new ArrayList();
		m_intDreamCounter = -1;
		m_intGoalCounter = -1;
		m_blnFirstEnter = true;
		m_blnEnabled = false;
		m_guidDreamTarget = Guid.Empty;
		m_guidGoalTarget = Guid.Empty;

		//
		// Required for Windows Form Designer support
		//
		this.InitializeComponent();

		// The layout helper must be set up after InitializeComponent, because the two panels it
		// arranges are created there.
		m_objLayoutHelper = new SpringLayoutManager();
		m_objLayoutHelper.Container = m_pnlMain;
		m_objLayoutHelper.Orientation = SpringerOrientation.Vertical;
		m_objLayoutHelper.AddControl(m_pnlTop, 1);
		m_objLayoutHelper.AddControl(m_pnlBottom, 1);
	}
#endregion 

#region Overridden Properties
	/// <summary>
	/// Goal counter 2 with 3 goals gives 2 &lt; 3, so true; with goal counter 3 and dream counter 2
	/// of 2 dreams, both tests fail.
	/// </summary>
	public override bool CanMoveToNextItem
	{
		get
		{
			if (m_intGoalCounter < m_objListGoals.Count)
			{
				return true;
			}
			if (m_intDreamCounter < m_objListDreams.Count)
			{
				return true;
			}
			return false;
		}
	}
	public override bool CanMoveToPreviousItem
	{
		// True unless both counters are at 0, the first goal of the first dream.
		get { return ( 
						m_intDreamCounter > 0
						|| 
						m_intGoalCounter > 0
					); }
	}

	protected override string ToolbarItemName
	{
		// Yields, for example, "Event 'Name' 31/12/2025"; the date part is empty when the item has
		// no target end date.
		get { return String.Format("Event '{0}' {1}",
							GetItemName(),
							GetItemDatesIndicator()); }
	}
#endregion // Overridden Properties

#region Overridden Methods
	/// <summary>
	/// Progress to the next item.
	/// </summary>
	/// <returns>True if further items follow.</returns>
	public override bool NextItem()
	{
		if (CanMoveToNextItem)
		{
			// Stepping past the last goal moves to the next dream. With 2 dreams and 3 goals, goal
			// counter 3 >= 3 raises the dream counter from 0 to 1 and resets the goal to 0.
			m_intGoalCounter ++;
			if (m_intGoalCounter >= m_objListGoals.Count)
			{
				ResultAreaNavigator.NavigateTo(CurrentForm,m_guidDreamTarget);
				m_intDreamCounter ++;
				int intDreams = m_objListDreams.Count;
				// The dream counter may reach Count itself, the position showing no dream with the
				// goals found under Guid.Empty.
				if (m_intDreamCounter <= intDreams)
				{
					m_intGoalCounter = 0;
					m_edtMainNote.Clear();
					m_edtSubNote.Clear();
					// Below Count a dream is shown, so its note takes focus; at Count only the
					// goal editors have content.
					if (m_intDreamCounter < intDreams)
					{
						m_edtMainNote.Focus();
					}
					else
					{
						m_edtSubNote.Focus();
					}
				}
			}
			else
			{
				ResultAreaNavigator.NavigateTo(CurrentForm,m_guidGoalTarget);
				m_edtSubNote.Clear();
				m_edtSubNote.Focus();
			}
			FillInformation();
			return CanMoveToNextItem;
		}
		return false;
	}
	/// <summary>
	/// Progress to the previous item.
	/// </summary>
	/// <returns>True if moved to previous item.</returns>
	public override bool PreviousItem()
	{
		if (CanMoveToPreviousItem)
		{
			// Falling below 0 means leaving this dream's first goal for the previous dream's last
			// goal.
			m_intGoalCounter --;
			if (m_intGoalCounter < 0)
			{
				m_intDreamCounter = Math.Max(0,m_intDreamCounter - 1);
				// int.MaxValue is a placeholder: FillInformation loads the new dream's goals and
				// clamps it, so 4 goals give goal counter 3.
				m_intGoalCounter = int.MaxValue;
				m_edtMainNote.Clear();
				m_edtSubNote.Clear();
				m_edtMainNote.Focus();
			}
			else
			{
				// Keeps the counter in 0 to Count - 1, or 0 when the list is empty.
				m_intGoalCounter = Math.Max(0,Math.Min(m_intGoalCounter,m_objListGoals.Count - 1));
				m_edtSubNote.Clear();
				m_edtSubNote.Focus();
			}
			FillInformation();
			return true;
		}
		return false;
	}
	public override void MoveItemCounterToStart()
	{
		base.MoveItemCounterToStart();
		// Both counters reset before filling, so FillInformation loads the first dream's goals and
		// shows its first goal.
		m_intDreamCounter = 0;
		m_intGoalCounter = 0;
		FillInformation();
		m_edtMainNote.Clear();
		m_edtMainNote.Focus();
	}
	public override void MoveItemCounterToEnd()
	{
		base.MoveItemCounterToEnd();
		// Tries the position past the last dream first, whose FillInformation loads the goals
		// under Guid.Empty.
		m_intDreamCounter = m_objListDreams.Count;
		FillInformation();
		if (m_objListGoals.Count > 0)
		{
			m_intGoalCounter = Math.Max(0,m_objListGoals.Count - 1);
			FillInformation();
		}
		else
		{
			// No goals there, so the last real dream is used. The first fill loads its goals, and
			// the second fill shows the last of them: with 3 dreams and 5 goals, dream 2 and goal
			// 4.
			m_intDreamCounter = Math.Max(0,m_objListDreams.Count - 1);
			m_intGoalCounter = 0;
			FillInformation();
			m_intGoalCounter = Math.Max(0,m_objListGoals.Count - 1);
			FillInformation();
		}
		m_edtMainNote.Clear();
		m_edtSubNote.Clear();
		// Focus goes to the goal note only when a goal is on screen.
		if (m_objListGoals.Count > 0)
		{
			m_edtSubNote.Focus();
		}
		else
		{
			m_edtMainNote.Focus();
		}
	}

	/// <summary>
	/// Header tokens are replaced before the base initializes; the editors are then registered so
	/// that their contents do not count as record changes.
	/// </summary>
	protected override void InitializeControls()
	{
		AppearanceStyles.ReplaceLabelTokens(HeaderLabel,CurrentForm);

		base.InitializeControls();

		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtMain);
		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtMainDescription);
		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtMainNote);
		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtSub);
		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtSubDescription);
		base.GetRecordTypeCode().RegisterNonModifyControl(m_edtSubNote);

		AppearanceStyles.ReplaceLabelTokens(m_lblMainHeader,CurrentForm);
		AppearanceStyles.ReplaceLabelTokens(m_lblMainTitle,CurrentForm);
	}

	/// <summary>
	/// Method called to load data into the control.
	/// </summary>
	/// <param name="blnInitialLoad"></param>
	protected override void LoadData(bool blnInitialLoad)
	{
		// Load the control and all base data.
		base.LoadData(blnInitialLoad);
		EditionManager objCollection = EditionManager.Get();
		// Records the edition manager's readiness; GetRecordTypeCode and LoadGoals query only when
		// this is true.
		m_blnEnabled = objCollection.IsReady();
		base.GetRecordTypeCode();

		if (blnInitialLoad)
		{
			RegisterRecordTable(GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable));
			RegisterRecordTable(GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable));

			GetRecordTypeCode();
		}

		// Only the first load after construction positions the page; later loads keep the current
		// dream and goal and just refresh them.
		if (m_intDreamCounter < 0)
		{
			m_intDreamCounter = 0;
			m_intGoalCounter = 0;
			m_edtSubNote.Text = String.Empty;
			m_edtMainNote.Text = String.Empty;
			// With no dreams the page starts at the no-dream position, where only the goal editors
			// can show anything.
			if (m_objListDreams.Count > 0)
			{
				m_edtMainNote.Focus();
			}
			else
			{
				m_edtSubNote.Focus();
			}
		}
		FillInformation();
	}


	/// <summary>
	/// Method called to save data changed on the control.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();
	}


	/// <summary>
	/// Method called to validate data on the control / form.
	/// </summary>
	protected override bool ValidateData()
	{
		if (!base.ValidateData())
		{
			return false;
		}
		return true;
	}
	#endregion

	#region Overridden Methods - Base
	protected override void UpdateItemInfo()
	{
		base.UpdateItemInfo();
		FillInformation();
	}

	protected override void OnEnter(EventArgs e)
	{
		base.OnEnter(e);
		if (m_blnFirstEnter)
		{
			m_blnFirstEnter = false;
			m_edtMainNote.Focus();
		}
	}
	#endregion 

	#region Control Methods

	/// <summary>
	/// Fills the list of active dreams.
	/// </summary>
	protected new void GetRecordTypeCode()
	{
		// The database query filters and sorts. The loop then keeps only unfinished dreams that
		// are neither Proposed nor Postponed and whose effective priority falls in the As range.
		if (m_blnEnabled)
		{
			RecordSelectCriteria objSelect = new RecordSelectCriteria(true);
			objSelect.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"),RecordFilterOperator.Equal,2);
			objSelect.AddSort(StringDecoder.DecodeString("\n(35(3.#"),true);
			ArrayList objProjects = GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).Select(objSelect);
			m_objListDreams = new ArrayList(objProjects.Count);
			ProjectStatus enmStatus;
			foreach (Project3 objProject in objProjects)
			{
				if (objProject.ProjectType == ProjectGoalType.Dream && !objProject.IsFinished)
				{
					enmStatus = objProject.Status;
					if (enmStatus != ProjectStatus.Proposed
						&& enmStatus != ProjectStatus.Postponed
						&& RecordBase.GetPriorityRange(objProject.GetEffectivePriority(true,true)) == PriorityRange.As)
					{
						m_objListDreams.Add(objProject);
					}
				}
			}
		}
		else
		{
			// When disabled the list is replaced by an empty one, so the counters address nothing.
			m_objListDreams = new ArrayList();
		}
	}

	/// <summary>
	/// Fills the list of active goals of a dream.
	/// </summary>
	/// <param name="guidDreamId">Dream to use</param>
	protected void LoadGoals(Guid guidDreamId)
	{
		if (m_blnEnabled)
		{
			RecordSelectCriteria objSelect = new RecordSelectCriteria(true);
			objSelect.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"),RecordFilterOperator.Equal,1);
			objSelect.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u0013>"),RecordFilterOperator.Equal,guidDreamId);
			// Recorded before the query so that m_guidDreamId names the dream whose goals are
			// being loaded.
			m_guidDreamId = guidDreamId;
			objSelect.AddSort(StringDecoder.DecodeString("\n(35(3.#"),true);
			ArrayList objProjects = GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).Select(objSelect);
			m_objListGoals = new ArrayList(objProjects.Count);
			ProjectStatus enmStatus;
			foreach (Project3 objProject in objProjects)
			{
				if (objProject.ProjectType == ProjectGoalType.Goal && !objProject.IsFinished)
				{
					enmStatus = objProject.Status;
					if (enmStatus != ProjectStatus.Proposed
						&& enmStatus != ProjectStatus.Postponed
						&& RecordBase.GetPriorityRange(objProject.GetEffectivePriority(true,true)) == PriorityRange.As)
					{
						m_objListGoals.Add(objProject);
						// Descendants are inserted right after their parent, which makes the list
						// a pre-order walk of the goal tree.
						LoadChildGoals(m_objListGoals,objProject);
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds the active child goals of a goal to the list.
	/// </summary>
	protected void LoadChildGoals(ArrayList objList, Project3 objParent)
	{
		// The filter value 1 matches the one in LoadGoals, while the dream queries use 2; the
		// criteria of the parent's child projects narrow the selection to its children.
		RecordSelectCriteria objSelect = new RecordSelectCriteria(true);
		objSelect.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"),RecordFilterOperator.Equal,1);
		objSelect.AddSort(StringDecoder.DecodeString("\n(35(3.#"),true);
		objSelect.AddCriteria(objParent.ChildProjects.GetSelectCriteria());
		ArrayList objChildren = GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).Select(objSelect);
		ProjectStatus enmStatus;
		foreach (Project3 objChild in objChildren)
		{
			if (objChild.ProjectType == ProjectGoalType.Goal && !objChild.IsFinished)
			{
				enmStatus = objChild.Status;
				if (enmStatus != ProjectStatus.Proposed
					&& enmStatus != ProjectStatus.Postponed
					&& RecordBase.GetPriorityRange(objChild.Priority) == PriorityRange.As)
				{
					objList.Add(objChild);
					LoadChildGoals(objList,objChild);
				}
			}
		}
	}
	#endregion // Control Methods
	
	#region Events
	/// <summary>
	/// Event handler that opens the current dream.
	/// </summary>
	private void OpenDreamBtn_Click(object sender, EventArgs e)
	{
		// The bounds check is needed because the counter can be -1 before the first load or equal
		// Count at the no-dream position.
		if (m_intDreamCounter >= 0
			&& m_intDreamCounter < m_objListDreams.Count)
		{
			Project3 objProject = (Project3)m_objListDreams[m_intDreamCounter];
			AppearanceStyles.OpenOrActivateForm(CurrentForm,80,objProject.ProjectId, typeof(GoalDetailForm),false);
		}
	}
	/// <summary>
	/// Event handler that opens the current goal.
	/// </summary>
	private void OpenGoalBtn_Click(object sender, EventArgs e)
	{
		// The goal list can be empty, in which case the counter is 0 but addresses nothing.
		if (m_intGoalCounter >= 0
			&& m_intGoalCounter < m_objListGoals.Count)
		{
			Project3 objProject = (Project3)m_objListGoals[m_intGoalCounter];
			AppearanceStyles.OpenOrActivateForm(CurrentForm,80,objProject.ProjectId, typeof(GoalDetailForm),false);
		}
	}
	#endregion

	#region Dispose
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}
	#endregion

	#region Windows Form Designer generated code
	private System.ComponentModel.Container components;
	
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		m_lblMainHeader = new System.Windows.Forms.Label();
		m_lblMainTitle = new System.Windows.Forms.Label();
		m_edtMain = new ActionTrackingBase();
		m_lblMainDescription = new System.Windows.Forms.Label();
		m_edtMainDescription = new ActionTrackingBase();
		m_pnlMain = new System.Windows.Forms.Panel();
		m_pnlBottom = new System.Windows.Forms.Panel();
		m_btnSubOpen = new Infragistics.Win.Misc.UltraButton();
		m_edtSubNote = new ActionTrackingBase();
		m_lblSubNote = new System.Windows.Forms.Label();
		m_edtSubDescription = new ActionTrackingBase();
		m_lblSubDescription = new System.Windows.Forms.Label();
		m_edtSub = new ActionTrackingBase();
		m_lblSubTitle = new System.Windows.Forms.Label();
		m_pnlTop = new System.Windows.Forms.Panel();
		m_btnMainOpen = new Infragistics.Win.Misc.UltraButton();
		m_edtMainNote = new ActionTrackingBase();
		m_lblMainNote = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(m_edtMain)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(m_edtMainDescription)).BeginInit();
		m_pnlMain.SuspendLayout();
		m_pnlBottom.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(m_edtSubNote)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(m_edtSubDescription)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(m_edtSub)).BeginInit();
		m_pnlTop.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(m_edtMainNote)).BeginInit();
		this.SuspendLayout();
		// 
		// m_lblMainHeader
		// 
		m_lblMainHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_lblMainHeader.Location = new System.Drawing.Point(8, 8);
		m_lblMainHeader.Name = StringDecoder.DecodeString("7\u00134).(/9.354\u0016;8?6");
		m_lblMainHeader.Size = new System.Drawing.Size(448, 32);
		StatusBarHelper.SetStatusBarText(m_lblMainHeader, "");
		m_lblMainHeader.TabIndex = 1;
		m_lblMainHeader.Text = "";
		// 
		// m_lblMainTitle
		// 
		m_lblMainTitle.Location = new System.Drawing.Point(8, 8);
		m_lblMainTitle.Name = StringDecoder.DecodeString("7\u001E(?;7\u000E3.6?\u0016;8?6");
		m_lblMainTitle.Size = new System.Drawing.Size(208, 23);
		StatusBarHelper.SetStatusBarText(m_lblMainTitle, "");
		m_lblMainTitle.TabIndex = 3;
		m_lblMainTitle.Text = StringDecoder.DecodeString("\u001E(?;7`");
		m_lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_edtMain
		// 
		m_edtMain.AcceptsReturn = true;
		m_edtMain.AlwaysInEditMode = true;
		m_edtMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtMain.Location = new System.Drawing.Point(8, 32);
		m_edtMain.Multiline = true;
		m_edtMain.Name = StringDecoder.DecodeString("7\u001E(?;7\u001F>3.5(");
		m_edtMain.ReadOnly = true;
		m_edtMain.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtMain.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtMain.Size = new System.Drawing.Size(368, 32);
		StatusBarHelper.SetStatusBarText(m_edtMain, "");
		m_edtMain.TabIndex = 4;
		m_edtMain.TabStop = false;
		// 
		// m_lblMainDescription
		// 
		m_lblMainDescription.Location = new System.Drawing.Point(8, 72);
		m_lblMainDescription.Name = "m_lblMainDescription";
		m_lblMainDescription.Size = new System.Drawing.Size(64, 32);
		StatusBarHelper.SetStatusBarText(m_lblMainDescription, "");
		m_lblMainDescription.TabIndex = 5;
		m_lblMainDescription.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		// 
		// m_edtMainDescription
		// 
		m_edtMainDescription.AcceptsReturn = true;
		m_edtMainDescription.AlwaysInEditMode = true;
		m_edtMainDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtMainDescription.Location = new System.Drawing.Point(8, 88);
		m_edtMainDescription.Multiline = true;
		m_edtMainDescription.Name = StringDecoder.DecodeString("7\u001E(?;7\u001E?)9(3*.354\u001F>3.5(");
		m_edtMainDescription.ReadOnly = true;
		m_edtMainDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtMainDescription.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtMainDescription.Size = new System.Drawing.Size(448, 64);
		StatusBarHelper.SetStatusBarText(m_edtMainDescription, "");
		m_edtMainDescription.TabIndex = 6;
		m_edtMainDescription.TabStop = false;
		// 
		// m_pnlMain
		// 
		m_pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_pnlMain.Controls.Add(m_pnlBottom);
		m_pnlMain.Controls.Add(m_pnlTop);
		m_pnlMain.Location = new System.Drawing.Point(0, 40);
		m_pnlMain.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		m_pnlMain.Size = new System.Drawing.Size(464, 448);
		StatusBarHelper.SetStatusBarText(m_pnlMain, "");
		m_pnlMain.TabIndex = 0;
		// 
		// m_pnlBottom
		// 
		m_pnlBottom.Controls.Add(m_btnSubOpen);
		m_pnlBottom.Controls.Add(m_edtSubNote);
		m_pnlBottom.Controls.Add(m_lblSubNote);
		m_pnlBottom.Controls.Add(m_edtSubDescription);
		m_pnlBottom.Controls.Add(m_lblSubDescription);
		m_pnlBottom.Controls.Add(m_edtSub);
		m_pnlBottom.Controls.Add(m_lblSubTitle);
		m_pnlBottom.Location = new System.Drawing.Point(0, 232);
		m_pnlBottom.Name = StringDecoder.DecodeString("7\u001D5;6\n;4?6");
		m_pnlBottom.Size = new System.Drawing.Size(464, 208);
		StatusBarHelper.SetStatusBarText(m_pnlBottom, "");
		m_pnlBottom.TabIndex = 1;
		// 
		// m_btnSubOpen
		// 
		m_btnSubOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		m_btnSubOpen.Location = new System.Drawing.Point(384, 24);
		m_btnSubOpen.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?,3?-\u0018/..54");
		StatusBarHelper.SetStatusBarText(m_btnSubOpen, "");
		m_btnSubOpen.TabIndex = 2;
		m_btnSubOpen.TabStop = false;
		m_btnSubOpen.Text = StringDecoder.DecodeString("\u0008?|,3?-");
		m_btnSubOpen.Click += new System.EventHandler(this.OpenGoalBtn_Click);
		// 
		// m_edtSubNote
		// 
		m_edtSubNote.AcceptsReturn = true;
		m_edtSubNote.AlwaysInEditMode = true;
		m_edtSubNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtSubNote.Location = new System.Drawing.Point(8, 168);
		m_edtSubNote.Multiline = true;
		m_edtSubNote.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?-(3.?\u001F>3.5(");
		m_edtSubNote.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtSubNote.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtSubNote.Size = new System.Drawing.Size(448, 32);
		StatusBarHelper.SetStatusBarText(m_edtSubNote, "");
		m_edtSubNote.TabIndex = 1;
		// 
		// m_lblSubNote
		// 
		m_lblSubNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		m_lblSubNote.Location = new System.Drawing.Point(8, 152);
		m_lblSubNote.Name = "m_lblSubNote";
		StatusBarHelper.SetStatusBarText(m_lblSubNote, "");
		m_lblSubNote.TabIndex = 0;
		m_lblSubNote.Text = StringDecoder.DecodeString("\u0008?-(3.?`");
		// 
		// m_edtSubDescription
		// 
		m_edtSubDescription.AcceptsReturn = true;
		m_edtSubDescription.AlwaysInEditMode = true;
		m_edtSubDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtSubDescription.Location = new System.Drawing.Point(8, 80);
		m_edtSubDescription.Multiline = true;
		m_edtSubDescription.Name = StringDecoder.DecodeString("7\u001D5;6\u001E?)9(3*.354\u001F>3.5(");
		m_edtSubDescription.ReadOnly = true;
		m_edtSubDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtSubDescription.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtSubDescription.Size = new System.Drawing.Size(448, 64);
		StatusBarHelper.SetStatusBarText(m_edtSubDescription, "");
		m_edtSubDescription.TabIndex = 6;
		m_edtSubDescription.TabStop = false;
		// 
		// m_lblSubDescription
		// 
		m_lblSubDescription.Location = new System.Drawing.Point(8, 64);
		m_lblSubDescription.Name = "m_lblSubDescription";
		StatusBarHelper.SetStatusBarText(m_lblSubDescription, "");
		m_lblSubDescription.TabIndex = 5;
		m_lblSubDescription.Text = StringDecoder.DecodeString("\u001E?)9(3*.354`");
		// 
		// m_edtSub
		// 
		m_edtSub.AcceptsReturn = true;
		m_edtSub.AlwaysInEditMode = true;
		m_edtSub.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtSub.Location = new System.Drawing.Point(8, 24);
		m_edtSub.Multiline = true;
		m_edtSub.Name = StringDecoder.DecodeString("7\u001D5;6\u001F>3.5(");
		m_edtSub.ReadOnly = true;
		m_edtSub.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtSub.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtSub.Size = new System.Drawing.Size(368, 32);
		StatusBarHelper.SetStatusBarText(m_edtSub, "");
		m_edtSub.TabIndex = 4;
		m_edtSub.TabStop = false;
		// 
		// m_lblSubTitle
		// 
		m_lblSubTitle.Location = new System.Drawing.Point(8, 8);
		m_lblSubTitle.Name = "m_lblSubTitle";
		m_lblSubTitle.Size = new System.Drawing.Size(216, 23);
		StatusBarHelper.SetStatusBarText(m_lblSubTitle, "");
		m_lblSubTitle.TabIndex = 3;
		m_lblSubTitle.Text = StringDecoder.DecodeString("\u001D5;6`");
		// 
		// m_pnlTop
		// 
		m_pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_pnlTop.Controls.Add(m_btnMainOpen);
		m_pnlTop.Controls.Add(m_edtMainNote);
		m_pnlTop.Controls.Add(m_lblMainNote);
		m_pnlTop.Controls.Add(m_edtMainDescription);
		m_pnlTop.Controls.Add(m_lblMainDescription);
		m_pnlTop.Controls.Add(m_lblMainTitle);
		m_pnlTop.Controls.Add(m_edtMain);
		m_pnlTop.Location = new System.Drawing.Point(0, 8);
		m_pnlTop.Name = StringDecoder.DecodeString("7\u001E(?;7\n;4?6");
		m_pnlTop.Size = new System.Drawing.Size(464, 216);
		StatusBarHelper.SetStatusBarText(m_pnlTop, "");
		m_pnlTop.TabIndex = 0;
		// 
		// m_btnMainOpen
		// 
		m_btnMainOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		m_btnMainOpen.Location = new System.Drawing.Point(384, 32);
		m_btnMainOpen.Name = StringDecoder.DecodeString("7\u001E(?;7\u0008?,3?-\u0018/..54");
		StatusBarHelper.SetStatusBarText(m_btnMainOpen, "");
		m_btnMainOpen.TabIndex = 2;
		m_btnMainOpen.TabStop = false;
		m_btnMainOpen.Text = StringDecoder.DecodeString("|\u0008?,3?-");
		m_btnMainOpen.Click += new System.EventHandler(this.OpenDreamBtn_Click);
		// 
		// m_edtMainNote
		// 
		m_edtMainNote.AcceptsReturn = true;
		m_edtMainNote.AlwaysInEditMode = true;
		m_edtMainNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		m_edtMainNote.Location = new System.Drawing.Point(8, 176);
		m_edtMainNote.Multiline = true;
		m_edtMainNote.Name = StringDecoder.DecodeString("7\u001E(?;7\u0008?-(3.?\u001F>3.5(");
		m_edtMainNote.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
		m_edtMainNote.SetScrollbars(System.Windows.Forms.ScrollBars.Vertical);
		m_edtMainNote.Size = new System.Drawing.Size(448, 32);
		StatusBarHelper.SetStatusBarText(m_edtMainNote, "");
		m_edtMainNote.TabIndex = 1;
		// 
		// m_lblMainNote
		// 
		m_lblMainNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		m_lblMainNote.Location = new System.Drawing.Point(8, 160);
		m_lblMainNote.Name = "m_lblMainNote";
		m_lblMainNote.Size = new System.Drawing.Size(48, 32);
		StatusBarHelper.SetStatusBarText(m_lblMainNote, "");
		m_lblMainNote.TabIndex = 0;
		m_lblMainNote.Text = StringDecoder.DecodeString("\u0008?-(3.?`");
		// 
		// GoalNavigationForm
		// 
		this.Controls.Add(m_pnlMain);
		this.Controls.Add(m_lblMainHeader);
		this.Name = StringDecoder.DecodeString("\r\n\0\u001E(?;7\u001D5;6\u0008?,3?-\n;=?");
		this.Size = new System.Drawing.Size(464, 496);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(m_edtMain)).EndInit();
		((System.ComponentModel.ISupportInitialize)(m_edtMainDescription)).EndInit();
		m_pnlMain.ResumeLayout(false);
		m_pnlBottom.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(m_edtSubNote)).EndInit();
		((System.ComponentModel.ISupportInitialize)(m_edtSubDescription)).EndInit();
		((System.ComponentModel.ISupportInitialize)(m_edtSub)).EndInit();
		m_pnlTop.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(m_edtMainNote)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion  // Windows Form Designer generated code

	#region Current dream and goal
	/// <summary>The program context of the wizard the page is on.</summary>
	private ViewContext CurrentForm
	{
		get { return GetDocument(); }
	}

	/// <summary>The heading of the page.</summary>
	private Label HeaderLabel
	{
		get { return m_lblMainHeader; }
	}

	private Project3 CurrentDream
	{
		// Null whenever the counter is outside the list, including the no-dream position where it
		// equals Count.
		get { return m_intDreamCounter >= 0 && m_intDreamCounter < m_objListDreams.Count ? (Project3)m_objListDreams[m_intDreamCounter] : null; }
	}

	private Project3 CurrentGoal
	{
		get { return m_intGoalCounter >= 0 && m_intGoalCounter < m_objListGoals.Count ? (Project3)m_objListGoals[m_intGoalCounter] : null; }
	}

	/// <summary>
	/// Shows the dream at the dream counter (past the last dream: none, with the goals under no dream)
	/// and the goal at the goal counter among the dream's goals.
	/// </summary>
	private void FillInformation()
	{
		Project3 dream = CurrentDream;
		Guid dreamId = dream != null ? dream.ProjectId : Guid.Empty;
		// Goals are reloaded only when the shown dream changes. Guid.Empty stands for no dream, so
		// the goals that LoadGoals selects for it can be shown.
		if (dreamId != m_guidDreamId)
		{
			// Cleared first so that a disabled LoadGoals, which leaves the list untouched, does
			// not show the previous dream's goals.
			m_objListGoals = new ArrayList();
			m_guidDreamId = dreamId;
			LoadGoals(dreamId);
		}
		// Pulls a goal counter at or past the end back to the last goal, or to 0 when there are
		// none; this is what resolves PreviousItem's int.MaxValue.
		if (m_intDreamCounter <= m_objListDreams.Count && m_intGoalCounter >= m_objListGoals.Count)
			m_intGoalCounter = Math.Max(0, m_objListGoals.Count - 1);

		Project3 goal = CurrentGoal;
		m_edtMain.Text = dream != null ? dream.Name : String.Empty;
		m_edtMainDescription.Text = dream != null ? dream.Description : String.Empty;
		m_edtSub.Text = goal != null ? goal.Name : String.Empty;
		m_edtSubDescription.Text = goal != null ? goal.Description : String.Empty;
		// Each Open button is enabled only while its editor shows a project, which matches the
		// bounds checks in the click handlers.
		m_btnMainOpen.Enabled = dream != null;
		m_btnSubOpen.Enabled = goal != null;
	}

	/// <summary>The name of the goal shown, else of the dream.</summary>
	private string GetItemName()
	{
		// The goal is preferred, so the dream's name is used only when no goal is shown.
		Project3 item = CurrentGoal ?? CurrentDream;
		return item != null ? item.Name : String.Empty;
	}

	/// <summary>The target end date of the goal (else dream) shown; empty when it has none.</summary>
	private string GetItemDatesIndicator()
	{
		Project3 item = CurrentGoal ?? CurrentDream;
		// DateTime.MinValue is treated as no target end date.
		return item != null && item.TargetEndDate != DateTime.MinValue ? item.TargetEndDate.ToShortDateString() : String.Empty;
	}
	#endregion
}

/// <summary>Takes the user from a planning wizard to a dream or goal: its form opens (or comes to the front).</summary>
public static class ResultAreaNavigator
{
	public static void NavigateTo(ViewContext context, Guid projectId)
	{
		// Guid.Empty is ignored, so no form opens when no project is addressed.
		if (projectId != Guid.Empty)
			AppearanceStyles.OpenOrActivateForm(context, 80, projectId, typeof(GoalDetailForm), false);
	}

	/// <summary>
	/// Shows a result area's vision story: the image files named by the rows of the images table that
	/// the result area owns, one after the other.
	/// </summary>
	public static void Navigate(RecordTable images, object resultAreaId)
	{
		string ownerColumn = StringDecoder.DecodeString("\u0015-4?(\u0013>");
		using (Form viewer = new Form())
		{
			FlowLayoutPanel story = new FlowLayoutPanel();
			story.Dock = DockStyle.Fill;
			story.AutoScroll = true;
			// Every row is scanned. Deleted rows are skipped first, since reading their values
			// throws, and then rows whose owner column is not object-equal to the id.
			foreach (System.Data.DataRow row in images.Table.Rows)
			{
				if (row.RowState == System.Data.DataRowState.Deleted || !Equals(row[ownerColumn], resultAreaId))
					continue;
				// Any string column value that names an existing file is tried as an image, not
				// just one chosen column.
				foreach (object value in row.ItemArray)
				{
					string path = value as string;
					if (String.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
						continue;
					try
					{
						PictureBox picture = new PictureBox();
						picture.Image = System.Drawing.Image.FromFile(path);
						picture.SizeMode = PictureBoxSizeMode.Zoom;
						picture.Size = new System.Drawing.Size(240, 180);
						story.Controls.Add(picture);
					}
					catch (OutOfMemoryException)
					{
						// Not an image file.
					}
				}
			}
			viewer.Controls.Add(story);
			viewer.ClientSize = new System.Drawing.Size(520, 400);
			viewer.StartPosition = FormStartPosition.CenterParent;
			DialogHelper.ShowDialog(viewer, null);
			// Images from Image.FromFile keep their files locked, and disposing the form does not
			// dispose them, so each one is released here after the dialog closes.
			foreach (Control picture in story.Controls)
				((PictureBox)picture).Image.Dispose();
		}
	}

	/// <summary>
	/// Keyed by context, so each context keeps one entry and a later call overwrites it.
	/// </summary>
	private static readonly System.Collections.Hashtable lastResultAreas = new System.Collections.Hashtable();

	/// <summary>Remembers, per data file, the result area the weekly planning wizard left last.</summary>
	public static void SetLastResultArea(ViewContext context, object resultAreaId)
	{
		// A Hashtable rejects null keys, so a null context is skipped instead of throwing.
		if (context != null)
			lastResultAreas[context] = resultAreaId;
	}
}
