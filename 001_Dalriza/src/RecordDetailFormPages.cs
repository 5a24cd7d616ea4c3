/*
 * Two record-detail pages that move values between a record from GetRecord() and their editors.
 * MissionStatementForm shows the record's mission statement in a text editor and a grid of guiding
 * principles. When LoadData is called with true, it copies the matching principle rows into a
 * cloned database, filters them by the record's result area and binds them to the grid. SaveData
 * writes the text back and pushes grid edits. NotesForm does the same for the record's Notes text
 * alone.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Common.Layout;

public class MissionStatementForm : RecordDetailForm.ParentFormAccessor
{
    #region windows generated stuff
    private System.ComponentModel.IContainer components;
    private SpringLayout springLayout;
    /// <summary>
    /// Rebuilt on each LoadData(true) from the cloned database, replacing the previous collection.
    /// </summary>
    private GuidingPrincipleCollection policy;
    private System.Windows.Forms.Label Label_Notes;
    private System.Windows.Forms.Label Label_MissionStatement;
    private System.Windows.Forms.Panel Panel_MissionStatement;
    private System.Windows.Forms.Panel Panel_MissionText;
    private System.Windows.Forms.Panel Panel_Notes;
    private NoteItemView ResponseTable;
    protected RecordTextEditor ContainerForMissionStatement;
    #endregion windows generated stuff
    public MissionStatementForm() : base()
    {
        components = null;
        InitializeComponent();

        // Runs after InitializeComponent because the panels it arranges must already exist.
        springLayout = new SpringLayout(components);
        springLayout.SetControl(this);
        springLayout.ControlSpringerOrientation = SpringerOrientation.Horizontal;
        springLayout.AddControl(Panel_MissionStatement, 1.5);
        springLayout.AddControl(Panel_Notes, 2d);
    }

    protected override void InitializeControls()
    {
        base.InitializeControls();
        // Registering the grid lets the base class treat it as one of this page's record grids.
        RegisterRecordGrid(ResponseTable);
    }

    protected override void LoadData(bool on)
    {
        base.LoadData(on);

        GetRecord();
        ContainerForMissionStatement.Value = GetRecord().MissionStatement;

        // Only a true flag reloads and rebinds the principles grid; a false call refreshes just
        // the mission text.
        if(on)
        {
            // Copies only rows matching the detail criteria, so the grid works on the clone rather
            // than on the document's own table.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.GuidingPrinciplesTable), GetDetailRecordCriteria());

            // The table is registered after the copy, so the base sees the filled rows.
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.GuidingPrinciplesTable));

            policy = new GuidingPrincipleCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            // Narrows the collection to principles of the current record's result area.
            policy.FilterOnResultAreaId(GetRecord().ResultAreaId);

            ResponseTable.BindLayout(policy);
            ResponseTable.BindLayout(GetDocument().GetRecordView(210L));
        }
    }

    protected override void SaveData()
    {
        // The base save runs first, then the text goes back to the record and the grid commits its
        // pending edits.
        base.SaveData();
        ResultArea r = GetRecord();

        r.MissionStatement = ContainerForMissionStatement.Value;
        ResponseTable.UpdateData();
    }

    /// <summary>
    /// Adds no checks of its own; the result is exactly the base validation.
    /// </summary>
    protected override bool ValidateData()
    {
        if(!base.ValidateData())
            return false;
        return true;
    }
    #region Dispose
    protected override void Dispose (bool on)
    {
        // The container is disposed only on explicit disposal, and only if it was ever created.
        if (on && components != null)
        {
            components.Dispose();
        }
        base.Dispose(on);
    }
    #endregion

    #region Initialize Panel Components
    /// <summary>
    /// The editor sits inside Panel_MissionText within Panel_MissionStatement, and the grid and its
    /// label sit in Panel_Notes. Layout is suspended while these are built and resumed at the end.
    /// </summary>
    private void InitializeComponent() 
    {
        this.Label_MissionStatement = new System.Windows.Forms.Label();
        this.ContainerForMissionStatement = new RecordTextEditor();
        this.Panel_MissionStatement = new System.Windows.Forms.Panel();
        this.Panel_Notes = new System.Windows.Forms.Panel();
        this.ResponseTable = new NoteItemView();
        this.Label_Notes = new System.Windows.Forms.Label();
        this.Panel_MissionText = new System.Windows.Forms.Panel();
        this.Panel_MissionStatement.SuspendLayout();
        this.Panel_Notes.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ResponseTable)).BeginInit();
        this.Panel_MissionText.SuspendLayout();
        this.SuspendLayout();
        // 
        // Label_MissionStatement
        // 
        this.Label_MissionStatement.Location = new System.Drawing.Point(8, 8);
        this.Label_MissionStatement.Name = "Label_MissionStatement";
        this.Label_MissionStatement.Size = new System.Drawing.Size(48, 23);
        StatusBarHelper.SetStatusBarText(this.Label_MissionStatement, "");
        this.Label_MissionStatement.TabIndex = 0;
        this.Label_MissionStatement.Text = StringDecoder.DecodeString("|\u00173))354`");
        this.Label_MissionStatement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // ContainerForMissionStatement
        // 
        this.ContainerForMissionStatement.AcceptsTab = false;
        this.ContainerForMissionStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ContainerForMissionStatement.AutoWordSelection = true;
        this.ContainerForMissionStatement.AutoWordWrap = true;
        this.ContainerForMissionStatement.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
        this.ContainerForMissionStatement.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ContainerForMissionStatement.Location = new System.Drawing.Point(2, 2);
        this.ContainerForMissionStatement.Name = StringDecoder.DecodeString("7\u00173))354\u001F>3.5(");
        this.ContainerForMissionStatement.Size = new System.Drawing.Size(437, 85);
        StatusBarHelper.SetStatusBarText(this.ContainerForMissionStatement, "");
        this.ContainerForMissionStatement.TabIndex = 1;
        // 
        // Panel_MissionStatement
        // 
        this.Panel_MissionStatement.Controls.Add(this.Panel_MissionText);
        this.Panel_MissionStatement.Controls.Add(this.Label_MissionStatement);
        this.Panel_MissionStatement.Location = new System.Drawing.Point(0, 0);
        this.Panel_MissionStatement.Name = StringDecoder.DecodeString("7\u00173))354\n;4?6");
        this.Panel_MissionStatement.Size = new System.Drawing.Size(456, 128);
        StatusBarHelper.SetStatusBarText(this.Panel_MissionStatement, "");
        this.Panel_MissionStatement.TabIndex = 0;
        // 
        // Panel_Notes
        // 
        this.Panel_Notes.Controls.Add(this.ResponseTable);
        this.Panel_Notes.Controls.Add(this.Label_Notes);
        this.Panel_Notes.Location = new System.Drawing.Point(0, 144);
        this.Panel_Notes.Name = StringDecoder.DecodeString("7\u001D/3>34=\n(3493*6?)\n;4?6");
        this.Panel_Notes.Size = new System.Drawing.Size(456, 136);
        StatusBarHelper.SetStatusBarText(this.Panel_Notes, "");
        this.Panel_Notes.TabIndex = 1;
        // 
        // ResponseTable
        // 
        this.ResponseTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ResponseTable.AutoFitColumns = true;
        this.ResponseTable.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.ResponseTable.GridCaption = "";
        this.ResponseTable.Location = new System.Drawing.Point(8, 24);
        this.ResponseTable.Name = StringDecoder.DecodeString("7\u001D/3>34=\n(3493*6?)\u001D(3>");
        this.ResponseTable.NoDataText = "";
        this.ResponseTable.PreserveSelectionsWithMenu = true;
        this.ResponseTable.PrintPreviewMenuEnabled = true;
        this.ResponseTable.Size = new System.Drawing.Size(440, 104);
        StatusBarHelper.SetStatusBarText(this.ResponseTable, "");
        this.ResponseTable.SyncWithCurrencyManager = false;
        this.ResponseTable.TabIndex = 1;
        this.ResponseTable.Text = "";
        // 
        // Label_Notes
        // 
        this.Label_Notes.Location = new System.Drawing.Point(8, 8);
        this.Label_Notes.Name = "Label_Notes";
        StatusBarHelper.SetStatusBarText(this.Label_Notes, "");
        this.Label_Notes.TabIndex = 0;
        this.Label_Notes.Text = "Notes:";
        // 
        // Panel_MissionText
        // 
        this.Panel_MissionText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.Panel_MissionText.BackColor = System.Drawing.SystemColors.Window;
        this.Panel_MissionText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Panel_MissionText.Controls.Add(this.ContainerForMissionStatement);
        this.Panel_MissionText.Location = new System.Drawing.Point(8, 32);
        this.Panel_MissionText.Name = StringDecoder.DecodeString("7\u00145.?\u001F>3.5(\n;4?6");
        this.Panel_MissionText.Size = new System.Drawing.Size(440, 88);
        StatusBarHelper.SetStatusBarText(this.Panel_MissionText, "");
        this.Panel_MissionText.TabIndex = 1;
        // 
        // MissionStatementForm
        // 
        this.Controls.Add(this.Panel_MissionStatement);
        this.Controls.Add(this.Panel_Notes);
        this.Name = StringDecoder.DecodeString("\u0008\u001B\u0013\u00173))354\n;=?");
        this.Size = new System.Drawing.Size(456, 384);
        StatusBarHelper.SetStatusBarText(this, "");
        this.Panel_MissionStatement.ResumeLayout(false);
        this.Panel_Notes.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ResponseTable)).EndInit();
        this.Panel_MissionText.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

}

/// <summary>
/// A single-editor page bound to the record's Notes field.
/// </summary>
public class NotesForm : RecordDetailForm.ParentFormAccessor
{
    #region windows generated stuff
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel Panel_Notes;

    protected RecordTextEditor ContainerForNotes;
    #endregion windows generated stuff
    public NotesForm() : base()
    {
        components = null;
        InitializeComponent();
    }

    #region Methods
    protected override void LoadData(bool on)
    {
        base.LoadData(on);
        // The notes are reloaded on every call, whatever the flag.
        ContainerForNotes.Value = GetRecord().Notes;
    }

    protected override void SaveData()
    {
        base.SaveData();
        // Runs after the base save, overwriting Notes with the editor's current text.
        GetRecord().Notes = ContainerForNotes.Value;
    }
    #endregion Methods

    #region Dispose
    protected override void Dispose(bool on)
    {
        if (on && components != null)
        {
            components.Dispose();
        }
        base.Dispose(on);
    }
    #endregion

    #region Initialize Panel Components
    private void InitializeComponent()
    {
        this.ContainerForNotes = new RecordTextEditor();
        this.Panel_Notes = new System.Windows.Forms.Panel();
        this.Panel_Notes.SuspendLayout();
        this.SuspendLayout();
        // 
        // ContainerForNotes
        // 
        this.ContainerForNotes.AcceptsTab = false;
        this.ContainerForNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ContainerForNotes.AutoWordSelection = true;
        this.ContainerForNotes.AutoWordWrap = true;
        this.ContainerForNotes.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
        this.ContainerForNotes.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u001B(3;6"), 10F);
        this.ContainerForNotes.Location = new System.Drawing.Point(2, 2);
        this.ContainerForNotes.Name = StringDecoder.DecodeString("7\u00145.?)\u001F>3.5(");
        this.ContainerForNotes.Size = new System.Drawing.Size(374, 260);
        StatusBarHelper.SetStatusBarText(this.ContainerForNotes, "");
        this.ContainerForNotes.TabIndex = 0;
        // 
        // Panel_Notes
        // 
        this.Panel_Notes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.Panel_Notes.BackColor = System.Drawing.SystemColors.Window;
        this.Panel_Notes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.Panel_Notes.Controls.Add(this.ContainerForNotes);
        this.Panel_Notes.Location = new System.Drawing.Point(4, 4);
        this.Panel_Notes.Name = StringDecoder.DecodeString("7\u00145.?)\n;4?6");
        this.Panel_Notes.Size = new System.Drawing.Size(376, 262);
        StatusBarHelper.SetStatusBarText(this.Panel_Notes, "");
        this.Panel_Notes.TabIndex = 1;
        // 
        // NotesForm
        // 
        this.Controls.Add(this.Panel_Notes);
        this.Name = "CallNotesPanel";
        this.Size = new System.Drawing.Size(384, 272);
        StatusBarHelper.SetStatusBarText(this, "");
        this.Panel_Notes.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
