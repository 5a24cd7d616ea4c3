/*
 * Edits the strategy text and three dates of a ProjectGoal record and lists the goal's steps in a
 * grid. LoadData fills the editors from the record. On the first load only, it also copies the
 * step rows into the cloned database, binds them to the grid and hooks the General tab. SaveData
 * writes the editors back. The deadline and target start date are also edited on the General tab,
 * so each keeps a baseline field: a value differing from its baseline counts as changed on this
 * page and is pushed to the General tab or saved, otherwise the General tab's value is taken when
 * this page is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Common;
using Dalriza.Common.Layout;
using Infragistics.Win;
using Dalriza.Command;
using Infragistics.Win.UltraWinGrid;

public class GoalDetailsPage : GoalDetailForm.RecordPageBase
{
    /// <summary>
    /// Passes the page itself, with the command, mode and argument, to the static descriptor and
    /// returns whatever it reports.
    /// </summary>
    public bool RouteCommand(CommandArgs sender, CommandHandleCode mode, object arg) {
        bool result = descriptor.Handle(this, sender, mode, arg);
        return result;
    }

    /// <summary>
    /// Builds the controls first, then puts the note panel and the grid panel, in that order, in a
    /// vertical layout inside contentPanel; the date editors and their labels stay outside it.
    /// </summary>
    public GoalDetailsPage() {
		components = null;
		this.InitializeComponent();
        layout = new SpringerLayout(components);
        layout.SetOrientation(SpringerOrientation.Vertical);
        layout.SetContainer(contentPanel);
        layout.AddControl(notePanel, 1);
        layout.AddControl(gridPanel, 3);
	}

    /// <summary>
    /// Runs once for the type, so every page shares one command handler.
    /// </summary>
    static GoalDetailsPage() {
        descriptor = new AttributeCommandHandler(typeof(GoalDetailsPage), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
    }

    protected override void LoadData(bool firstLoad) {
        base.LoadData(firstLoad);
        ProjectGoal record = this.b();
        strategyText.Text = record.Strategy;
        // Clearing before the Has check leaves the editor empty when the record has no date,
        // instead of keeping a value from an earlier load.
        deadlineEditor.Value = null;
        if (record.HasDeadline) {
            deadlineEditor.Value = record.Deadline;
        }
        // The baseline is taken after the editor is filled, so a later inequality with it means
        // the date was changed on this page. Example: loaded with 5 March and edited to 9 March,
        // the two differ until synced or saved.
        loadedDeadline = deadlineEditor.Value;
        targetStartEditor.Value = null;
        if (record.HasTargetStartDate) {
            targetStartEditor.Value = record.TargetStartDate;
        }
        loadedTargetStart = targetStartEditor.Value;
        // The actual start date is not synced with the General tab and has no baseline; SaveData
        // always writes it.
        actualStartEditor.Value = null;
        if (record.HasActualStartDate) {
            actualStartEditor.Value = record.ActualStartDate;
        }
        // Done only on the first load, so the steps are copied into the clone once and the
        // VisibleChanged handler is attached once; later loads add no second handler.
        if (firstLoad) {
            // Copies the step rows matching the detail criteria from the document's database into
            // the cloned one, so the grid works on the clone and not on the document's table.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalStepsTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.GoalStepsTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalStepsTable));
            recordCollection = new ProjectRecordCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            // Narrows the collection to steps of this page's record id.
            recordCollection.FilterOnGoalId(GetRecordId());
            recordGrid.SetRecordCollection(recordCollection);
            // The view gets its ProjectName column before it is set on the grid.
            DropTarget rcdView = GetDocument().GetRecordView(510L);
            LoadProjectsField(rcdView);
            recordGrid.SetRecordView(rcdView);
            foreach (DetailInformationFormBase tab in InformationForm.GetTabs()) {
                if (tab is GeneralTab)
                    tab.VisibleChanged += new EventHandler(GeneralTab_VisibleChanged);
            }
        }
    }
    // Shown, the General tab takes the deadline and the start date changed here since loaded or taken.
    private void GeneralTab_VisibleChanged(object sender, EventArgs e) {
        GeneralTab general = (GeneralTab)sender;
        if (!general.Visible)
            return;
        if (!Equals(deadlineEditor.Value, loadedDeadline)) {
            // A cleared editor is sent as DateTime.MinValue, and a set one as its date with the
            // time of day dropped.
            general.SetDeadline(deadlineEditor.Value != null ? deadlineEditor.DateTime.Date : DateTime.MinValue);
            // Moving the baseline makes later shows skip this date until it changes here again.
            loadedDeadline = deadlineEditor.Value;
        }
        if (!Equals(targetStartEditor.Value, loadedTargetStart)) {
            general.SetTargetStart(targetStartEditor.Value != null ? targetStartEditor.DateTime.Date : DateTime.MinValue);
            loadedTargetStart = targetStartEditor.Value;
        }
    }
    // The General tab edits the deadline and the start date too: shown, this tab takes the ones set there unless changed here.
    protected override void OnVisibleChanged(EventArgs e) {
        base.OnVisibleChanged(e);
        // The sync is skipped while InformationForm is null.
        if (Visible && InformationForm != null) {
            foreach (DetailInformationFormBase tab in InformationForm.GetTabs()) {
                GeneralTab general = tab as GeneralTab;
                if (general != null) {
                    TakeDate(deadlineEditor, ref loadedDeadline, general.GetDeadline());
                    TakeDate(targetStartEditor, ref loadedTargetStart, general.GetTargetStart());
                }
            }
        }
    }
    // The editor shows the date (none for DateTime.MinValue) unless it was changed since loaded.
    private static void TakeDate(global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor editor, ref object loaded, DateTime date) {
        // Equals(object, object) treats two nulls as equal, so an empty editor with an empty
        // baseline still counts as unchanged and takes the General tab's date.
        if (!Equals(editor.Value, loaded))
            return;
        editor.Value = RecordBase.IsValidDate(date) ? (object)date : null;
        loaded = editor.Value;
    }
    protected override void SaveData() {
        base.SaveData();
        ProjectGoal record = this.b();
        record.Strategy = strategyText.Text;
        // The General tab, saved before, edits the deadline and the start date too: only a change made here replaces them.
        if (!Equals(deadlineEditor.Value, loadedDeadline)) {
            // Example: loaded with 5 March, then cleared here: the values differ, so Deadline
            // becomes DateTime.MinValue.
            record.Deadline = deadlineEditor.Value != null ? deadlineEditor.DateTime.Date : DateTime.MinValue;
        }
        if (!Equals(targetStartEditor.Value, loadedTargetStart)) {
            record.TargetStartDate = targetStartEditor.Value != null ? targetStartEditor.DateTime.Date : DateTime.MinValue;
        }
        record.ActualStartDate = actualStartEditor.Value != null ? actualStartEditor.DateTime.Date : DateTime.MinValue;
        recordGrid.UpdateData();
	}

    /// <summary>
    /// Adds no checks of its own; the result is the base page's.
    /// </summary>
    protected override bool ValidateData() {
        if (!base.ValidateData()) {
            return false;
        }
        return true;
    }

    protected override void OnGridRowOpen(NoteItemView gridCtrl, UltraGridRow row) {
        // Only rows of the step grid open the dialog, and a row that yields no StepRecord is
        // ignored.
        if (gridCtrl == recordGrid) {
            StepRecord projectEntry = (StepRecord)recordGrid.GetRecordFromRow(row);
            if (projectEntry != null) {
                using (RecordEditDialog projectEntryView = new RecordEditDialog()) {
                    projectEntryView.a(projectEntry);
                    // The dialog's b call and the grid refresh run only on OK; any other result
                    // skips both, and the using block disposes the dialog either way.
                    if (DialogHelper.ShowDialog(projectEntryView, (IWin32Window)null) == DialogResult.OK) {
                        projectEntryView.b(projectEntry);
                        recordGrid.Refresh();
                    }
                }
            }
        }
    }

	[CommandId(40000)]
	protected void UpdateRowEnabledState(CommandEventArgs file) {
		// Acts only when the command carries a tool and details are not enabled; it then marks the
		// command handled and sets the tool's Enabled from the grid's w.
		if (file.GetTool() != null && !file.IsDetailsEnabled()) {
			file.SetHandled(true);
			file.GetTool().Enabled = recordGrid.w();
		}
	}

	/// <summary>
	/// The SuspendLayout and BeginInit calls at the top are matched by ResumeLayout and EndInit at
	/// the bottom, so the settings apply as one batch. The date editors and labels sit on the page
	/// at y 8 with heights 21 and 23, ending by y 31, just above contentPanel at y 32.
	/// </summary>
	private void InitializeComponent() {
		contentPanel = new Panel();
		gridPanel = new Panel();
		recordGrid = new NoteItemView();
		notePanel = new Panel();
		strategyText = new ActionTrackingBase();
		this.strategyLabel = new Label();
		deadlineLabel = new Label();
		deadlineEditor = new global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
		this.targetStartLabel = new Label();
		targetStartEditor = new global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
		this.actualStartLabel = new Label();
		actualStartEditor = new global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
		contentPanel.SuspendLayout();
		gridPanel.SuspendLayout();
		recordGrid.BeginInit();
		notePanel.SuspendLayout();
		strategyText.BeginInit();
		deadlineEditor.BeginInit();
		targetStartEditor.BeginInit();
		actualStartEditor.BeginInit();
		base.SuspendLayout();
		contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		contentPanel.Controls.Add(gridPanel);
		contentPanel.Controls.Add(notePanel);
		contentPanel.Location = new Point(0, 32);
		contentPanel.Name = StringDecoder.DecodeString("7\t*(34=?(\n;4?6");
		contentPanel.Size = new Size(568, 232);
		StatusBarHelper.SetStatusBarText(contentPanel, StringDecoder.DecodeString(""));
		contentPanel.TabIndex = 0;
		gridPanel.Controls.Add(recordGrid);
		gridPanel.Location = new Point(0, 80);
		gridPanel.Name = StringDecoder.DecodeString("7\t.?*)\n;4?6");
		gridPanel.Size = new Size(568, 72);
		StatusBarHelper.SetStatusBarText(gridPanel, StringDecoder.DecodeString(""));
		gridPanel.TabIndex = 1;
		recordGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		recordGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		recordGrid.a(StringDecoder.DecodeString(""));
		recordGrid.Location = new Point(8, 8);
		recordGrid.Name = StringDecoder.DecodeString("7\t.?*)\u001D(3>");
		recordGrid.b(StringDecoder.DecodeString("\t.?*)"));
		recordGrid.c(true);
		recordGrid.ShowRowNumbers = true;
		recordGrid.Size = new Size(552, 56);
		StatusBarHelper.SetStatusBarText(recordGrid, StringDecoder.DecodeString(""));
		recordGrid.TabIndex = 0;
		recordGrid.Text = StringDecoder.DecodeString("\t.?*)");
		notePanel.Controls.Add(strategyText);
		notePanel.Controls.Add(this.strategyLabel);
		notePanel.Location = new Point(0, 8);
		notePanel.Name = StringDecoder.DecodeString("7\t.(;.?=#\n;4?6");
		notePanel.Size = new Size(568, 56);
		StatusBarHelper.SetStatusBarText(notePanel, StringDecoder.DecodeString(""));
		notePanel.TabIndex = 0;
		strategyText.AcceptsReturn = true;
		strategyText.AlwaysInEditMode = true;
		strategyText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		strategyText.Location = new Point(8, 24);
		strategyText.Multiline = true;
		strategyText.Name = StringDecoder.DecodeString("7\t.(;.?=#\u001F>3.5(");
		strategyText.Scrollbars = ScrollBars.Vertical;
		strategyText.a(ScrollBars.Vertical);
		strategyText.Size = new Size(552, 32);
		StatusBarHelper.SetStatusBarText(strategyText, StringDecoder.DecodeString(""));
		strategyText.TabIndex = 1;
		this.strategyLabel.Location = new Point(8, 8);
		this.strategyLabel.Name = StringDecoder.DecodeString("");
		this.strategyLabel.Size = new Size(56, 23);
		StatusBarHelper.SetStatusBarText(this.strategyLabel, StringDecoder.DecodeString(""));
		this.strategyLabel.TabIndex = 0;
		this.strategyLabel.Text = StringDecoder.DecodeString("|\t.(;.?=#`");
		deadlineLabel.Location = new Point(8, 8);
		deadlineLabel.Name = StringDecoder.DecodeString("");
		deadlineLabel.Size = new Size(56, 23);
		StatusBarHelper.SetStatusBarText(deadlineLabel, StringDecoder.DecodeString(""));
		deadlineLabel.TabIndex = 3;
		deadlineLabel.Text = StringDecoder.DecodeString("|\u001E?;>634?`");
		deadlineLabel.TextAlign = ContentAlignment.MiddleLeft;
		deadlineEditor.Location = new Point(64, 8);
		deadlineEditor.Name = StringDecoder.DecodeString("7\u001E?;>634?\u001F>3.5(");
		deadlineEditor.NullText = StringDecoder.DecodeString("\u001454?");
		deadlineEditor.Size = new Size(96, 21);
		deadlineEditor.TabIndex = 4;
		StatusBarHelper.SetStatusBarText(deadlineEditor, StringDecoder.DecodeString(""));
		this.targetStartLabel.Location = new Point(168, 8);
		this.targetStartLabel.Name = StringDecoder.DecodeString("");
		this.targetStartLabel.Size = new Size(96, 23);
		StatusBarHelper.SetStatusBarText(this.targetStartLabel, StringDecoder.DecodeString(""));
		this.targetStartLabel.TabIndex = 5;
		this.targetStartLabel.Text = StringDecoder.DecodeString("");
		this.targetStartLabel.TextAlign = ContentAlignment.MiddleLeft;
		targetStartEditor.Location = new Point(264, 8);
		targetStartEditor.Name = StringDecoder.DecodeString("7\u000E;(=?.\t.;(.\u001E;.?\u001F>3.5(");
		targetStartEditor.NullText = StringDecoder.DecodeString("\u001454?");
		targetStartEditor.Size = new Size(96, 21);
		targetStartEditor.TabIndex = 6;
		StatusBarHelper.SetStatusBarText(targetStartEditor, StringDecoder.DecodeString(""));
		this.actualStartLabel.Location = new Point(368, 8);
		this.actualStartLabel.Name = StringDecoder.DecodeString("");
		this.actualStartLabel.Size = new Size(96, 23);
		StatusBarHelper.SetStatusBarText(this.actualStartLabel, StringDecoder.DecodeString(""));
		this.actualStartLabel.TabIndex = 7;
		this.actualStartLabel.Text = StringDecoder.DecodeString("|\u001B9./;6z\t.;(.z\u001E;.?`");
		this.actualStartLabel.TextAlign = ContentAlignment.MiddleLeft;
		actualStartEditor.Location = new Point(464, 8);
		actualStartEditor.Name = StringDecoder.DecodeString("7\u001B9./;6\t.;(.\u001E;.?\u001F>3.5(");
		actualStartEditor.NullText = StringDecoder.DecodeString("\u001454?");
		actualStartEditor.Size = new Size(96, 21);
		actualStartEditor.TabIndex = 8;
		StatusBarHelper.SetStatusBarText(actualStartEditor, StringDecoder.DecodeString(""));
		base.Controls.Add(deadlineEditor);
		base.Controls.Add(deadlineLabel);
		base.Controls.Add(actualStartEditor);
		base.Controls.Add(this.actualStartLabel);
		base.Controls.Add(targetStartEditor);
		base.Controls.Add(this.targetStartLabel);
		base.Controls.Add(contentPanel);
		base.Name = StringDecoder.DecodeString("\u001D\u0013\t.?*)\n;=?");
		base.Size = new Size(568, 272);
		StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
		contentPanel.ResumeLayout(false);
		gridPanel.ResumeLayout(false);
		recordGrid.EndInit();
		notePanel.ResumeLayout(false);
		strategyText.EndInit();
		deadlineEditor.EndInit();
		targetStartEditor.EndInit();
		actualStartEditor.EndInit();
		base.ResumeLayout(false);
	}

    // The steps view always holds the column of the step's project (the ProjectName field).
    private void LoadProjectsField(object recordView) {
        // Any other object type, or a view that already has the column, is left unchanged, so
        // repeated calls add no duplicate column.
        DropTarget view = recordView as DropTarget;
        if (view != null && view.GetColumnInfo("ProjectName") == null) {
            view.AddColumn(new ColumnInfo("ProjectName"));
        }
    }

    /// <summary>
    /// A changed view may lack the column, so it is added again before the grid refreshes its view.
    /// </summary>
    private void OnRecordViewChanged(object sender, LabelRecord e) {
        LoadProjectsField(recordGrid.RecordView);
        recordGrid.RefreshRecordView();
    }

	private Panel contentPanel;

	private Panel gridPanel;

	private NoteItemView recordGrid;

	private Panel notePanel;

	private ActionTrackingBase strategyText;

	private global::System.Windows.Forms.Label strategyLabel;

	private Label deadlineLabel;

	private global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor deadlineEditor;

	/// <summary>
	/// Editor values at the last load or sync, null meaning no date; compared with Equals to tell
	/// edits made on this page.
	/// </summary>
	private object loadedDeadline;
	private object loadedTargetStart;

	private global::System.Windows.Forms.Label targetStartLabel;

	private global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor targetStartEditor;

	private global::System.Windows.Forms.Label actualStartLabel;

	private global::Infragistics.Win.UltraWinEditors.UltraDateTimeEditor actualStartEditor;

    private IContainer components;
    private SpringerLayout layout;
    private ProjectRecordCollection recordCollection;
    /// <summary>
    /// Static, shared by all instances and set in the static constructor.
    /// </summary>
    private static AttributeCommandHandler descriptor;
}
