/*
 * Steps through a filtered list of goals one at a time, showing read-only goal fields next to a
 * grid bound to a goal action collection. LoadGoals builds m_goalList once; LoadData then wraps it
 * in the Questions data source, starting at item 0, and calls SelectedGoalChanged. NextItem can
 * navigate to the goal at the current index before the base class advances, and the button opens a
 * detail form for that same goal. Most of the file is designer layout; CurrentItemNumber is the
 * shared index into m_goalList.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Achieve.PTA;
using Dalriza.Record;

public class GoalSelectionPage : DateRangeForm.InformationFormHost
{
    /// <summary>
    /// m_resources starts as null; Dispose releases it only when it is not null.
    /// </summary>
    public GoalSelectionPage()
    {
        m_resources = null;

        //Initialize the contents of this form
        InitializeComponent(); 
    }
    
    protected override void InitializeControls()
    {
        base.InitializeControls();

        // Disable on modify controls
        RegisterRecordGrid(m_wingGoalGrid);
        base.GetUndoManager().RegisterNonModifyControl(m_textGoalName);
        base.GetUndoManager().RegisterNonModifyControl(m_textGoalDescription);
    }
   
    protected override void LoadData(bool loadRecord)
    {  
        base.LoadData(loadRecord);
        
        base.GetUndoManager();
        // The goal list is built only on the first load; later LoadData calls reuse the same list.
        if(m_goalList == null)
        {
            LoadGoals();
        }

        // Only a record load rebinds the grid to a new GoalActionCollection and applies record
        // view 520.
        if (loadRecord)
        {
            RegisterRecordTable(GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable));
            m_goalSource = new GoalActionCollection(GetMainDatabase(), null);
            m_wingGoalGrid.SetDataBinding(m_goalSource);
            m_wingGoalGrid.SetRecordView(GetApplication().GetRecordView(520L));
        }
        
        // Questions is created only once, at index 0, but SelectedGoalChanged runs on every load.
        if (Questions == null) 
        {
            Questions = new CollectionDataSource(m_goalList);
            CurrentItemNumber = 0;
        }
        SelectedGoalChanged();
    }
  
    protected void LoadGoals()
    {
        // Without the goal module the list stays empty, so automatic navigation and the button
        // have no goal to act on.
        if (LicenseInfo.GetCurrent().HasGoalModule())
        {
            // The database query filters on two fields and sorts on one; the checks after the
            // query narrow the result further in memory.
            RecordSelectCriteria selection = new RecordSelectCriteria(true);

            selection.AddFilter(StringDecoder.DecodeString("\n(50?9.\u000E#*?"), RecordFilterOperator.Equal, 1);
            selection.AddFilter(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), RecordFilterOperator.Equal, false);
            selection.AddSort(StringDecoder.DecodeString("\n(35(3.#"), true);
        
            ArrayList goalList = GetMainDatabase().TableOf(DataSetBase.RecordType.ProjectsTable).Select(selection);        
            // The capacity is the query count, an upper bound, because the loop below can drop
            // entries.
            m_goalList = new ArrayList(goalList.Count);
     
            foreach(ProjectRecord goal in goalList)
            {
                // A goal is kept only if it is of type Goal, is not completed, and its effective
                // priority maps to Unprioritized.
                if (goal.ProjectType == ProjectGoalType.Goal &&
                    !goal.IsCompleted &&
                    RecordBase.ToPriorityRange(((Project3)goal).GetEffectivePriority(true, true)) == PriorityRange.Unprioritized)
                {
                    ProjectStatus goalStatus = goal.Status;
                    if(goalStatus != ProjectStatus.Proposed &&
                        goalStatus != ProjectStatus.Postponed)
                    {
                        // A goal is skipped when any child of type Goal or Dream is incomplete;
                        // children of other types are ignored. For example, a goal whose only
                        // Dream child is completed, plus one incomplete child of another type, is
                        // still kept.
                        if (goal.ChildProjects.Count > 0)
                        {
                            bool hasActiveGoal = false;
                            foreach(ProjectRecord child in goal.ChildProjects)
                            {
                                ProjectGoalType type = child.ProjectType;
                                if (type == ProjectGoalType.Goal ||
                                    type == ProjectGoalType.Dream)
                                {
                                    if (!child.IsCompleted)
                                    {
                                        hasActiveGoal = true;
                                        break;
                                    }
                                }
                            }
                            if (hasActiveGoal) continue;
                        }
                
                        m_goalList.Add(goal);
                    }
                }
            }
        }   
        else
        {
            m_goalList = new ArrayList();            
        }

    }        
          
    protected override void SaveData()
    {
        base.SaveData();
        // The grid's UpdateData runs after the base save.
        m_wingGoalGrid.UpdateData();
    }
   
    protected override bool ValidateData()
    {
        if (! base.ValidateData())
            return false;

        return true;
    }
    
    public override bool NextItem()
    {
        // Navigation uses the index before base.NextItem advances it, so it opens the goal the
        // user was on, not the next one.
        if (m_checkAutomatic.Checked && m_goalList.Count > CurrentItemNumber)
        {
            ProjectRecord goal = (ProjectRecord) m_goalList[CurrentItemNumber];
            ResultAreaNavigator.NavigateTo(GetApplication(), goal.ProjectId);
        }

        return base.NextItem();
    }
    
    protected override void UpdateItemInfo()
    {
        base.UpdateItemInfo();
        SelectedGoalChanged();
    }
         
    protected override void Dispose( bool disposing )
    {
        if( disposing && (m_resources != null) )
            m_resources.Dispose();

        base.Dispose( disposing );
    }
                   
    protected override string ToolbarItemName 
    {
        get
        {
            return base.ToolbarItemName;
        }
    }

    #region Component Designer generated code
    /// <summary>
    /// This method is required for Windows Forms designer support.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_labelGoalsHeading = new System.Windows.Forms.Label();
        this.m_labelGoalName = new System.Windows.Forms.Label();
        this.m_textGoalName = new ActionTrackingBase();
        this.m_labelGoalDescription = new System.Windows.Forms.Label();
        this.m_textGoalDescription = new ActionTrackingBase();
        this.m_labelNotes = new System.Windows.Forms.Label();
        this.m_textNotes = new ActionTrackingBase();
        this.m_buttonGoToRelatedGoal = new Infragistics.Win.Misc.UltraButton();
        this.m_wingGoalGrid = new NoteItemView();
        this.m_labelAddReplaceInstructions = new System.Windows.Forms.Label();
        this.m_labelGoalType = new System.Windows.Forms.Label();
        this.m_textGoalType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.m_labelOwners = new System.Windows.Forms.Label();
        this.m_textOwners = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.m_labelTimePeriod = new System.Windows.Forms.Label();
        this.m_textTimePeriod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
        this.m_checkAutomatic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.m_labelHint = new ActionTrackingBase();
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textNotes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_wingGoalGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textOwners)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textTimePeriod)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_labelHint)).BeginInit();
        this.SuspendLayout();
        // 
        // m_labelGoalsHeading
        // 
        this.m_labelGoalsHeading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelGoalsHeading.Location = new System.Drawing.Point(8, 8);
        this.m_labelGoalsHeading.Name = "m_labelGoalsHeading";
        this.m_labelGoalsHeading.Size = new System.Drawing.Size(816, 23);
        StatusBarHelper.SetStatusBarText(this.m_labelGoalsHeading, "");
        this.m_labelGoalsHeading.TabIndex = 0;
        this.m_labelGoalsHeading.Text = "Goals list:";
        // 
        // m_labelGoalName
        // 
        this.m_labelGoalName.Location = new System.Drawing.Point(8, 32);
        this.m_labelGoalName.Name = "m_labelGoalName";
        this.m_labelGoalName.Size = new System.Drawing.Size(72, 18);
        StatusBarHelper.SetStatusBarText(this.m_labelGoalName, "");
        this.m_labelGoalName.TabIndex = 1;
        this.m_labelGoalName.Text = StringDecoder.DecodeString("\u001D5;6`");
        // 
        // m_textGoalName
        // 
        this.m_textGoalName.AcceptsReturn = true;
        this.m_textGoalName.AlwaysInEditMode = true;
        this.m_textGoalName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textGoalName.Location = new System.Drawing.Point(8, 48);
        this.m_textGoalName.Multiline = true;
        this.m_textGoalName.Name = StringDecoder.DecodeString("7\u001D5;6\u001F>3.5(");
        this.m_textGoalName.ReadOnly = true;
        this.m_textGoalName.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_textGoalName.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        this.m_textGoalName.Size = new System.Drawing.Size(736, 32);
        StatusBarHelper.SetStatusBarText(this.m_textGoalName, "");
        this.m_textGoalName.TabIndex = 2;
        this.m_textGoalName.TabStop = false;            
        // 
        // m_labelGoalDescription
        // 
        this.m_labelGoalDescription.Location = new System.Drawing.Point(8, 88);
        this.m_labelGoalDescription.Name = "m_labelGoalDescription";
        this.m_labelGoalDescription.Size = new System.Drawing.Size(72, 18);
        StatusBarHelper.SetStatusBarText(this.m_labelGoalDescription, "");
        this.m_labelGoalDescription.TabIndex = 4;
        this.m_labelGoalDescription.Text = StringDecoder.DecodeString("\u001E?<343.354`");
        // 
        // m_textGoalDescription
        // 
        this.m_textGoalDescription.AcceptsReturn = true;
        this.m_textGoalDescription.AlwaysInEditMode = true;
        this.m_textGoalDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textGoalDescription.Location = new System.Drawing.Point(8, 104);
        this.m_textGoalDescription.Multiline = true;
        this.m_textGoalDescription.Name = StringDecoder.DecodeString("7\u001E?)9(3*.354\u001F>3.5(");
        this.m_textGoalDescription.ReadOnly = true;
        this.m_textGoalDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_textGoalDescription.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        this.m_textGoalDescription.Size = new System.Drawing.Size(816, 40);
        StatusBarHelper.SetStatusBarText(this.m_textGoalDescription, "");
        this.m_textGoalDescription.TabIndex = 5;
        this.m_textGoalDescription.TabStop = false;  
        // 
        // m_labelNotes
        // 
        this.m_labelNotes.Location = new System.Drawing.Point(8, 152);
        this.m_labelNotes.Name = "m_labelNotes";
        this.m_labelNotes.Size = new System.Drawing.Size(56, 18);
        StatusBarHelper.SetStatusBarText(this.m_labelNotes, "");
        this.m_labelNotes.TabIndex = 6;
        this.m_labelNotes.Text = StringDecoder.DecodeString("\u0008?|-(3.?`");
        // 
        // m_textNotes
        // 
        this.m_textNotes.AcceptsReturn = true;
        this.m_textNotes.AlwaysInEditMode = true;
        this.m_textNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textNotes.Location = new System.Drawing.Point(8, 168);
        this.m_textNotes.Multiline = true;
        this.m_textNotes.Name = StringDecoder.DecodeString("7\u001D5;6\u0008?-(3.?\u001F>3.5(");
        this.m_textNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_textNotes.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        this.m_textNotes.Size = new System.Drawing.Size(816, 40);
        StatusBarHelper.SetStatusBarText(this.m_textNotes, "");
        this.m_textNotes.TabIndex = 7;
        // 
        // m_buttonGoToRelatedGoal
        // 
        this.m_buttonGoToRelatedGoal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonGoToRelatedGoal.Location = new System.Drawing.Point(752, 48);
        this.m_buttonGoToRelatedGoal.Name = StringDecoder.DecodeString("7\u0008?,3?-\u0018/..54");
        StatusBarHelper.SetStatusBarText(this.m_buttonGoToRelatedGoal, "");
        this.m_buttonGoToRelatedGoal.TabIndex = 3;
        this.m_buttonGoToRelatedGoal.Text = StringDecoder.DecodeString("|\u0008?,3?-");
        this.m_buttonGoToRelatedGoal.Click += new System.EventHandler(this.m_buttonGoToRelatedGoal_Click);
        // 
        // m_wingGoalGrid
        // 
        this.m_wingGoalGrid.SetShowGroupByBox(false);
        this.m_wingGoalGrid.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
        this.m_wingGoalGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_wingGoalGrid.SetLabelBarVisible(true);
        this.m_wingGoalGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_wingGoalGrid.SetConfigSection(null);
        this.m_wingGoalGrid.Location = new System.Drawing.Point(8, 432);
        this.m_wingGoalGrid.Name = StringDecoder.DecodeString("7\u001D5;6\u001B9.354)\u001D(3>");
        this.m_wingGoalGrid.SetConfigSubKey(null);
        this.m_wingGoalGrid.SetHideEmptyBands(true);
        this.m_wingGoalGrid.SetAllowEdit(false);
        this.m_wingGoalGrid.SetForceUpdate(true);
        this.m_wingGoalGrid.Size = new System.Drawing.Size(816, 104);
        StatusBarHelper.SetStatusBarText(this.m_wingGoalGrid, "");
        this.m_wingGoalGrid.SyncWithCurrencyManager = false;
        this.m_wingGoalGrid.TabIndex = 15;
        this.m_wingGoalGrid.Text = "dataGrid1";
        // 
        // m_labelAddReplaceInstructions
        // 
        this.m_labelAddReplaceInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelAddReplaceInstructions.Location = new System.Drawing.Point(8, 320);
        this.m_labelAddReplaceInstructions.Name = "m_labelAddReplaceInstructions";
        this.m_labelAddReplaceInstructions.Size = new System.Drawing.Size(816, 35);
        StatusBarHelper.SetStatusBarText(this.m_labelAddReplaceInstructions, "");
        this.m_labelAddReplaceInstructions.TabIndex = 14;
        this.m_labelAddReplaceInstructions.Text = @"To add goal text to this VC task, copy your goal and/or step descriptions
and then use the WordL gadget, located on the Achieve toolbar, to add the goal
as a step to the VC task.";
        // 
        // m_labelGoalType
        // 
        this.m_labelGoalType.Location = new System.Drawing.Point(8, 216);
        this.m_labelGoalType.Name = "m_labelGoalType";
        this.m_labelGoalType.Size = new System.Drawing.Size(64, 23);
        StatusBarHelper.SetStatusBarText(this.m_labelGoalType, "");
        this.m_labelGoalType.TabIndex = 8;
        this.m_labelGoalType.Text = StringDecoder.DecodeString("\u001B<<3(7;.354`");
        this.m_labelGoalType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textGoalType
        // 
        this.m_textGoalType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textGoalType.Location = new System.Drawing.Point(64, 216);
        this.m_textGoalType.Name = StringDecoder.DecodeString("7\u001B<<3(7;.354\u001F>3.5(");
        this.m_textGoalType.ReadOnly = true;
        this.m_textGoalType.Size = new System.Drawing.Size(760, 21);
        StatusBarHelper.SetStatusBarText(this.m_textGoalType, "");
        this.m_textGoalType.TabIndex = 9;
        this.m_textGoalType.TabStop = false;          
        // 
        // m_labelOwners
        // 
        this.m_labelOwners.Location = new System.Drawing.Point(8, 248);
        this.m_labelOwners.Name = "m_labelOwners";
        this.m_labelOwners.Size = new System.Drawing.Size(64, 23);
        StatusBarHelper.SetStatusBarText(this.m_labelOwners, "");
        this.m_labelOwners.TabIndex = 10;
        this.m_labelOwners.Text = StringDecoder.DecodeString("\u000B/?).354`");
        this.m_labelOwners.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textOwners
        // 
        this.m_textOwners.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textOwners.Location = new System.Drawing.Point(64, 248);
        this.m_textOwners.Name = StringDecoder.DecodeString("7\u000B/?).354\u001F>3.5(");
        this.m_textOwners.ReadOnly = true;
        this.m_textOwners.Size = new System.Drawing.Size(760, 21);
        StatusBarHelper.SetStatusBarText(this.m_textOwners, "");
        this.m_textOwners.TabIndex = 11;
        this.m_textOwners.TabStop = false;
        // 
        // m_labelTimePeriod
        // 
        this.m_labelTimePeriod.Location = new System.Drawing.Point(8, 280);
        this.m_labelTimePeriod.Name = "m_labelTimePeriod";
        this.m_labelTimePeriod.Size = new System.Drawing.Size(64, 23);
        StatusBarHelper.SetStatusBarText(this.m_labelTimePeriod, "");
        this.m_labelTimePeriod.TabIndex = 12;
        this.m_labelTimePeriod.Text = StringDecoder.DecodeString("\u000C;6/?)`");
        this.m_labelTimePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textTimePeriod
        // 
        this.m_textTimePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textTimePeriod.Location = new System.Drawing.Point(64, 280);
        this.m_textTimePeriod.Name = StringDecoder.DecodeString("7\u000C;6/?)\u001F>3.5(");
        this.m_textTimePeriod.ReadOnly = true;
        this.m_textTimePeriod.Size = new System.Drawing.Size(760, 21);
        StatusBarHelper.SetStatusBarText(this.m_textTimePeriod, "");
        this.m_textTimePeriod.TabIndex = 13;
        this.m_textTimePeriod.TabStop = false;          
        // 
        // m_checkAutomatic
        // 
        this.m_checkAutomatic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.m_checkAutomatic.Checked = true;
        this.m_checkAutomatic.CheckState = System.Windows.Forms.CheckState.Checked;
        this.m_checkAutomatic.Location = new System.Drawing.Point(8, 544);
        this.m_checkAutomatic.Name = StringDecoder.DecodeString("7\u0008?,3?-\u001D5;6\u00137;=?)\u00185\"");
        this.m_checkAutomatic.Size = new System.Drawing.Size(128, 20);
        StatusBarHelper.SetStatusBarText(this.m_checkAutomatic, "");
        this.m_checkAutomatic.TabIndex = 16;
        this.m_checkAutomatic.Text = "Automatically navigate  to next goal record";            
        this.m_checkAutomatic.UseMnemonics = true;
        // 
        // m_labelHint
        // 
        this.m_labelHint.AcceptsReturn = true;
        this.m_labelHint.AlwaysInEditMode = true;
        this.m_labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelHint.Location = new System.Drawing.Point(8, 352);
        this.m_labelHint.Multiline = true;
        this.m_labelHint.Name = StringDecoder.DecodeString("7\u000C3)354\u001F>3.5(");
        this.m_labelHint.ReadOnly = true;
        this.m_labelHint.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_labelHint.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
        this.m_labelHint.Size = new System.Drawing.Size(816, 72);
        StatusBarHelper.SetStatusBarText(this.m_labelHint, "");
        this.m_labelHint.TabIndex = 30;
        this.m_labelHint.TabStop = false;        
        // 
        // GoalSelectionPage
        // 
        this.Controls.Add(this.m_labelHint);
        this.Controls.Add(this.m_checkAutomatic);
        this.Controls.Add(this.m_textTimePeriod);
        this.Controls.Add(this.m_textOwners);
        this.Controls.Add(this.m_textGoalType);
        this.Controls.Add(this.m_labelGoalType);
        this.Controls.Add(this.m_textGoalName);
        this.Controls.Add(this.m_textGoalDescription);
        this.Controls.Add(this.m_textNotes);
        this.Controls.Add(this.m_wingGoalGrid);
        this.Controls.Add(this.m_labelAddReplaceInstructions);            
        this.Controls.Add(this.m_buttonGoToRelatedGoal);
        this.Controls.Add(this.m_labelNotes);
        this.Controls.Add(this.m_labelGoalDescription);
        this.Controls.Add(this.m_labelGoalName);
        this.Controls.Add(this.m_labelGoalsHeading);
        this.Controls.Add(this.m_labelOwners);
        this.Controls.Add(this.m_labelTimePeriod);
        this.Name = StringDecoder.DecodeString("\u001E\n\0\u001D5;6\u0008?,3?-\n;=?");
        this.Size = new System.Drawing.Size(832, 568);
        StatusBarHelper.SetStatusBarText(this, "");
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalDescription)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textNotes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_wingGoalGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textGoalType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textOwners)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_textTimePeriod)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_labelHint)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region Form Controller event handlers


    private void m_buttonGoToRelatedGoal_Click(object sender, System.EventArgs e)
    {
        // Checks the index against both bounds, so an out-of-range or empty list does nothing;
        // otherwise it opens or activates GoalDetailForm for that goal.
        if (CurrentItemNumber >= 0 && CurrentItemNumber < m_goalList.Count)
        {
            ProjectRecord goal = (ProjectRecord) m_goalList[CurrentItemNumber];

            AppearanceStyles.OpenOrActivateForm(GetApplication(), 80, goal.ProjectId, typeof(GoalDetailForm), false);
        }
    }

	#endregion

    #region Data members
                 
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container   m_resources       = null;
   
    private System.Windows.Forms.Label m_labelGoalsHeading;
    protected ActionTrackingBase m_textGoalName;
    private System.Windows.Forms.Label m_labelGoalName;
    private System.Windows.Forms.Label m_labelGoalDescription;
    protected ActionTrackingBase m_textGoalDescription;
    private System.Windows.Forms.Label m_labelNotes;
    protected ActionTrackingBase m_textNotes;
    private Infragistics.Win.Misc.UltraButton m_buttonGoToRelatedGoal;
    private System.Windows.Forms.Label m_labelAddReplaceInstructions;
    private NoteItemView m_wingGoalGrid;
    /// <summary>
    /// Filled by LoadGoals; positions match CurrentItemNumber and the Questions source built from
    /// it.
    /// </summary>
    private System.Collections.ArrayList m_goalList;
    private GoalActionCollection m_goalSource;
    private System.Windows.Forms.Label m_labelGoalType;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor m_textGoalType;
    private System.Windows.Forms.Label m_labelOwners;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor m_textOwners;
    private System.Windows.Forms.Label m_labelTimePeriod;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor m_textTimePeriod;
    /// <summary>
    /// Checked by default in the designer, so automatic navigation is on unless the user turns it
    /// off.
    /// </summary>
    private UltraCheckEditor m_checkAutomatic;
    private ActionTrackingBase m_labelHint;

    #endregion Data members
}
