/*
 * Shows chooser entries for projects and tasks in a grid, with a two-row filter bar above it, and
 * routes all filtering through the FilterController held in jbp. Filter state is written into a
 * ResourceOwner snapshot under four property keys. ApplyRecordViewFilter reads those same keys
 * back into a fresh RecordSelectionContext, which it then hands to jbp. Buttons, the date combo
 * and grid row activation each change jbp or its context. They then call jbp.b(false) and refresh
 * the selection count label. The command-state handlers each act only while the state's flag is
 * unset, and they set it, so only the first handler to reach a state decides its enabled value.
 */
using Dalriza.Achieve.MainForm;
using Dalriza.Achieve.PTA;
using Dalriza.Achieve.PTA.TaskChooser;
using Dalriza.Common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public partial class TaskChooserView : RecordViewBase
{
    public override long GetCommandContextId()
    {
        return 0x2af8L;
    }

    public override void SaveRecordViewFilterSnapshot(ResourceOwner recordViewFilterSnapshot)
    {
        base.SaveRecordViewFilterSnapshot(recordViewFilterSnapshot);
        // Nothing is saved unless both the snapshot and jbp exist, though the base snapshot is
        // always written first.
        if ((recordViewFilterSnapshot != null) && (this.jbp != null))
        {
            string str = this.jbp.a().kyx();
            // These keys must match the ones read in ApplyRecordViewFilter; a key saved under
            // another name is treated as absent there and gets a fixed fallback.
            recordViewFilterSnapshot.a().SetProperty(StringDecoder.DecodeString("\u0018(;492\u001C36.?(\u001B((;#"), str, false);
            // The enum is stored as an int; the restore path casts it back to
            // TaskChooserContextFilterStyle.
            recordViewFilterSnapshot.a().SetProperty(StringDecoder.DecodeString("\u001954.?\".\u0017;.92\u000E#*?"), (int) this.jbp.a().a(), true);
            recordViewFilterSnapshot.a().SetProperty(StringDecoder.DecodeString("\x001954.?\".\x001C36.?(\x000E?\"."), this.jbp.a().c(), true);
            // The context object itself is stored; restore reads it back with an 'as' cast and
            // ignores it if the cast fails.
            recordViewFilterSnapshot.a().SetProperty(StringDecoder.DecodeString("\x000E\x0019\n(?<?(?49?)"), this.jbp.a());
        }
    }

    protected void SetFilterBarVisible(bool on)
    {
        this.jbk.Visible = on;
        this.jbm.Visible = on;
        this.jbl.Visible = on;
        this.jat.Visible = on;
        this.jas.Visible = on;
        this.jaw.Visible = on;
        if (on)
        {
            // Re-layout happens only when the panel is not already at jbt's full height, so
            // repeated calls with on=true do no extra work.
            if (this.jaz.Height != this.jbt.Height)
            {
                this.jaz.Height = this.jbt.Height;
                // Stretches the text box to end 8 pixels left of jaw, never below zero; with
                // jaw.Left 520 and jbl.Left 200 the width is 312.
                this.jbl.Width = Math.Max(0, ((this.jaw.Left - this.jbl.Left) - 8));
                // With the designer values (jav.Top 64, button height 23), this gives 64 - 23 - 9
                // = 32, the same row top InitializeComponent uses.
                int num = (this.jav.Top - this.jbk.Height) - 9;
                this.jbk.Top = num;
                this.jbm.Top = num;
                this.jbl.Top = num;
                this.jaw.Top = num;
                this.jas.Top = num;
                this.jat.Top = num;
            }
        }
        else if (this.jaz.Height == this.jbt.Height)
        {
            // Shrinks only from full height, so hiding twice does not shrink the panel twice.
            this.jaz.Height -= this.jbk.Height;
        }
        // If this raises CheckedChanged, the re-entrant call finds the heights already adjusted
        // and changes nothing further.
        this.jau.Checked = on;
    }

    protected override void ApplyDefaultRecordViewFilter()
    {
        base.ApplyDefaultRecordViewFilter();
        RecordSelectionContext tool = this.n().a(this.h(), false);
        if (tool != null)
        {
            // Unlike ChangeGridView, the default context is reset with an empty string before it
            // goes to jbp and to this view.
            tool.a(string.Empty);
            this.jbp.a(tool);
            this.a(tool);
        }
        // Listeners are notified and jbp refreshed even when there is no default context.
        this.OnActiveEntryChanged(EventArgs.Empty);
        this.jbp.b(false);
        this.UpdateSelectionCountLabel();
    }

    protected override void ApplyRecordViewFilter(ResourceOwner recordViewFilter)
    {
        base.ApplyRecordViewFilter(recordViewFilter);
        if ((recordViewFilter != null) && (this.jbp != null))
        {
            // A new context is built rather than editing the default one; it is seeded from the
            // default when one exists.
            RecordSelectionContext context = new RecordSelectionContext();
            RecordSelectionContext defaultContext = this.n().a(this.h(), false);
            if (defaultContext != null)
            {
                context.b(defaultContext);
            }
            if (recordViewFilter.a().HasProperty(StringDecoder.DecodeString("\x000E\x0019\n(?<?(?49?)")))
            {
                // A stored value that cannot be read, or is not a RecordSelectionContext, is
                // ignored and the seeded values stay.
                try
                {
                    RecordSelectionContext storedContext = recordViewFilter.a().GetProperty(StringDecoder.DecodeString("\x000E\x0019\n(?<?(?49?)")) as RecordSelectionContext;
                    if (storedContext != null)
                    {
                        context.a(storedContext);
                    }
                }
                catch
                {
                }
            }
            // Each of the next three keys overrides the context when present; when absent, a fixed
            // fallback is applied instead of keeping the seeded value.
            if (recordViewFilter.a().HasProperty(StringDecoder.DecodeString("\u0018(;492\u001C36.?(\u001B((;#")))
            {
                context.kyz(recordViewFilter.a().a(StringDecoder.DecodeString("\u0018(;492\u001C36.?(\u001B((;#")));
            }
            else
            {
                context.kyy();
            }
            if (recordViewFilter.a().HasProperty(StringDecoder.DecodeString("\u001954.?\".\u0017;.92\u000E#*?")))
            {
                context.a((TaskChooserContextFilterStyle) recordViewFilter.a().a(StringDecoder.DecodeString("\u001954.?\".\u0017;.92\u000E#*?")));
            }
            else
            {
                context.a(TaskChooserContextFilterStyle.Matches);
            }
            if (recordViewFilter.a().HasProperty(StringDecoder.DecodeString("\x001954.?\".\x001C36.?(\x000E?\".")))
            {
                context.a(recordViewFilter.a().a(StringDecoder.DecodeString("\x001954.?\".\x001C36.?(\x000E?\".")));
            }
            else
            {
                context.a(string.Empty);
            }
            this.jbp.a(context);
        }
        // Runs whether or not a filter was applied, refreshing this view from jbp's current
        // context.
        this.a(this.jbp.a());
        this.jbp.b(false);
    }

    public override void ActivateView()
    {
        base.ActivateView();
        if (this.jbp != null)
        {
            // b(true) follows only when d() reports true after d(true); a(true) here is undone by
            // a(false) in DeactivateView.
            this.jbp.d(true);
            if ((this.jbp != null) && this.jbp.d())
            {
                this.jbp.b(true);
            }
            if (this.jbp != null)
            {
                this.jbp.a(true);
            }
        }
    }

    public override void DeactivateView()
    {
        base.DeactivateView();
        if (this.jbp != null)
        {
            this.jbp.a(false);
        }
    }

    protected override void RowCellAppearanceHandler(object sender, NoteItemView.CellAppearanceArgs e)
    {
        base.RowCellAppearanceHandler(sender, e);
        // A direct cast, so a non-null row object that is not a ChooserEntry throws; a null one
        // skips the coloring.
        ChooserEntry entry = (ChooserEntry) e.a();
        if (entry != null)
        {
            if (entry.IsProject)
            {
                ProjectRecord entryRecord = entry.EntryRecord as ProjectRecord;
                // The colored cell's fore color comes from the project's or task's own status, and
                // only when that column exists and coloring is allowed.
                if (((entryRecord != null) && e.a().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\x000E?\"."))) && this.AllowColorInRowCellAppearance)
                {
                    e.a().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\x000E?\".")].Appearance.ForeColor = ProjectRecord.a(entryRecord.c(), this.n());
                }
            }
            else
            {
                TaskRecord taskRecord = entry.EntryRecord as TaskRecord;
                if (((taskRecord != null) && e.a().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\x000E?\"."))) && this.AllowColorInRowCellAppearance)
                {
                    e.a().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\x000E?\".")].Appearance.ForeColor = TaskRecord.a(taskRecord.b(), this.n());
                }
            }
        }
    }

    protected override void GetRecordCellAppearancePriorityInfo(bool currentlySelected, RecordBase entryRecord, long colorVal, ref int appearancePriority, ref bool priorityMoreCritical, ref bool metricsMoreCritical, ref bool highlightedColorMoreCritical, ref bool addClippedRight)
    {
        // When the context's x() is true, chooser entries use their own TCPriority instead of the
        // computed display priority. The other ref flags are never assigned here.
        if (((this.jbp != null) && (this.jbp.a() != null)) && this.jbp.a().x())
        {
            ChooserEntry entry = entryRecord as ChooserEntry;
            if (entry != null)
            {
                appearancePriority = entry.TCPriority;
                priorityMoreCritical = entry.GetPriorityCompleted();
            }
            else
            {
                appearancePriority = entryRecord.GetDisplayAppearancePriority(currentlySelected, false);
                priorityMoreCritical = entryRecord.GetPriorityCompleted();
            }
        }
        else
        {
            appearancePriority = entryRecord.GetDisplayAppearancePriority(currentlySelected, false);
            priorityMoreCritical = entryRecord.GetPriorityCompleted();
        }
    }

    protected override void ShowGridHelpTips()
    {
        if (((this.n() != null) && (this.auc != null)) && (!this.auc.IsDisposed && (this.jbp != null)))
        {
            // There are three cases: a formatted message built from the context's kza() value, a
            // fixed text when n().h() is true, or l() otherwise.
            if (this.jbp.a().r())
            {
                string text = string.Format(StringDecoder.DecodeString("\x001954.?\".\x00173>>6?7SKRA%c%"), this.jbp.a().kza());
                this.auc.e(text);
                this.auc.f(text);
            }
            else if (this.n().h())
            {
                this.auc.e(StringDecoder.DecodeString("z"));
                this.auc.f(StringDecoder.DecodeString("z"));
            }
            else
            {
                this.auc.l();
            }
        }
    }

    protected override void OpenRecordRow(UltraGridRow row, NoteItemView.d.RowOpenAction rowOpenAction)
    {
        ChooserEntry entry = this.jay.a(row) as ChooserEntry;
        // Expand opens a record form; any other action passes the project or task id to the
        // container, and does nothing when the container is not an Appointment.
        if (rowOpenAction != NoteItemView.d.RowOpenAction.Expand)
        {
            if (entry != null)
            {
                if (entry.IsProject)
                {
                    ProjectRecord entryRecord = entry.EntryRecord as ProjectRecord;
                    if (entryRecord != null)
                    {
                        Appointment p = this.p() as Appointment;
                        if (p != null)
                        {
                            p.c(entryRecord.ProjectId);
                            return;
                        }
                    }
                }
                else
                {
                    TaskRecord taskRecord = entry.EntryRecord as TaskRecord;
                    if (taskRecord != null)
                    {
                        Appointment innerViewContainer = this.p() as Appointment;
                        if (innerViewContainer != null)
                        {
                            innerViewContainer.d(taskRecord.TaskId);
                            return;
                        }
                    }
                }
            }
        }
        else if (entry != null)
        {
            if (entry.IsProject)
            {
                this.OpenRecordForm(entry.EntryRecord, 20, false);
                return;
            }
            // Projects and tasks are opened with different numeric arguments to OpenRecordForm.
            this.OpenRecordForm(entry.EntryRecord, 120, false);
        }
    }

    protected override TeamRole CreateInformationForm(object owner, RecordBase record, bool value)
    {
        if (record is ProjectRecord)
        {
            return new RecordDetailForm2(this.n(), owner, value);
        }
        if (record is TaskRecord)
        {
            return new RecordEditorForm2(this.n(), owner, value);
        }
        // Callers get null for any record that is neither a project nor a task.
        return null;
    }

    protected override void ChangeGridView()
    {
        // This follows the same steps as ApplyDefaultRecordViewFilter, except that the default
        // context's text is not reset.
        base.ChangeGridView();
        RecordSelectionContext tool = this.n().a(this.h(), false);
        if (tool != null)
        {
            this.jbp.a(tool);
            this.a(tool);
        }
        this.OnActiveEntryChanged(EventArgs.Empty);
        this.jbp.b(false);
        this.UpdateSelectionCountLabel();
    }

    protected void UpdateSelectionCountLabel()
    {
        if (this.jbp != null)
        {
            // The two values from jbp are passed as format arguments; the empty string is the
            // second argument to TextFormatter.Format.
            this.jbj.Text = TextFormatter.Format(StringDecoder.DecodeString("\u000E;)1\u0019255)?(\u001C36.?(\u00195/4."), StringDecoder.DecodeString(""), new object[] { this.jbp.a(), this.jbp.b() });
        }
    }

    protected override void UpdateVisualStyles()
    {
        base.UpdateVisualStyles();
        this.n().a().a(this.jbc);
        this.n().a().a(this.jaz);
    }

    [CommandId(4375L)]
    protected void UpdateTaskOnlyCommandState(CommandState state)
    {
        // Acts only when state.a() is non-null and its flag is false, then sets the flag so later
        // handlers on the same state skip it.
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            ChooserEntry entry = this.jay.d(false) as ChooserEntry;
            // Disabled when there is no active entry or the active entry is a project, so only
            // tasks enable this command.
            if ((entry == null) || entry.IsProject)
            {
                state.a().Enabled = false;
            }
            else
            {
                state.a().Enabled = true;
            }
        }
    }

    /// <summary>
    /// Both command ids are always disabled in this view.
    /// </summary>
    [CommandId(4295047305L)]
    [CommandId(4295047317L)]
    protected void UpdateDisabledCommandState(CommandState state)
    {
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            state.a().Enabled = false;
        }
    }

    [CommandId(4004L)]
    protected void UpdateSelectedEntryCommandState(CommandState state)
    {
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            state.a().Enabled = this.auc.d(false) != null;
        }
    }

    [CommandId(4008L)]
    protected void UpdateGridSelectionCommandState(CommandState state)
    {
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            state.a().Enabled = this.auc.ac();
        }
    }

    [CommandId(4377L)]
    protected void UpdateGridActionCommandState(CommandState state)
    {
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            state.a().Enabled = this.auc.ac();
        }
    }

    [CommandId(4082L)]
    protected void UpdateSelectedRecordsCommandState(CommandState state)
    {
        if ((state.a() != null) && !state.a())
        {
            state.a(true);
            // An empty selection leaves the command disabled; the loop stops at the first entry
            // that n().kmg accepts.
            ArrayList list = this.auc.e(false);
            state.a().Enabled = false;
            // Each selected item is cast to ChooserEntry, so any other item type throws here.
            foreach (ChooserEntry entry in list)
            {
                if (this.n().kmg(entry.EntryRecord))
                {
                    state.a().Enabled = true;
                    break;
                }
            }
        }
    }

    protected override void InitializeGridIconImages(NoteItemView grid)
    {
        // Without an Appointment container no icons are registered. Projects get six images and
        // tasks four, with no goal or dream images for tasks.
        Appointment container = this.p() as Appointment;
        if (container != null)
        {
            grid.a(ProjectRecord.jrn, container.a(GridCellNotificationImages.Attachment));
            grid.a(ProjectRecord.jro, container.a(GridCellNotificationImages.Recurrence));
            grid.a(ProjectRecord.jrp, container.a(GridCellNotificationImages.Notes));
            grid.a(ProjectRecord.jrr, container.a(GridCellNotificationImages.Goal));
            grid.a(ProjectRecord.jrs, container.a(GridCellNotificationImages.Dream));
            grid.a(ProjectRecord.jrq, container.a(GridCellNotificationImages.Email));
            grid.a(TaskRecord.jzs, container.a(GridCellNotificationImages.Attachment));
            grid.a(TaskRecord.jzt, container.a(GridCellNotificationImages.Recurrence));
            grid.a(TaskRecord.jzu, container.a(GridCellNotificationImages.Notes));
            grid.a(TaskRecord.jzv, container.a(GridCellNotificationImages.Email));
        }
    }

    protected override bool ProcessDialogChar(char charCode)
    {
        // Alt+P moves focus to the grid and consumes the key; both cases are checked because Shift
        // or Caps Lock changes the char.
        if (((charCode == 'p') || (charCode == 'P')) && ((Control.ModifierKeys & Keys.Alt) != Keys.None))
        {
            this.jay.Focus();
            return true;
        }
        return base.ProcessDialogChar(charCode);
    }

    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls are serialized.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddActiveEntryChanged(EventHandler handler)
    {
        this.jbo += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveActiveEntryChanged(EventHandler handler)
    {
        this.jbo -= handler;
    }

    protected virtual void OnActiveEntryChanged(EventArgs e)
    {
        // Raised with this view as sender only when at least one handler is attached.
        if (this.jbo != null)
        {
            this.jbo(this, e);
        }
    }

    [SpecialName]
    public ChooserEntry GetActiveEntry()
    {
        // Returns null when there is no active row or the row is not a ChooserEntry.
        return (this.jay.d(false) as ChooserEntry);
    }

    [SpecialName]
    public FilterController GetFilterController()
    {
        return this.jbp;
    }

    [SpecialName]
    public void SetFilterController(FilterController controller)
    {
        // A null controller is accepted; several methods here check jbp for null and then skip
        // their filter work.
        this.jbp = controller;
    }

    protected override bool CanViewInOutline
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Builds the top-docked panel jaz, which holds row jbc at y=0 and a second row at y=32, plus
    /// the grid jay. Layout is suspended until every child is configured. The checkbox's
    /// CheckedChanged drives SetFilterBarVisible. Losing focus and pressing Enter in jat both route
    /// to handler i.
    /// </summary>
    private void InitializeComponent()
    {
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        this.jay = new NoteItemView();
        this.jaz = new Panel();
        this.jat = new AutoCompleteComboBox();
        this.jas = new ChartSelectorCombo();
        this.jbm = new UltraButton();
        this.jbl = new TextBox();
        this.jbk = new UltraButton();
        this.jbd = new UltraLabel();
        this.jav = new Label();
        this.jbc = new Panel();
        this.jbj = new Label();
        this.jbh = new ChartSelectorCombo();
        this.jbg = new UltraButton();
        this.jbf = new UltraButton();
        this.jbe = new UltraButton();
        this.jba = new Label();
        this.jbb = new ChartSelectorCombo();
        this.jbi = new Label();
        this.jau = new UltraCheckEditor();
        this.jaw = new Label();
        this.jay.BeginInit();
        this.jaz.SuspendLayout();
        this.jat.BeginInit();
        this.jas.BeginInit();
        this.jbc.SuspendLayout();
        this.jbh.BeginInit();
        this.jbb.BeginInit();
        base.SuspendLayout();
        this.jay.AlphaBlendMode = AlphaBlendMode.Disabled;
        this.jay.B(true);
        this.jay.e((string) null);
        this.jay.Location = new Point(0x20, 0x90);
        this.jay.Name = StringDecoder.DecodeString("7\x000E;)1\x0019255)?(\x001D(3>");
        this.jay.f((string) null);
        this.jay.u(true);
        this.jay.z(false);
        this.jay.s(false);
        this.jay.t(true);
        this.jay.x(false);
        this.jay.SyncWithCurrencyManager = false;
        this.jay.TabIndex = 0;
        this.jay.AfterRowActivate += new EventHandler(this.OnGridAfterRowActivate);
        this.jaz.BackColor = SystemColors.ControlDark;
        this.jaz.Controls.Add(this.jat);
        this.jaz.Controls.Add(this.jas);
        this.jaz.Controls.Add(this.jbm);
        this.jaz.Controls.Add(this.jbl);
        this.jaz.Controls.Add(this.jbk);
        this.jaz.Controls.Add(this.jbd);
        this.jaz.Controls.Add(this.jav);
        this.jaz.Controls.Add(this.jbc);
        this.jaz.Controls.Add(this.jaw);
        this.jaz.Dock = DockStyle.Top;
        this.jaz.Location = new Point(0, 0);
        this.jaz.Name = StringDecoder.DecodeString("7\x001E?.;36)\n;4?6");
        this.jaz.Size = new Size(0x3a0, 0x58);
        this.jaz.TabIndex = 0;
        this.jat.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        ((ChartSelectorCombo) this.jat).a(true);
        this.jat.Location = new Point(0x2c8, 0x20);
        this.jat.MatchStyle = AutoCompleteMatching.StartsWith;
        this.jat.MaxDropDownItems = 10;
        this.jat.a(10);
        this.jat.Name = StringDecoder.DecodeString("7\x001954.?\".\x001C36.?(\x001F>3.5(");
        this.jat.Size = new Size(0xd0, 0x15);
        this.jat.TabIndex = 6;
        this.jat.DoubleClick += new EventHandler(this.OnContextComboDoubleClick);
        this.jat.Leave += new EventHandler(this.i);
        this.jat.KeyUp += new KeyEventHandler(this.OnContextComboKeyUp);
        this.jas.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        this.jas.a(true);
        this.jas.DropDownStyle = DropDownStyle.DropDownList;
        this.jas.Location = new Point(0x240, 0x20);
        this.jas.Name = StringDecoder.DecodeString("7\u001954.?\".\u0017;.92\u000E#*?\u001F>3.5(");
        this.jas.Size = new Size(0x80, 0x15);
        this.jas.TabIndex = 5;
        this.jas.SelectionChanged += new EventHandler(this.h);
        this.jbm.Location = new Point(0x70, 0x20);
        this.jbm.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u00196?;(\u0018/..54");
        this.jbm.TabIndex = 2;
        this.jbm.Text = StringDecoder.DecodeString("\x00196?;(");
        this.jbm.Click += new EventHandler(this.OnClearButtonClick);
        this.jbl.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
        this.jbl.Location = new Point(200, 0x20);
        this.jbl.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u001F>3.5(");
        this.jbl.ReadOnly = true;
        this.jbl.Size = new Size(0x138, 20);
        this.jbl.TabIndex = 3;
        this.jbl.TabStop = false;
        this.jbl.Text = StringDecoder.DecodeString("");
        this.jbk.Location = new Point(8, 0x20);
        this.jbk.Name = StringDecoder.DecodeString("7\u0018(;492\u001C36.?(\u0018/..54");
        this.jbk.Size = new Size(0x60, 0x17);
        this.jbk.TabIndex = 1;
        this.jbk.Text = StringDecoder.DecodeString("|\u0018(;492z\u001C36.?(ttt");
        this.jbk.Click += new EventHandler(this.f);
        this.jbd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        appearance.ForeColor = Color.White;
        appearance.TextVAlignAsString = StringDecoder.DecodeString("\x00173>>6?");
        this.jbd.Appearance = appearance;
        this.jbd.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jbd.Location = new Point(0x38, 0x40);
        this.jbd.Name = StringDecoder.DecodeString("7\n(50?9.\u0014;7?\u0016;8?6");
        this.jbd.Size = new Size(0x360, 0x17);
        this.jbd.TabIndex = 8;
        this.jbd.UseMnemonic = false;
        this.jbd.WrapText = false;
        this.jav.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.jav.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jav.ForeColor = Color.White;
        this.jav.Location = new Point(8, 0x40);
        this.jav.Name = StringDecoder.DecodeString("7\n(50?9.\u0016;8?6");
        this.jav.Size = new Size(0x30, 0x17);
        this.jav.TabIndex = 7;
        this.jav.Text = StringDecoder.DecodeString("|\n(50?9.`");
        this.jav.TextAlign = ContentAlignment.MiddleLeft;
        this.jbc.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
        this.jbc.Controls.Add(this.jbj);
        this.jbc.Controls.Add(this.jbh);
        this.jbc.Controls.Add(this.jbg);
        this.jbc.Controls.Add(this.jbf);
        this.jbc.Controls.Add(this.jbe);
        this.jbc.Controls.Add(this.jba);
        this.jbc.Controls.Add(this.jbb);
        this.jbc.Controls.Add(this.jbi);
        this.jbc.Controls.Add(this.jau);
        this.jbc.Location = new Point(0, 0);
        this.jbc.Name = StringDecoder.DecodeString("7\x000C3?-\n;4?6");
        this.jbc.Size = new Size(0x3a0, 0x20);
        this.jbc.TabIndex = 0;
        this.jbj.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jbj.ForeColor = Color.White;
        this.jbj.Location = new Point(384, 0);
        this.jbj.Name = StringDecoder.DecodeString("7\t25-34=\u001C36.?(\u0016;8?6");
        this.jbj.Size = new Size(0x60, 0x17);
        this.jbj.TabIndex = 4;
        this.jbj.Text = StringDecoder.DecodeString("");
        this.jbj.TextAlign = ContentAlignment.MiddleCenter;
        this.jbh.a(true);
        this.jbh.DropDownStyle = DropDownStyle.DropDownList;
        this.jbh.Location = new Point(0x270, 0);
        this.jbh.Name = StringDecoder.DecodeString("7\u001E;.?\u001C36.?(\u00195785\u001F>3.5(");
        this.jbh.Size = new Size(0x88, 0x15);
        this.jbh.TabIndex = 7;
        this.jbh.SelectionChanged += new EventHandler(this.OnDateFilterSelectionChanged);
        this.jbg.Location = new Point(304, 0);
        this.jbg.Name = StringDecoder.DecodeString("7\t25-\u0016?))\u0018/..54");
        this.jbg.TabIndex = 3;
        this.jbg.Text = StringDecoder.DecodeString("\t25-z|\x0016?))");
        this.jbg.Click += new EventHandler(this.OnReduceButtonClick);
        this.jbf.Location = new Point(504, 0);
        this.jbf.Name = StringDecoder.DecodeString("7\t25-\u00175(?\u0018/..54");
        this.jbf.TabIndex = 5;
        this.jbf.Text = StringDecoder.DecodeString("\t25-z|\x00175(?");
        this.jbf.Click += new EventHandler(this.OnExpandButtonClick);
        this.jbe.Location = new Point(0xd8, 0);
        this.jbe.Name = StringDecoder.DecodeString("7\t?..34=)\u0018/..54");
        this.jbe.TabIndex = 2;
        this.jbe.Text = StringDecoder.DecodeString("");
        this.jbe.Click += new EventHandler(this.b);
        this.jba.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jba.ForeColor = Color.White;
        this.jba.Location = new Point(8, 0);
        this.jba.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
        this.jba.Size = new Size(40, 0x17);
        this.jba.TabIndex = 0;
        this.jba.Text = StringDecoder.DecodeString("|\x000C3?-`");
        this.jba.TextAlign = ContentAlignment.MiddleLeft;
        this.jbb.a(true);
        this.jbb.DropDownStyle = DropDownStyle.DropDownList;
        this.jbb.Location = new Point(0x38, 0);
        this.jbb.Name = StringDecoder.DecodeString("7\x000C3?-\x001F>3.5(");
        this.jbb.Size = new Size(0x98, 0x15);
        this.jbb.TabIndex = 1;
        this.jbi.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jbi.ForeColor = Color.White;
        this.jbi.Location = new Point(584, 0);
        this.jbi.Name = StringDecoder.DecodeString("7\u001E;.?\u001C36.?(\u0016;8?6");
        this.jbi.Size = new Size(0x28, 0x17);
        this.jbi.TabIndex = 6;
        this.jbi.Text = StringDecoder.DecodeString("|\x001E;.?`");
        this.jbi.TextAlign = ContentAlignment.MiddleLeft;
        appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\x000E(/?");
        appearance2.ForeColor = Color.White;
        this.jau.Appearance = appearance2;
        this.jau.Location = new Point(0x300, 0);
        this.jau.Name = StringDecoder.DecodeString("7\u001B>,;49?>\u001C36.?()\u00185\"");
        this.jau.Size = new Size(0x88, 20);
        this.jau.TabIndex = 8;
        this.jau.Text = StringDecoder.DecodeString("\u001B>,;49?>z\u001C36.?()");
        this.jau.UseMnemonics = true;
        this.jau.CheckedChanged += new EventHandler(this.OnFilterBarCheckedChanged);
        this.jaw.Anchor = AnchorStyles.Right | AnchorStyles.Top;
        this.jaw.Font = new Font(StringDecoder.DecodeString(""), 7.471698f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.jaw.ForeColor = Color.White;
        this.jaw.Location = new Point(0x208, 0x20);
        this.jaw.Name = StringDecoder.DecodeString("7\u001954.?\".\u001C36.?(\u0016;8?6");
        this.jaw.Size = new Size(0x38, 0x17);
        this.jaw.TabIndex = 4;
        this.jaw.Text = StringDecoder.DecodeString("|\x001954.?\".`");
        this.jaw.TextAlign = ContentAlignment.MiddleLeft;
        base.Controls.Add(this.jaz);
        base.Controls.Add(this.jay);
        base.Name = StringDecoder.DecodeString("\x000E;)1\x0019255)?(\x000C3?-");
        base.Size = new Size(0x3a0, 0x148);
        base.Leave += new EventHandler(this.i);
        this.jay.EndInit();
        this.jaz.ResumeLayout(false);
        this.jat.EndInit();
        this.jas.EndInit();
        this.jbc.ResumeLayout(false);
        this.jbh.EndInit();
        this.jbb.EndInit();
        base.ResumeLayout(false);
    }

    private void OnGridAfterRowActivate(object sender, EventArgs e)
    {
        ChooserEntry entry = this.jay.d(false) as ChooserEntry;
        // Valid entries show their full project name with result areas; anything else shows a
        // fixed placeholder text.
        if ((entry != null) && entry.IsValid)
        {
            this.jbd.Text = entry.FullProjectNameWithResultAreas;
        }
        else
        {
            this.jbd.Text = StringDecoder.DecodeString("r\x001454?s");
        }
        // Listeners and the count label are updated on every row activation, including when no
        // entry is active.
        this.OnActiveEntryChanged(EventArgs.Empty);
        this.UpdateSelectionCountLabel();
    }

    private void OnReduceButtonClick(object sender, EventArgs e)
    {
        this.jbp.kys();
        this.jbp.b(false);
        // Both buttons share this sequence and differ only in whether kys or kyp is called on jbp.
        this.jay.c();
        this.jay.Focus();
        this.UpdateSelectionCountLabel();
    }

    private void OnExpandButtonClick(object sender, EventArgs e)
    {
        this.jbp.kyp();
        this.jbp.b(false);
        this.jay.c();
        this.jay.Focus();
        this.UpdateSelectionCountLabel();
    }

    private void OnDateFilterSelectionChanged(object sender, EventArgs e)
    {
        // The handler does nothing while jbs is set.
        if (!this.jbs)
        {
            if (((this.jbp != null) && (this.jbp.a() != null)) && this.jbh.e())
            {
                TaskChooserDateFilterType selectedItemTag = (TaskChooserDateFilterType) this.jbh.f();
                // Refreshes only when the selected tag differs from the context's current value,
                // so reselecting the same item causes no reload.
                if (this.jbp.a().a() != selectedItemTag)
                {
                    this.jbp.a().a(selectedItemTag);
                    this.n().kmq();
                    this.jbp.b(false);
                }
            }
        }
    }

    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        // Cancels validation whenever GoalCollection.a returns false for the current view
        // container.
        if (!GoalCollection.a(this.ViewContainer))
        {
            e.Cancel = true;
        }
    }

    private void OnClearButtonClick(object sender, EventArgs e)
    {
        if (this.jbp != null)
        {
            // Clears the collection returned by the context's a(), then refreshes this view and
            // jbp from the same context.
            this.jbp.a().a().Clear();
            this.a(this.jbp.a());
            this.jbp.b(false);
        }
    }

    private void OnContextComboKeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Enter is marked handled and runs the same handler as leaving the combo, so either
            // commits the typed text.
            e.Handled = true;
            this.i(sender, EventArgs.Empty);
        }
    }

    private void OnFilterBarCheckedChanged(object sender, EventArgs e)
    {
        this.SetFilterBarVisible(this.jau.Checked);
    }

    private void RegisterContextCombo(object sender, EventArgs e)
    {
        this.n().a((ChartSelectorCombo) this.jat);
    }

    private void OnContextComboDoubleClick(object sender, EventArgs e)
    {
        // Replaces the combo text with whatever n().kln returns for the current text.
        this.jat.Text = this.n().kln(this.jat.Text);
    }

    static TaskChooserView()
    {
        // Runs once per type, building the static jax from this view's type, a null editor and
        // RecordViewBase.att.
        jax = new ContactInformationForm(typeof(TaskChooserView), (ActivityEditor) null, RecordViewBase.att);
    }
}
