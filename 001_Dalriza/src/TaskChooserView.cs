/*
 * Shows a read-only grid of entries that are either tasks or projects, driven by the ScheduleModel
 * held in mDateFilter, whose FilterSettings Options set the date filter type, grouping category
 * and column settings. The header controls edit those Options in place; each handler then calls
 * SetSaveState(false) and refreshes the header text, the mode combo or the grid layout. Row
 * activation updates the project label and raises the active-entry-changed event for subscribers,
 * and CommandId-tagged methods enable or disable tools from the grid's current selection. The
 * outline checkbox shows or hides the second row of filter controls, and its state is stored in
 * the view settings.
 */
using System;
using System.Drawing;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Achieve;
using Dalriza.Achieve.PTA;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Dalriza.Common;

public partial class TaskChooserView : ChildView {

   public override long GetCommandContextId() {
      return 11000;
   }

   /// <summary>
   /// On load, copies the saved outline flag into mViewOutline. Setting Checked raises
   /// OnViewOutlineCheckedChanged, which resizes the header and writes the flag back, so the
   /// assignment happens only when the value differs.
   /// </summary>
   public override void  OnViewContainerDataLoaded(bool on) {
		base.OnViewContainerDataLoaded(on);
      if(on) {
         DirtyTracker current = GetViewSettings();
         if(!Object.ReferenceEquals(current, null)) {
            if(current.HasProperty(Dalriza.Achieve.App.TASKCHOOSERFULLTEXTOUTLININGKEY)) {
               bool checkval = current.GetBooleanProperty(Dalriza.Achieve.App.TASKCHOOSERFULLTEXTOUTLININGKEY);
               if(checkval != mViewOutline.Checked)
                  mViewOutline.Checked = checkval;
            }
         }
      }
   }

   /// <summary>
   /// Shows or hides the second header row and resizes mCueHolderPanel to match. Each branch first
   /// checks the current height, so calling it twice in a row never grows or shrinks the panel
   /// twice.
   /// </summary>
   protected void SetFilterControlsVisible(bool on) {
      uccTaskStyleCombo.Visible = on;
      toolTextBox.Visible = on;
      mTextViewBtn.Visible = on;
      mModeCombo.Visible = on;
      mDateViewCombo.Visible = on;
      uelFilter.Visible = on;

      if(on) {
         if(mCueHolderPanel.Height != mExpandedCueHolderSize.Height) {
            mCueHolderPanel.Height = mExpandedCueHolderSize.Height;
            // Stretches the text box up to the label on its right, leaving an 8-pixel gap. With
            // the designer layout, uelFilter at 520 and the box at 200 give 520 - 200 - 8 = 312,
            // the designer width; Math.Max stops a negative width when the window is narrow.
            mTextViewBtn.Width = Math.Max(0, uelFilter.Left-mTextViewBtn.Left-8);
            int vert = mCueControlTop;
            uccTaskStyleCombo.Top = vert;
            toolTextBox.Top = vert;
            mTextViewBtn.Top = vert;
            uelFilter.Top = vert;
            mDateViewCombo.Top = vert;
            mModeCombo.Top = vert;
         }
      } else {
         if(mCueHolderPanel.Height == mExpandedCueHolderSize.Height) {
            // Removes one control-row height from the panel; with the designer's 23-pixel button,
            // an 88-pixel panel drops to 65.
            mCueHolderPanel.Height -= uccTaskStyleCombo.Height;
         }
      }

      // OnViewOutlineCheckedChanged calls back into this method. The inequality check ends that
      // loop, because the re-entrant call sees Checked already equal to on.
      if(mViewOutline.Checked != on) 
         mViewOutline.Checked = on;
   }

   /// <summary>
   /// Resets to the stored settings and clears the grouping category. Then, in the same order as
   /// ChangeGridView, it notifies listeners, marks the model, refreshes the header and reapplies
   /// the deadline grouping layout.
   /// </summary>
   protected override void  ApplyDefaultRecordViewFilter() {
		base.ApplyDefaultRecordViewFilter();
      FilterSettings setting = GetApp().GetViewSettings(GetIdentifier(), false);
      if(setting != null) {
         setting.SetCategoryToGroupBy(string.Empty);
         mDateFilter.Options = setting;
         UpdateModeCombobox(setting);
      }
      OnActiveEntryChanged(EventArgs.Empty);
      mDateFilter.SetSaveState(false);
      UpdateHeaderText();
      ApplyGroupByDeadlineView();
   }

   public override void ActivateView() {
      base.ActivateView();
      if(mDateFilter != null) {
         // Sets refreshing on the model, marks it for saving only when ModelChanged is set, and
         // starts the refresh interval; DeactivateView stops that interval.
         mDateFilter.IsRefreshing = true;
         if(mDateFilter != null && mDateFilter.ModelChanged) {
            mDateFilter.SetSaveState(true);
         }
         if(mDateFilter != null) {
            mDateFilter.SetRefreshInterval(true);
         }
      }
   }

   public override void DeactivateView() {
      base.DeactivateView();
      if(mDateFilter != null) {
         mDateFilter.SetRefreshInterval(false);
      }
   }

   protected override void ModelUpdated(Dalriza.Achieve.Model.DocumentChangeLevel level) {
      mDateFilter.SetSaveState(true);
   }

   /// <summary>
   /// Colors one named cell by schedule status, only when that cell exists in the row and
   /// AllowColorInRowCellAppearance is set. Projects use Project3's schedule color and tasks use
   /// TaskRecord's.
   /// </summary>
   protected override void  RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs appdata)
   {
     base.RowCellAppearanceHandler(sender, appdata);

     TaskChooserEntry ugridrow = (TaskChooserEntry)appdata.GetRecord();
     if (!Object.ReferenceEquals(ugridrow, null))
     {
       if (ugridrow.IsProject)
       {
         Project3 tp = ugridrow.EntryRecord as Project3;
         if (!Object.ReferenceEquals(tp, null) && appdata.GetRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")) && AllowColorInRowCellAppearance)
         {
           appdata.GetRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = Project3.GetScheduleColor(tp.ScheduleStatus, GetApp());
         }
       }
       else
       {
         TaskRecord task = ugridrow.EntryRecord as TaskRecord;
         if (!Object.ReferenceEquals(task, null) && appdata.GetRow().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")) && AllowColorInRowCellAppearance)
         {
           appdata.GetRow().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = TaskRecord.GetScheduleColor(task.GetScheduleStatus(), GetApp());
         }
       }
     }
   }

   /// <summary>
   /// Only defaultPriority and priorityHit are written; the other ref flags keep their incoming
   /// values. A TaskChooserEntry's own TCPriority is used only while the recurrence-instance filter
   /// is active; every other case asks the record for its display priority.
   /// </summary>
   protected override void GetRecordCellAppearancePriorityInfo(bool isInstanceColumn, RecordBase teceview, long rowId, ref int defaultPriority, ref bool priorityHit, ref bool tcPriorityHit, ref bool sugPriorityHit, ref bool semPriorityHit)
   {
      if(mDateFilter != null && mDateFilter.Options != null && mDateFilter.Options.IsRecurrenceInstanceFilterActive()) {
         TaskChooserEntry wtask = teceview as TaskChooserEntry;
         if(!Object.ReferenceEquals(wtask, null)) {
            defaultPriority = wtask.TCPriority;
            priorityHit = wtask.GetPriorityCompleted();
            return;
         } else {
            defaultPriority = teceview.GetDisplayAppearancePriority(isInstanceColumn, false);
            priorityHit = teceview.GetPriorityCompleted();
            return;
         }
      } else {
         defaultPriority = teceview.GetDisplayAppearancePriority(isInstanceColumn, false);
         priorityHit = teceview.GetPriorityCompleted();
         return;
      }
   }

   /// <summary>
   /// Builds the empty-grid caption from the active filter conditions, an unscheduled period label
   /// followed by two line breaks included. If no condition applies, it uses a short caption while
   /// cues are visible and otherwise clears the caption.
   /// </summary>
   protected override void ShowGridHelpTips() {
     if (GetApp() != null && !Object.ReferenceEquals(mTaskGrid, null) && !mTaskGrid.IsDisposed && mDateFilter != null)
     {
       StringBuilder sb = new StringBuilder();
       if (mDateFilter.Options.MultipleInstancesShowing())
         sb.Append(StringDecoder.DecodeString("r\u0018(;492z\u001C36.?(?>sz"));
       if (mDateFilter.Options.RecurrenceInstancesFiltered())
         sb.Append(StringDecoder.DecodeString("r\u001954.?\".z\u001C36.?(?>sz"));
       if (mDateFilter.Options.IsUnscheduled())
         sb.AppendFormat("{0}" + System.Environment.NewLine + System.Environment.NewLine, mDateFilter.Options.GetCustomLabelPeriod());

       if (sb.Length > 0) {
         mTaskGrid.SetNonEmptyGridEmptyCaption(sb.ToString());
         mTaskGrid.SetEmptyGridEmptyCaption(sb.ToString()); 
       }
       else if (GetApp().CuesCurrentlyVisible()) {
         mTaskGrid.SetNonEmptyGridEmptyCaption(StringDecoder.DecodeString("z"));
         mTaskGrid.SetEmptyGridEmptyCaption(StringDecoder.DecodeString("z"));
       }
       else {
         mTaskGrid.CleanCaption();
       }
     }
   }

   /// <summary>
   /// Every open action except OpenDetailsForm moves the main form to the project or task by id.
   /// OpenDetailsForm instead opens a record form, with a different code for projects than for
   /// tasks.
   /// </summary>
   protected override void  OpenRecordRow(Infragistics.Win.UltraWinGrid.UltraGridRow ultraRow, NoteItemView.GridClickEventArgs.RowOpenAction rowOpenAction) {
      TaskChooserEntry tgridrow = mTaskGrid.GetRowEntry(ultraRow) as TaskChooserEntry;
      if (rowOpenAction != NoteItemView.GridClickEventArgs.RowOpenAction.OpenDetailsForm) {
         if (!Object.ReferenceEquals(tgridrow, null)) {
            if (tgridrow.IsProject) {
               Project3 tp = tgridrow.EntryRecord as Project3;
               if (!Object.ReferenceEquals(tp, null)) {
                  MainForm2 main = GetParentView() as MainForm2;
                  if (!Object.ReferenceEquals(main, null)) {
                     main.ShowProjectItem(tp.ProjectId);
                  }
               }
            } else {
               TaskRecord task = tgridrow.EntryRecord as TaskRecord;
               if (!Object.ReferenceEquals(task, null)) {
                  MainForm2 main = GetParentView() as MainForm2;
                  if (!Object.ReferenceEquals(main, null)) {
                     main.ShowTaskItemById(task.TaskId);
                  }
               }
            }
         }
      } else {
         if (!Object.ReferenceEquals(tgridrow, null)) {
            if (tgridrow.IsProject) {
               OpenRecordForm(tgridrow.EntryRecord, 20, false);
            } else {
               OpenRecordForm(tgridrow.EntryRecord, 120, false);
            }
         }
      }
   }

   /// <summary>
   /// Picks the detail form from the record's runtime type; any record that is neither Project3 nor
   /// TaskRecord gets null.
   /// </summary>
   protected override RecordInformationForm CreateInformationForm(object entryRecord, RecordBase TCEview, bool enableLiveSubflows)
   {
     if (TCEview is Project3)
       return new RecordDetailForm4(GetApp(), entryRecord, enableLiveSubflows);
     else if (TCEview is TaskRecord)
       return new RecordDetailForm3(GetApp(), entryRecord, enableLiveSubflows);
     else
       return null;
   }

   /// <summary>
   /// Every grid insert is cancelled and a warning is shown, because rows here only mirror existing
   /// records.
   /// </summary>
   protected override void  RecordInsertingHandler(object sender, System.ComponentModel.CancelEventArgs e) {
      e.Cancel = true;
      SyncItemRecord.ShowMsg(Dalriza.Achieve.App.NO_RECORD_INSERTION_PERMITTED, Dalriza.Achieve.App.CANNOT_INSERT_NEW_TASK_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
   }

   /// <summary>
   /// Same as ApplyDefaultRecordViewFilter, except that the stored grouping category is kept.
   /// </summary>
   protected override void ChangeGridView() {
      base.ChangeGridView();
      FilterSettings setting = GetApp().GetViewSettings(GetIdentifier(), false);
      if(setting != null) {
         mDateFilter.Options = setting;
         UpdateModeCombobox(setting);
      }
      OnActiveEntryChanged(EventArgs.Empty);
      mDateFilter.SetSaveState(false);
      UpdateHeaderText();
      ApplyGroupByDeadlineView();
   }

   protected void UpdateHeaderText() {
      if(mDateFilter != null) {
         // The label text is formatted from the Options object and the model's current LevelCount,
         // so it must be refreshed after every step back or step forward.
         mFilterStatusLabel.Text = TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u001C36.?(\u00195/4."), Dalriza.Achieve.App.FILTER_ACTIVE + Dalriza.Achieve.App.SPACE + "{0}: {1}", new object[] { mDateFilter.Options, mDateFilter.LevelCount });
      }
   }

   /// <summary>
   /// For the GroupByDeadline filter, renames the deadline column, switches to OutlookGroupBy with
   /// the group box hidden, and adds a group-by sort on that column if it is missing. Any other
   /// filter type returns to Vertical and removes that sort.
   /// </summary>
   protected void ApplyGroupByDeadlineView() {
      if(mDateFilter.Options.GetDateFilterType() == Dalriza.Achieve.PTA.TaskChooserDateFilterType.GroupByDeadline) {
       // Read before the view style changes. Rows collapse only when the grid was not already
       // grouped, so re-applying the same view keeps the user's expanded groups.
       bool optimize = mTaskGrid.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy;
       string column = StringDecoder.DecodeString("\u001E?;>634?\t.;./)");
       mTaskGrid.DisplayLayout.Bands[0].Columns[column].Header.Caption = StringDecoder.DecodeString("\u001E?;>634?");
       mTaskGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
       mTaskGrid.DisplayLayout.GroupByBox.Hidden = true;
         // Exceptions from adding the sorted column are swallowed, so the view style change above
         // stays in effect even if grouping fails.
         try {
            if(!mTaskGrid.DisplayLayout.Bands[0].SortedColumns.Exists(column)) {
               mTaskGrid.DisplayLayout.Bands[0].SortedColumns.Add(column, false, true);                 
            }
         } catch {
         }
         if(!optimize)
            mTaskGrid.CollapseAll();
      } else {
         if(mTaskGrid.DisplayLayout.ViewStyleBand != ViewStyleBand.Vertical) {
            mTaskGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
         }
         if(mTaskGrid.DisplayLayout.Bands[0].SortedColumns.Exists(StringDecoder.DecodeString("\u001E?;>634?\t.;./)"))) {
            mTaskGrid.DisplayLayout.Bands[0].SortedColumns.Remove(StringDecoder.DecodeString("\u001E?;>634?\t.;./)"));
         }
      }
   }

   protected override void UpdateVisualStyles()
   {
      base.UpdateVisualStyles();
      GetApp().GetCueThemeHelper().ApplyHintTextBoxThemes(mViewPanel);
      GetApp().GetCueThemeHelper().ApplyHintTextBoxThemes(mCueHolderPanel);
   }

   [CommandId(4375L)]
   protected void UpdateTaskCommandState(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         TaskChooserEntry entry = mTaskGrid.GetActiveRow(false) as TaskChooserEntry;
         if(Object.ReferenceEquals(entry, null) || entry.IsProject) {
            command.GetTool().Enabled = false;
            return;
         }
         command.GetTool().Enabled = true;
      }
   }

   [CommandId(4295047317L)]
   [CommandId(4295047305L)]
   protected void DisableCommand(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         command.GetTool().Enabled = false;
      }
   }

   [CommandId(4004L)]
   protected void UpdateSelectedRowCommand(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         command.GetTool().Enabled = mTaskGrid.GetActiveRow(false) != null;
      }
   }

   [CommandId(4008L)]
   protected void UpdateGridCommand(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         command.GetTool().Enabled = mTaskGrid.HasData();
      }
   }

   [CommandId(4377L)]
   protected void UpdateGridCommandAlt(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         command.GetTool().Enabled = mTaskGrid.HasData();
      }
   }

   [CommandId(4082L)]
   protected void UpdateHasRelatedCommand(CommandEventArgs command) {
      if(command.GetTool() != null && !command.IsHandled()) {
         command.SetHandled(true);
         ArrayList rows = mTaskGrid.GetSelectedRecords(false);
         command.GetTool().Enabled = false;
         foreach(TaskChooserEntry entry in rows) {
            if(GetApp().CanEdit(entry.EntryRecord)) {
               command.GetTool().Enabled = true;
               break;
            }
         }
      }
   }

   /// <summary>
   /// Registers icon images for both record types with the grid. Project deferred items reuse the
   /// email image. Nothing is registered when the parent is not a MainForm2.
   /// </summary>
   protected override void InitializeGridIconImages(NoteItemView grid) {
      MainForm2 main = GetParentView() as MainForm2;
      if(Object.ReferenceEquals(main, null)) {
         return;
      }
      grid.AddCellImage(Project3.attachmentIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Attachment));
      grid.AddCellImage(Project3.recurrenceIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Recurrence));
      grid.AddCellImage(Project3.notesIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Notes));
      grid.AddCellImage(Project3.goalIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Goal));
      grid.AddCellImage(Project3.dreamIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Dream));
      grid.AddCellImage(Project3.deferredIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Email));
      grid.AddCellImage(TaskRecord.attachmentIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Attachment));
      grid.AddCellImage(TaskRecord.recurrenceIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Recurrence));
      grid.AddCellImage(TaskRecord.notesIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Notes));
      grid.AddCellImage(TaskRecord.emailIconId, main.GetGridCellImage(Dalriza.Achieve.MainForm.GridCellNotificationImages.Email));
   }

   /// <summary>
   /// Alt plus P moves focus to the grid and consumes the key; every other character goes to the
   /// base handler.
   /// </summary>
   protected override bool ProcessDialogChar(char charCode) {
      if(charCode == 'p' || charCode == 'P') {
         if((Control.ModifierKeys & Keys.Alt) != 0) {
            mTaskGrid.Focus();
            return true;
         }
      }
      return base.ProcessDialogChar(charCode);
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void AddActiveEntryChangedHandler(EventHandler handler) {
      mActiveEntryChanged += handler;
   }

   [MethodImpl(MethodImplOptions.Synchronized)]
   public void RemoveActiveEntryChangedHandler(EventHandler handler) {
      mActiveEntryChanged -= handler;
   }

   protected virtual void OnActiveEntryChanged(EventArgs e) {
      if(mActiveEntryChanged != null) {
         mActiveEntryChanged(this, e);
      }
   }

   public TaskChooserEntry GetSelectedEntry() {
      return mTaskGrid.GetActiveRow(false) as TaskChooserEntry;
   }

   /// <summary>
   /// GetViewState and SetViewState hand the model in and out as is; SetViewState only replaces the
   /// field and refreshes nothing.
   /// </summary>
   public ScheduleModel GetViewState() {
      return mDateFilter;
   }

   public void SetViewState(ScheduleModel model) {
      mDateFilter = model;
   }

   protected override bool CanViewInOutline {
      get {
         return true;
      }
   }

   /// <summary>
   /// Designer layout. BeginInit and SuspendLayout come before any property is set and are matched
   /// by EndInit and ResumeLayout at the end, so the controls are laid out once and not after each
   /// assignment.
   /// </summary>
   private void InitializeComponent() {
      Infragistics.Win.Appearance labelAppearance = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance checkAppearance = new Infragistics.Win.Appearance();
      mTaskGrid = new NoteItemView();
      mCueHolderPanel = new Panel();
      mModeCombo = new ChartSelectorCombo();
      mDateViewCombo = new ChartSelectorCombo();
      toolTextBox = new UltraButton();
      mTextViewBtn = new TextBox();
      uccTaskStyleCombo = new UltraButton();
      mProjectNameLabel = new UltraLabel();
      mProjectLabel = new Label();
      mViewPanel = new Panel();
      mFilterStatusLabel = new Label();
      mDateFilterCombo = new ChartSelectorCombo();
      mShowFewerButton = new UltraButton();
      mShowMoreButton = new UltraButton();
      mSettingsButton = new UltraButton();
      mViewLabel = new Label();
      mViewCombo = new ChartSelectorCombo();
      mDateFilterLabel = new Label();
      mViewOutline = new UltraCheckEditor();
      uelFilter = new Label();
      ((ISupportInitialize)mTaskGrid).BeginInit();
      mCueHolderPanel.SuspendLayout();
      ((ISupportInitialize)mModeCombo).BeginInit();
      ((ISupportInitialize)mDateViewCombo).BeginInit();
      mViewPanel.SuspendLayout();
      ((ISupportInitialize)mDateFilterCombo).BeginInit();
      ((ISupportInitialize)mViewCombo).BeginInit();
      SuspendLayout();
      // 
      // mTaskGrid
      // 
      mTaskGrid.AlphaBlendMode = default(Infragistics.Win.AlphaBlendMode);
      mTaskGrid.SetRowSelectors(true);
      mTaskGrid.SetViewKey(null);
      mTaskGrid.Dock = DockStyle.Fill;
      mTaskGrid.Location = new Point(32, 144);
      mTaskGrid.Name = StringDecoder.DecodeString("7\u000E;)1\u0019255)?(\u001D(3>");
      mTaskGrid.SetLayoutName(null);
      mTaskGrid.SetAutoSize(true);
      mTaskGrid.SetAllowEdit(false);
      mTaskGrid.SetAllowDelete(false);
      mTaskGrid.SetAllowSort(true);
      mTaskGrid.SetAllowInsert(false);
      mTaskGrid.SyncWithCurrencyManager = false;
      mTaskGrid.TabIndex = 0;
      mTaskGrid.AfterRowActivate += new EventHandler(OnGridAfterRowActivate);
      // 
      // mCueHolderPanel
      // 
      mCueHolderPanel.BackColor = SystemColors.ControlDark;
      mCueHolderPanel.Controls.Add(mModeCombo);
      mCueHolderPanel.Controls.Add(mDateViewCombo);
      mCueHolderPanel.Controls.Add(toolTextBox);
      mCueHolderPanel.Controls.Add(mTextViewBtn);
      mCueHolderPanel.Controls.Add(uccTaskStyleCombo);
      mCueHolderPanel.Controls.Add(mProjectNameLabel);
      mCueHolderPanel.Controls.Add(mProjectLabel);
      mCueHolderPanel.Controls.Add(mViewPanel);
      mCueHolderPanel.Controls.Add(uelFilter);
      mCueHolderPanel.Dock = DockStyle.Top;
      mCueHolderPanel.Location = new Point(0, 0);
      mCueHolderPanel.Name = StringDecoder.DecodeString("7\u001E?.;36)\n;4?6");
      mCueHolderPanel.Size = new Size(928, 88);
      mCueHolderPanel.TabIndex = 0;
      // 
      // mModeCombo
      // 
      mModeCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      mModeCombo.SetAutoCompleteEnabled(true);
      mModeCombo.Location = new Point(712, 32);
      mModeCombo.MatchStyle = default(Dalriza.Common.AutoCompleteMatching);
      mModeCombo.MaxDropDownItems = 10;
      mModeCombo.SetMaxSuggestions(10);
      mModeCombo.Name = StringDecoder.DecodeString("7\u001954.?\".\u001C36.?(\u001F>3.5(");
      mModeCombo.Size = new Size(208, 21);
      mModeCombo.TabIndex = 6;
      mModeCombo.DoubleClick += new EventHandler(OnModeComboDoubleClick);
      mModeCombo.Leave += new EventHandler(OnCommitGroupingText);
      mModeCombo.KeyUp += new KeyEventHandler(OnModeComboKeyUp);
      // 
      // mDateViewCombo
      // 
      mDateViewCombo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      mDateViewCombo.SetAutoCompleteEnabled(true);
      mDateViewCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      mDateViewCombo.Location = new Point(576, 32);
      mDateViewCombo.Name = StringDecoder.DecodeString("7\u001954.?\".\u0017;.92\u000E#*?\u001F>3.5(");
      mDateViewCombo.Size = new Size(128, 21);
      mDateViewCombo.TabIndex = 5;
      mDateViewCombo.SelectionChanged += new EventHandler(OnDateViewSelectionChanged);
      // 
      // toolTextBox
      // 
      toolTextBox.Location = new Point(112, 32);
      toolTextBox.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u00196?;(\u0018/..54");
      toolTextBox.TabIndex = 2;
      toolTextBox.Text = StringDecoder.DecodeString("\u00196?;(");
      toolTextBox.Click += new EventHandler(OnClearColumnsClick);
      // 
      // mTextViewBtn
      // 
      mTextViewBtn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      mTextViewBtn.Location = new Point(200, 32);
      mTextViewBtn.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u001F>3.5(");
      mTextViewBtn.ReadOnly = true;
      mTextViewBtn.Size = new Size(312, 20);
      mTextViewBtn.TabIndex = 3;
      mTextViewBtn.TabStop = false;
      mTextViewBtn.Text = StringDecoder.DecodeString("");
      // 
      // uccTaskStyleCombo
      // 
      uccTaskStyleCombo.Location = new Point(8, 32);
      uccTaskStyleCombo.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u0018/..54");
      uccTaskStyleCombo.Size = new Size(96, 23);
      uccTaskStyleCombo.TabIndex = 1;
      uccTaskStyleCombo.Text = StringDecoder.DecodeString("|\u0018(;492z\u001C36.?(ttt");
      uccTaskStyleCombo.Click += new EventHandler(OnViewSettingsClick);
      // 
      // mProjectNameLabel
      // 
      mProjectNameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      labelAppearance.ForeColor = Color.White;
      labelAppearance.TextVAlignAsString = StringDecoder.DecodeString("\u00173>>6?");
      mProjectNameLabel.Appearance = labelAppearance;
      mProjectNameLabel.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      mProjectNameLabel.Location = new Point(56, 64);
      mProjectNameLabel.Name = StringDecoder.DecodeString("7\n(50?9.\u0014;7?\u0016;8?6");
      mProjectNameLabel.Size = new Size(864, 23);
      mProjectNameLabel.TabIndex = 8;
      mProjectNameLabel.UseMnemonic = false;
      mProjectNameLabel.WrapText = false;
      // 
      // mProjectLabel
      // 
      mProjectLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      mProjectLabel.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      mProjectLabel.ForeColor = Color.White;
      mProjectLabel.Location = new Point(8, 64);
      mProjectLabel.Name = StringDecoder.DecodeString("7\n(50?9.\u0016;8?6");
      mProjectLabel.Size = new Size(48, 23);
      mProjectLabel.TabIndex = 7;
      mProjectLabel.Text = StringDecoder.DecodeString("|\n(50?9.`");
      mProjectLabel.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // mViewPanel
      // 
      mViewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      mViewPanel.Controls.Add(mFilterStatusLabel);
      mViewPanel.Controls.Add(mDateFilterCombo);
      mViewPanel.Controls.Add(mShowFewerButton);
      mViewPanel.Controls.Add(mShowMoreButton);
      mViewPanel.Controls.Add(mSettingsButton);
      mViewPanel.Controls.Add(mViewLabel);
      mViewPanel.Controls.Add(mViewCombo);
      mViewPanel.Controls.Add(mDateFilterLabel);
      mViewPanel.Controls.Add(mViewOutline);
      mViewPanel.Location = new Point(0, 0);
      mViewPanel.Name = StringDecoder.DecodeString("7\u000C3?-\n;4?6");
      mViewPanel.Size = new Size(928, 32);
      mViewPanel.TabIndex = 0;
      // 
      // mFilterStatusLabel
      // 
      mFilterStatusLabel.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      mFilterStatusLabel.ForeColor = Color.White;
      mFilterStatusLabel.Location = new Point(360, 0);
      mFilterStatusLabel.Name = StringDecoder.DecodeString("7\t25-34=\u001C36.?(\u0016;8?6");
      mFilterStatusLabel.Size = new Size(96, 23);
      mFilterStatusLabel.TabIndex = 4;
      mFilterStatusLabel.Text = StringDecoder.DecodeString("");
      mFilterStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // mDateFilterCombo
      // 
      mDateFilterCombo.SetAutoCompleteEnabled(true);
      mDateFilterCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      mDateFilterCombo.Location = new Point(568, 0);
      mDateFilterCombo.MaxDropDownItems = 12;
      mDateFilterCombo.Name = StringDecoder.DecodeString("7\u001E;.?\u001C36.?(\u00195785\u001F>3.5(");
      mDateFilterCombo.Size = new Size(136, 21);
      mDateFilterCombo.TabIndex = 7;
      mDateFilterCombo.SelectionChanged += new EventHandler(OnDateFilterSelectionChanged);
      // 
      // mShowFewerButton
      // 
      mShowFewerButton.Location = new Point(304, 0);
      mShowFewerButton.Name = StringDecoder.DecodeString("7\t25-\u0016?))\u0018/..54");
      mShowFewerButton.Size = new Size(48, 23);
      mShowFewerButton.TabIndex = 3;
      mShowFewerButton.Text = StringDecoder.DecodeString("|\u0016?))");
      mShowFewerButton.Click += new EventHandler(OnShowFewerClick);
      // 
      // mShowMoreButton
      // 
      mShowMoreButton.Location = new Point(464, 0);
      mShowMoreButton.Name = StringDecoder.DecodeString("7\t25-\u00175(?\u0018/..54");
      mShowMoreButton.Size = new Size(48, 23);
      mShowMoreButton.TabIndex = 5;
      mShowMoreButton.Text = StringDecoder.DecodeString("|\u00175(?");
      mShowMoreButton.Click += new EventHandler(OnShowMoreClick);
      // 
      // mSettingsButton
      // 
      mSettingsButton.Location = new Point(216, 0);
      mSettingsButton.Name = StringDecoder.DecodeString("7\t?..34=)\u0018/..54");
      mSettingsButton.TabIndex = 2;
      mSettingsButton.Text = StringDecoder.DecodeString("");
      mSettingsButton.Click += new EventHandler(OnSettingsButtonClick);
      // 
      // mViewLabel
      // 
      mViewLabel.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      mViewLabel.ForeColor = Color.White;
      mViewLabel.Location = new Point(8, 0);
      mViewLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
      mViewLabel.Size = new Size(40, 23);
      mViewLabel.TabIndex = 0;
      mViewLabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
      mViewLabel.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // mViewCombo
      // 
      mViewCombo.SetAutoCompleteEnabled(true);
      mViewCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      mViewCombo.Location = new Point(56, 0);
      mViewCombo.MaxDropDownItems = 12;
      mViewCombo.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
      mViewCombo.Size = new Size(152, 21);
      mViewCombo.TabIndex = 1;
      // 
      // mDateFilterLabel
      // 
      mDateFilterLabel.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      mDateFilterLabel.ForeColor = Color.White;
      mDateFilterLabel.Location = new Point(520, 0);
      mDateFilterLabel.Name = StringDecoder.DecodeString("7\u001E;.?\u001C36.?(\u0016;8?6");
      mDateFilterLabel.Size = new Size(40, 23);
      mDateFilterLabel.TabIndex = 6;
      mDateFilterLabel.Text = StringDecoder.DecodeString("|\u001E;.?`");
      mDateFilterLabel.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // mViewOutline
      // 
      checkAppearance.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
      checkAppearance.ForeColor = Color.White;
      mViewOutline.Appearance = checkAppearance;
      mViewOutline.Location = new Point(712, 0);
      mViewOutline.Name = StringDecoder.DecodeString("7\u001B>,;49?>\u001C36.?()\u00185\"");
      mViewOutline.Size = new Size(136, 20);
      mViewOutline.TabIndex = 8;
      mViewOutline.Text = StringDecoder.DecodeString("\u001B>,;49?>z\u001C36.?()");
      mViewOutline.UseMnemonics = true;
      mViewOutline.CheckedChanged += new EventHandler(OnViewOutlineCheckedChanged);
      // 
      // uelFilter
      // 
      uelFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      uelFilter.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      uelFilter.ForeColor = Color.White;
      uelFilter.Location = new Point(520, 32);
      uelFilter.Name = StringDecoder.DecodeString("7\u001954.?\".\u001C36.?(\u0016;8?6");
      uelFilter.Size = new Size(56, 23);
      uelFilter.TabIndex = 4;
      uelFilter.Text = StringDecoder.DecodeString("|\u001954.?\".`");
      uelFilter.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // TaskChooserView
      // 
      Controls.Add(mTaskGrid);
      Controls.Add(mCueHolderPanel);
      Name = StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u000C3?-");
      Size = new Size(928, 328);
      Leave += new EventHandler(OnCommitGroupingText);
      ((ISupportInitialize)mTaskGrid).EndInit();
      mCueHolderPanel.ResumeLayout(false);
      ((ISupportInitialize)mModeCombo).EndInit();
      ((ISupportInitialize)mDateViewCombo).EndInit();
      mViewPanel.ResumeLayout(false);
      ((ISupportInitialize)mDateFilterCombo).EndInit();
      ((ISupportInitialize)mViewCombo).EndInit();
      ResumeLayout(false);
   }

   /// <summary>
   /// With a valid active entry, shows its project name with result areas; with none, or an invalid
   /// one, shows fixed placeholder text. It then notifies listeners and refreshes the header count.
   /// </summary>
   private void OnGridAfterRowActivate(object sender, EventArgs e) {
      TaskChooserEntry entry = mTaskGrid.GetActiveRow(false) as TaskChooserEntry;
      if(!Object.ReferenceEquals(entry, null) && entry.IsValid) {
         mProjectNameLabel.Text = entry.FullProjectNameWithResultAreas;
      } else {
         mProjectNameLabel.Text = StringDecoder.DecodeString("r\u001454?s");
      }
      OnActiveEntryChanged(EventArgs.Empty);
      UpdateHeaderText();
   }

   /// <summary>
   /// Edits a copy. It starts from the stored settings, or from the active Options when nothing is
   /// stored. When the two objects differ, the active values are merged into the copy.
   /// </summary>
   private void OnSettingsButtonClick(object sender, EventArgs e) {
      using(FilterSettingsForm form = new FilterSettingsForm()) {
         FilterSettings edited = new FilterSettings();
         FilterSettings stored = GetApp().GetViewSettings(GetIdentifier(), false);
         FilterSettings active = mDateFilter.Options;
         if(stored != null) {
            edited.CopyFrom(stored, true);
         } else {
            edited.CopyFrom(active, true);
            stored = active;
         }
         if(!Object.ReferenceEquals(stored, active)) {
            edited.MergeFrom(active);
         }
         form.LoadFilter(GetIdentifier(), GetApp(), edited, false);
         // Only on OK is the copy written to the active Options and, if separate, to the stored
         // settings with the false flag. The settings are then saved and the entries rebuilt.
         // Cancel leaves both objects untouched.
         if(SyncItemRecord.ShowDialog(form, null) == DialogResult.OK) {
            form.SaveFilter(edited);
            active.CopyFrom(edited, true);
            if(!Object.ReferenceEquals(active, stored)) {
               stored.CopyFrom(edited, false);
            }
            GetApp().SaveViewSettings();
            mDateFilter.RebuildEntries();
            mDateFilter.SetSaveState(false);
         }
      }
      // Focus returns to the grid whether or not the dialog was confirmed.
      mTaskGrid.Focus();
   }

   /// <summary>
   /// StepBack and Tick move the model's level down or up. Rows are refreshed and the header is
   /// updated so it shows the new LevelCount.
   /// </summary>
   private void OnShowFewerClick(object sender, EventArgs e) {
      mDateFilter.StepBack();
      mDateFilter.SetSaveState(false);
      mTaskGrid.RefreshRows(false);
      mTaskGrid.Focus();
      UpdateHeaderText();
   }

   private void OnShowMoreClick(object sender, EventArgs e) {
      mDateFilter.Tick();
      mDateFilter.SetSaveState(false);
      mTaskGrid.RefreshRows(false);
      mTaskGrid.Focus();
      UpdateHeaderText();
   }

   private void OnDateFilterSelectionChanged(object sender, EventArgs e) {
      // Returns while mSuspendEvents is set. Otherwise the settings are saved only when the
      // selected filter type differs from the current one, and the grid layout is reapplied for
      // the new type.
      if(mSuspendEvents) {
         return;
      }
      if(mDateFilter != null && mDateFilter.Options != null && mDateFilterCombo.HasSelectedValue()) {
         Dalriza.Achieve.PTA.TaskChooserDateFilterType filterType = (Dalriza.Achieve.PTA.TaskChooserDateFilterType)mDateFilterCombo.GetSelectedValue();
         if(mDateFilter.Options.GetDateFilterType() != filterType) {
            mDateFilter.Options.SetDateFilterType(filterType);
            GetApp().SaveViewSettings();
            mDateFilter.SetSaveState(false);
            ApplyGroupByDeadlineView();
         }
      }
   }

   private void OnViewContainerValidating(object sender, CancelEventArgs e) {
      if(!ViewContainerValidator.Validate(GetParentView())) {
         e.Cancel = true;
      }
   }

   /// <summary>
   /// The dialog writes column settings straight into the active Options on OK, and the mode combo
   /// is then rebuilt from them.
   /// </summary>
   private void OnViewSettingsClick(object sender, EventArgs e) {
      if(mDateFilter != null) {
         using(ViewSettingsDialog dialog = new ViewSettingsDialog()) {
            dialog.SetApp(GetApp());
            dialog.LoadColumns(mDateFilter.Options.GetColumnSettings());
            if(SyncItemRecord.ShowDialog(dialog, null) == DialogResult.OK) {
               dialog.SaveColumns(mDateFilter.Options.GetColumnSettings());
               UpdateModeCombobox(mDateFilter.Options);
               mDateFilter.SetSaveState(false);
            }
         }
      }
   }

   /// <summary>
   /// Empties the column settings in place and rebuilds the mode combo to match.
   /// </summary>
   private void OnClearColumnsClick(object sender, EventArgs e) {
      if(mDateFilter != null) {
         mDateFilter.Options.GetColumnSettings().Clear();
         UpdateModeCombobox(mDateFilter.Options);
         mDateFilter.SetSaveState(false);
      }
   }

   /// <summary>
   /// Runs when the combo or the whole view loses focus, and when Enter is pressed. A category that
   /// ValidateCategory rejects is rolled back to the previous value, its message is shown and focus
   /// returns to the combo.
   /// </summary>
   private void OnCommitGroupingText(object sender, EventArgs e) {
      if(mSuspendEvents) {
         return;
      }
      if(mDateFilter != null && mDateFilter.Options != null) {
         if(mDateFilter.Options.GetCategoryToGroupBy() != mModeCombo.Text) {
            string previous = mDateFilter.Options.GetCategoryToGroupBy();
            try {
               mDateFilter.Options.SetCategoryToGroupBy(mModeCombo.Text);
               TaskChooserEntry.ValidateCategory(mDateFilter.Options);
            } catch(UserMessageException ex) {
               SyncItemRecord.ShowMsg(ex.GetMessageText(), StringDecoder.DecodeString(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
               mDateFilter.Options.SetCategoryToGroupBy(previous);
               mModeCombo.Focus();
            }
         }
         // Runs whenever Options exist, even when the text was unchanged or was just rolled back.
         mDateFilter.SetSaveState(false);
      }
   }

   private void OnModeComboKeyUp(object sender, KeyEventArgs e) {
      if(e.KeyCode == Keys.Enter) {
         e.Handled = true;
         OnCommitGroupingText(sender, EventArgs.Empty);
      }
   }

   /// <summary>
   /// Applies the new visibility, then stores the flag in the view settings that
   /// OnViewContainerDataLoaded reads on the next load.
   /// </summary>
   private void OnViewOutlineCheckedChanged(object sender, EventArgs e) {
      SetFilterControlsVisible(mViewOutline.Checked);
      DirtyTracker current = GetViewSettings();
      if(!Object.ReferenceEquals(current, null)) {
         current.SetProperty(Dalriza.Achieve.App.TASKCHOOSERFULLTEXTOUTLININGKEY, mViewOutline.Checked, true);
      }
   }

   private void AttachModeComboCompletion(object sender, EventArgs e) {
      GetApp().AttachAutoComplete(mModeCombo);
   }

   /// <summary>
   /// Replaces the typed text with the expanded category text from the app.
   /// </summary>
   private void OnModeComboDoubleClick(object sender, EventArgs e) {
      mModeCombo.Text = GetApp().ExpandCategoryText(mModeCombo.Text);
   }

   /// <summary>
   /// The static constructor runs once for the type, before any instance is created, and builds the
   /// shared commandHandlers from this type together with ChildView.BaseRegistration.
   /// </summary>
   static TaskChooserView() {
      commandHandlers = new AttributeCommandHandler(typeof(TaskChooserView), (MethodInvokeHandler)null, ChildView.BaseRegistration);
   }
}
