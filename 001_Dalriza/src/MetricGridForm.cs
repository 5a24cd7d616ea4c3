/*
 * Shows metric task records in a grid above a detail panel, with a toolbar of check boxes and a
 * combo along the top and a splitter between grid and detail. The splitter position is kept as a
 * fraction of the view height (`csn`). It is saved whenever the splitter moves, clamped and
 * reapplied on resize and after the first data load, and written to the view settings together
 * with the detail check box. Activating a grid row hands that row's `MetricTask` to the detail
 * panel. The two grouping check boxes both lead to `ApplyGroupingView`, which sets the grid's
 * sort, group-by column and view style.
 */
using System;
using Dalriza.Achieve.BRANOLIO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dalriza.Record;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;

using Dalriza.Achieve.Model;

public partial class MetricGridForm:
    ChildView
{
    public override long GetCommandContextId()
    {
        return 12L;
    }
    
    /// <summary>
    /// Adds the new record as an executed command and refreshes the view before opening its form,
    /// so the form opens with `isNew` set to true.
    /// </summary>
    public override void NewItem()
    {
        MetricTask metricTask = new MetricTask(this.GetViewContext().GetDatabase());
        NewRecordAction command = new NewRecordAction(StringDecoder.DecodeString("\u0014?-z\u0017?.(39"), metricTask);
        base.AddExecutedCommand(command);
        base.RefreshNow();
        this.OpenRecordForm(metricTask, true);
    }
    
    /// <summary>
    /// Reapplies the stored fraction rather than keeping a pixel height, so the grid grows and
    /// shrinks with the view.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        this.ApplySplitRatio();
    }

    public override void OnViewContainerDataLoaded(bool reload)
    {
        base.OnViewContainerDataLoaded(reload);
        // Settings are read only on the first load; a reload keeps the ratio and check state
        // already in memory. Setting `csj.Checked` raises `OnDetailCheckedChanged`, which shows or
        // hides the detail area. `ApplySplitRatio` runs even without settings, so the default
        // ratio is clamped and applied too.
        if (!reload)
        {
            DirtyTracker viewProperties = base.GetViewSettings();
            if (viewProperties != null)
            {
                if (viewProperties.HasProperty(StringDecoder.DecodeString("\t*63..?(\n?(9?4.;=?")))
                {
                    this.csn = (double)viewProperties.GetProperty(StringDecoder.DecodeString("\t*63..?(\n?(9?4.;=?"));
                }
                
                if (viewProperties.HasProperty(StringDecoder.DecodeString("\t25-\u0017?.(39\n?(<5(7;49?")))
                {
                    this.csj.Checked = viewProperties.GetBool(StringDecoder.DecodeString("\t25-\u0017?.(39\n?(<5(7;49?"));
                }
            }
            this.ApplySplitRatio();
        }
    }

    /// <summary>
    /// When shown, the grid panel docks Top so the splitter and the detail panel share the rest of
    /// the view. When hidden, both are hidden and the grid panel fills the whole view.
    /// </summary>
    protected void SetDetailVisible(bool visible)
    {
        if (visible)
        {
            this.csg.Dock = DockStyle.Top;
            this.csi.Visible = true;
            this.csh.Visible = true;
            return;
        }
        this.csi.Visible = false;
        this.csh.Visible = false;
        this.csg.Dock = DockStyle.Fill;
    }

    protected override void ModelUpdated(DocumentChangeLevel @value)
    {
        base.ModelUpdated(@value);
        this.csf.a();
    }

    /// <summary>
    /// Writes the same two keys that `OnViewContainerDataLoaded` reads back.
    /// </summary>
    protected override void SaveViewDataToDocument()
    {
        base.SaveViewDataToDocument();
        DirtyTracker viewProperties = base.GetViewSettings();
        if (viewProperties != null)
        {
            viewProperties.SetProperty(StringDecoder.DecodeString("\t25-\u0017?.(39\n?(<5(7;49?"), this.csj.Checked, true);
            viewProperties.SetProperty(StringDecoder.DecodeString("\t*63..?(\n?(9?4.;=?"), this.csn, true);
        }
    }

    protected void SaveSplitRatio()
    {
        // Mono's splitter also reports a move while its parent lays out, before it has found the
        // panel it sizes (position -1): that is no ratio.
        if ((base.Height > 0) && (this.csi.SplitPosition > 0))
        {
            // Example: a height of 488 with the splitter at 120 gives a ratio of 120 / 488 ≈
            // 0.246.
            this.csn = (double)this.csi.SplitPosition / (double)base.Height;
        }
    }

    /// <summary>
    /// The clamp to [0.1, 0.9] is also written back to `csn`, so a saved 0.95 becomes 0.9 (439 px
    /// at a height of 488). The grid panel height and the splitter position are set to the same
    /// pixel value.
    /// </summary>
    protected void ApplySplitRatio()
    {
        this.csn = Math.Max(0.1, Math.Min(0.9, this.csn));
        int num = (int)((double)base.Height * this.csn);
        this.csg.Height = num;
        this.csi.SplitPosition = num;
    }

    protected override void NextPane()
    {
        if (this.avr.ContainsFocus)
        {
            this.csf.Focus();
            return;
        }
        this.avr.Focus();
    }

    /// <summary>
    /// The `form` argument is not used, and `id` is cast to `Guid`, so any other type throws
    /// `InvalidCastException`.
    /// </summary>
    protected override RecordInformationForm CreateInformationForm(object id, RecordBase form, bool isNew)
    {
        return new DetailRecordForm(this.GetViewContext(), (Guid)id, isNew);
    }

    /// <summary>
    /// When grouping is on, the column is added as a group-by sort (ascending) only if it is not
    /// already sorted. When grouping is off, any sort on that column is removed. Either way, the
    /// group-by box's visibility follows `cse` at the end.
    /// </summary>
    protected void ApplyGroupingView()
    {
        bool flag = false;
        if (this.csm)
        {
            this.avr.DisplayLayout.Bands[0].Columns[StringDecoder.DecodeString("\u0015-4?(\u000E?\".")].Header.Caption = TextFormatter.Format(StringDecoder.DecodeString("+\"{"), StringDecoder.DecodeString("\u0015-4?("));
            if (!this.avr.DisplayLayout.Bands[0].SortedColumns.Exists(StringDecoder.DecodeString("\u0015-4?(\u000E?\".")))
            {
                this.avr.DisplayLayout.Bands[0].SortedColumns.Add(StringDecoder.DecodeString("\u0015-4?(\u000E?\"."), false, true);
            }
            flag = true;
        }
        else
        {
            if (this.avr.DisplayLayout.Bands[0].SortedColumns.Exists(StringDecoder.DecodeString("\u0015-4?(\u000E?\".")))
            {
                this.avr.DisplayLayout.Bands[0].SortedColumns.Remove(StringDecoder.DecodeString("\u0015-4?(\u000E?\"."));
            }
        }
        if (flag)
        {
            this.avr.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.avr.j();
        }
        else
        {
            // Vertical style is used only when the group-by box is unchecked and no group-by
            // column remains. Example: box unchecked but the user grouped by another column gives
            // OutlookGroupBy.
            bool flag2 = !this.cse.Checked;
            if (this.avr.DisplayLayout.Bands[0].SortedColumns.Count > 0)
            {
                SortedColumnsCollection sortedColumns = this.avr.DisplayLayout.Bands[0].SortedColumns;
                for (int num = 0; num < sortedColumns.Count; num++)
                {
                    if (sortedColumns[num].IsGroupByColumn)
                    {
                        flag2 = false;
                        break;
                    }
                }
            }
            if (flag2)
            {
                this.avr.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
            }
            else
            {
                this.avr.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            }
        }
        this.avr.DisplayLayout.GroupByBox.Hidden = !this.cse.Checked;
    }

    protected override void UpdateVisualStyles()
    {
        base.UpdateVisualStyles();
        this.GetViewContext().StyleSet.ApplyToHeader(this.cry);
    }
    
    protected override void RowCellAppearanceHandler(object sender, NoteItemView.GridRowArgs args)
    {
        base.RowCellAppearanceHandler(sender, args);
        MetricTask metricTask = (MetricTask)args.GetRecord();
        // The cell is coloured only when the record is present, the row has the column, and
        // `AllowColorInRowCellAppearance` is set.
        if (metricTask != null && args.a().Cells.Exists(StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")) && this.AllowColorInRowCellAppearance)
        {
            args.a().Cells[StringDecoder.DecodeString("\t92?>/6?\t.;./)\u000E?\".")].Appearance.ForeColor = MetricTask.GetScheduleColor(metricTask.ScheduleStatus, this.GetViewContext());
        }
    }

    /// <summary>
    /// Grouping runs after the base call so that the sort and view style set in `ApplyGroupingView`
    /// are the last ones applied.
    /// </summary>
    protected override void ReapplyMasters()
    {
        base.ReapplyMasters();
        this.ApplyGroupingView();
    }

    protected override int InformationFormId
    {
        get
        {
            return 250;
        }
    }

    static MetricGridForm()
    {
        MetricGridForm.crx = new AttributeCommandHandler(typeof(MetricGridForm), null, ChildView.BaseRegistration);
    }
    
    /// <summary>
    /// Controls are added to the form in reverse docking order. The last one added, `cry`, docks
    /// first at the top, then `csg` and `csi` below it, and `csh` fills what remains.
    /// </summary>
    private void InitializeComponent()
    {
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        this.cry = new Panel();
        this.cse = new UltraCheckEditor();
        this.csd = new UltraCheckEditor();
        this.csb = new ChartSelectorCombo();
        this.csa = new Label();
        this.csj = new UltraCheckEditor();
        this.crz = new NoteItemView();
        this.csf = new DetailPanel();
        this.csg = new Panel();
        this.csi = new Splitter();
        this.csh = new Panel();
        this.cry.SuspendLayout();
        this.csb.BeginInit();
        this.crz.BeginInit();
        this.csg.SuspendLayout();
        this.csh.SuspendLayout();
        base.SuspendLayout();
        this.cry.BackColor = SystemColors.ControlDark;
        this.cry.Controls.Add(this.cse);
        this.cry.Controls.Add(this.csd);
        this.cry.Controls.Add(this.csb);
        this.cry.Controls.Add(this.csa);
        this.cry.Controls.Add(this.csj);
        this.cry.Dock = DockStyle.Top;
        this.cry.Location = new Point(0, 0);
        this.cry.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
        this.cry.Size = new Size(656, 24);
        this.cry.TabIndex = 1;
        appearance.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
        appearance.ForeColor = Color.White;
        this.cse.Appearance = appearance;
        this.cse.Location = new Point(328, 0);
        this.cse.Name = StringDecoder.DecodeString("7\t25-\u001D(5/*\u0018#\u00185\"\u00185\"");
        this.cse.Size = new Size(136, 20);
        this.cse.TabIndex = 5;
        this.cse.Text = StringDecoder.DecodeString(",?");
        this.cse.UseMnemonics = true;
        this.cse.CheckedChanged += new EventHandler(this.OnGroupByBoxCheckedChanged);
        appearance2.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
        appearance2.ForeColor = Color.White;
        appearance2.TextVAlignAsString = StringDecoder.DecodeString("\u00173>>6?");
        this.csd.Appearance = appearance2;
        this.csd.Location = new Point(208, 0);
        this.csd.Name = StringDecoder.DecodeString("]");
        this.csd.TabIndex = 4;
        this.csd.Text = StringDecoder.DecodeString(",?");
        this.csd.UseMnemonics = true;
        this.csd.CheckedChanged += new EventHandler(this.OnGroupCheckedChanged);
        this.csb.SetSelectorMode(true);
        this.csb.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.csb.Location = new Point(56, 0);
        this.csb.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
        this.csb.TabIndex = 3;
        this.csa.Font = new Font(StringDecoder.DecodeString("\u000E;257;"), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.csa.ForeColor = SystemColors.ControlLightLight;
        this.csa.Location = new Point(8, 0);
        this.csa.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
        this.csa.Size = new Size(40, 23);
        this.csa.TabIndex = 2;
        this.csa.Text = StringDecoder.DecodeString("|\u000C3?-`");
        this.csa.TextAlign = ContentAlignment.MiddleLeft;
        appearance3.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
        appearance3.ForeColor = Color.White;
        this.csj.Appearance = appearance3;
        this.csj.Checked = true;
        this.csj.CheckState = CheckState.Checked;
        this.csj.Location = new Point(472, 0);
        this.csj.Name = StringDecoder.DecodeString("7\t25-\u000C3?-?(\u00185\"");
        this.csj.Size = new Size(128, 20);
        this.csj.TabIndex = 6;
        this.csj.Text = StringDecoder.DecodeString(",?");
        this.csj.UseMnemonics = true;
        this.csj.CheckedChanged += new EventHandler(this.OnDetailCheckedChanged);
        this.crz.AlphaBlendMode = AlphaBlendMode.Disabled;
        this.crz.B(true);
        this.crz.Dock = DockStyle.Fill;
        this.crz.e((string)null);
        this.crz.Location = new Point(0, 0);
        this.crz.Name = StringDecoder.DecodeString("7\u0017?.(39\u001D(3>");
        this.crz.f(null);
        this.crz.u(true);
        this.crz.t(false);
        this.crz.Size = new Size(656, 120);
        this.crz.SyncWithCurrencyManager = false;
        this.crz.TabIndex = 0;
        this.crz.AfterRowActivate += new EventHandler(this.OnRowActivated);
        this.csf.Dock = DockStyle.Fill;
        this.csf.Location = new Point(0, 0);
        this.csf.Name = StringDecoder.DecodeString("7\u0017?.(39\n?(<5(7;49?\u000C3?-?(");
        this.csf.Size = new Size(656, 341);
        this.csf.TabIndex = 3;
        this.csg.Controls.Add(this.crz);
        this.csg.Dock = DockStyle.Top;
        this.csg.Location = new Point(0, 24);
        this.csg.Name = StringDecoder.DecodeString("7\u001D(3>\n;4?6");
        this.csg.Size = new Size(656, 120);
        this.csg.TabIndex = 4;
        this.csi.Dock = DockStyle.Top;
        this.csi.Location = new Point(0, 144);
        this.csi.Name = StringDecoder.DecodeString("7\u00125(3 54.;6\t*63..?(");
        this.csi.Size = new Size(656, 3);
        this.csi.TabIndex = 6;
        this.csi.TabStop = false;
        this.csi.SplitterMoved += new SplitterEventHandler(this.OnSplitterMoved);
        this.csh.Controls.Add(this.csf);
        this.csh.Dock = DockStyle.Fill;
        this.csh.Location = new Point(0, 147);
        this.csh.Name = StringDecoder.DecodeString("7\u000C3?-?(\n;4?6");
        this.csh.Size = new Size(656, 341);
        this.csh.TabIndex = 5;
        base.Controls.Add(this.csh);
        base.Controls.Add(this.csi);
        base.Controls.Add(this.csg);
        base.Controls.Add(this.cry);
        base.Name = StringDecoder.DecodeString("\u0017?.(39)\u000C3?-");
        this.SetListCaption(StringDecoder.DecodeString("\u0017?.(39)"));
        this.SetItemCaption(StringDecoder.DecodeString("\u0017?.(39"));
        base.Size = new Size(656, 488);
        this.cry.ResumeLayout(false);
        this.csb.EndInit();
        this.crz.EndInit();
        this.csg.ResumeLayout(false);
        this.csh.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    /// <summary>
    /// `csm` holds the grouping state that `ApplyGroupingView` reads, so it must be set before that
    /// call.
    /// </summary>
    private void OnGroupCheckedChanged(object sender, EventArgs e)
    {
        this.csm = this.csd.Checked;
        this.ApplyGroupingView();
    }

    private void OnGroupByBoxCheckedChanged(object sender, EventArgs e)
    {
        this.avr.DisplayLayout.GroupByBox.Hidden = !this.cse.Checked;
        this.ApplyGroupingView();
    }
    
    /// <summary>
    /// A missing row or a row of another type passes null on to `csf`.
    /// </summary>
    private void OnRowActivated(object sender, EventArgs e)
    {
        MetricTask data = this.crz.GetActiveRow(false) as MetricTask;
        this.csf.a(data);
    }

    private void OnDetailCheckedChanged(object sender, EventArgs e)
    {
        this.SetDetailVisible(this.csj.Checked);
    }

    private void OnSplitterMoved(object sender, SplitterEventArgs e)
    {
        this.SaveSplitRatio();
    }
}
