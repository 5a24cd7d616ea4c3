/*
 * Five tab pages of a record detail form, each showing one or two grids of child rows that belong
 * to the current record. When a page is the focused form, LoadData copies the matching table from
 * the document's database into a cloned database, registers the copy, and builds a list view over
 * it that is filtered on the record id. It then binds that view to the grid and attaches a record
 * view fetched by a fixed numeric id. SaveData passes grid edits on with UpdateData. OnGridRowOpen
 * edits the opened row's record in a modal dialog and writes the changes back only on OK. Two of
 * the pages also bind a multiline text box to a property of the record information form, and use a
 * SpringerLayout to share space among their panels.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Common.Layout;

/// <summary>
/// Page with a single grid of ProjectIssue rows, which are edited in an IssueDialog.
/// </summary>
public class RecordGridPage2 : RecordDetailForm4.ParentFormTab
{

	#region Constructors and Destructors

    public RecordGridPage2()
    {
        // InitializeComponent never assigns components, so it stays null and the null check in
        // Dispose skips it.
        components = null;
        InitializeComponent();
    }

    #endregion Constructors and Destructors

	#region Protected Methods

    protected override void InitializeControls(  )
    {
        base.InitializeControls();
        // Registers the page's only grid with the base page, so row-open events for it reach
        // OnGridRowOpen.
        RegisterRecordGrid(m_otaskMilestoneGrid);
    }

    /// <summary>
    /// The base load always runs. The grid is loaded only when oIsFocusedForm is true, so an
    /// unfocused load leaves the grid with whatever view it already had.
    /// </summary>
    protected override void LoadData( bool oIsFocusedForm )
    {
        base.LoadData(oIsFocusedForm);
        if (oIsFocusedForm)
        {
            // Copies only the rows that match the detail criteria from the document's database
            // into the clone, so grid edits touch the clone and not the document's table.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectIssuesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectIssuesTable), GetDetailRecordCriteria());
            // Registers the cloned table with the base page so it knows this page's data lives
            // there.
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectIssuesTable));
            // A new view is built on each focused load. It uses the same criteria as the copy and
            // is then narrowed to the current record id.
            m_oTaskMilestoneView = new IssueList(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oTaskMilestoneView.FilterOnProjectId(GetRecordId());
            this.m_otaskMilestoneGrid.LoadDataView(m_oTaskMilestoneView);
            // The record view is fetched from the document by a fixed id, and each page in this
            // file uses a different id.
            DropTarget oPopupMenu = GetDocument().GetRecordView(3080L);
            m_otaskMilestoneGrid.SetRecordView(oPopupMenu);
        }
    }

    /// <summary>
    /// The base save runs first, then UpdateData passes the grid's pending edits on.
    /// </summary>
    protected override void SaveData(  )
    {
        base.SaveData();
        m_otaskMilestoneGrid.UpdateData();
    }

	/// <summary>
	/// Adds no checks of its own, so the page is valid exactly when the base says it is.
	/// </summary>
	protected override bool ValidateData()
	{
        if (!base.ValidateData())
            return false;
		return true;
	}

    /// <summary>
    /// Rows from any other grid are ignored. The cast throws InvalidCastException if the row's
    /// record is not a ProjectIssue, and a null record opens no dialog.
    /// </summary>
    protected override void OnGridRowOpen(NoteItemView oGrid, UltraGridRow oRow)
    {
        if (oGrid == this.m_otaskMilestoneGrid)
        {
            ProjectIssue oRecord = (ProjectIssue)this.m_otaskMilestoneGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                // The using block disposes the dialog after it closes, whether it ended in OK or
                // not.
                using (IssueDialog dlg = new IssueDialog())
                {
                    dlg.PopulateFields(oRecord);
                    // Fields are read back into the record only on OK, followed by a grid refresh.
                    // On any other result the record is left unchanged.
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.ReadFields(oRecord);
                        this.m_otaskMilestoneGrid.Refresh();
                    }
                }
            }
        }
    }
	
	/// <summary>
	/// Disposes components only when disposing is true; the base Dispose always runs.
	/// </summary>
	protected override void Dispose(bool oIsDisposing)
	{
        if (oIsDisposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(oIsDisposing);
	}

    /// <summary>
    /// BeginInit and SuspendLayout here pair with EndInit and ResumeLayout at the end. The grid
    /// sits at (8,8) with size 552x256 inside a 568x272 page, leaving an 8 px margin on every side
    /// (8+552+8=568, 8+256+8=272), and it is anchored on all four sides so it keeps those margins
    /// when the page resizes.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_otaskMilestoneGrid = new NoteItemView();
        this.m_otaskMilestoneGrid.BeginInit();
        this.SuspendLayout();
        // 
        // m_otaskMilestoneGrid
        // 
        this.m_otaskMilestoneGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_otaskMilestoneGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_otaskMilestoneGrid.StringTable = "";
        this.m_otaskMilestoneGrid.Location = new System.Drawing.Point(8, 8);
        this.m_otaskMilestoneGrid.Name = StringDecoder.DecodeString("7\u0013))/?)\u001D(3>");
        this.m_otaskMilestoneGrid.ObjectName = StringDecoder.DecodeString("\u0013))/?)");
        this.m_otaskMilestoneGrid.RowSizing = true;
        this.m_otaskMilestoneGrid.AllowDragging = true;
        this.m_otaskMilestoneGrid.Size = new System.Drawing.Size(552, 256);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_otaskMilestoneGrid, "Form_InfoTaskMilestone");
        this.m_otaskMilestoneGrid.TabIndex = 0;
        this.m_otaskMilestoneGrid.Text = StringDecoder.DecodeString("\u0013))/?)");
        this.Controls.Add(this.m_otaskMilestoneGrid);
        this.Name = StringDecoder.DecodeString("\n\u0013\u0013))/?)\n;=?");
        this.Size = new System.Drawing.Size(568, 272);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) this, "Form_InfoTaskMilestone");
        this.m_otaskMilestoneGrid.EndInit();
        this.ResumeLayout(false);
    }

	#endregion Protected Methods 

    #region Private Fields

    private NoteItemView       m_otaskMilestoneGrid;
    /// <summary>
    /// Replaced on each focused LoadData; it stays null until the first one.
    /// </summary>
    private IssueList m_oTaskMilestoneView;
    private IContainer       components;

    #endregion Private Fields 
}
/// <summary>
/// Page with the record's Purpose text and a grid of Objective rows, which are edited in a
/// RequirementDialog.
/// </summary>
public class PurposeGridPage : RecordDetailForm4.ParentFormTab
{

	#region Constructors and Destructors

    public PurposeGridPage()
    {
        components = null;
        InitializeComponent();
        // Must run after InitializeComponent, because that is where both panels are created. The
        // layout is given components, which is null at this point, and the panels are added with
        // the values 1 and 2.
        m_oLeftPanel = new SpringerLayout(components);
        m_oLeftPanel.SetContainer(this);
        m_oLeftPanel.SetOrientation(SpringerOrientation.Horizontal);
        m_oLeftPanel.AddControl(m_leftPanel,1);
        m_oLeftPanel.AddControl(m_rightPanel,2);

    }

    #endregion Constructors and Destructors

	#region Protected Methods

    protected override void InitializeControls(  )
    {
        base.InitializeControls();
        RegisterRecordGrid(m_otaskMilestoneGrid);
    }

    protected override void LoadData( bool oIsFocusedForm )
    {
        base.LoadData(oIsFocusedForm);
        this.GetRecordInformationForm();
        // The Purpose text is reloaded on every LoadData, focused or not, while the grid is loaded
        // only when the page is focused.
        this.m_otextPurpose.Text = GetRecordInformationForm().Purpose;
        if (oIsFocusedForm)
        {
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectObjectivesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectObjectivesTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectObjectivesTable));
            m_oTaskMilestoneView = new ObjectiveList(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oTaskMilestoneView.FilterOnProjectId(this.GetRecordId());
            m_otaskMilestoneGrid.LoadDataView(m_oTaskMilestoneView);
            // Same copy, register, filter and bind sequence as the other pages, on the objectives
            // table with its own record view id.
            m_otaskMilestoneGrid.SetRecordView(GetDocument().GetRecordView(3010L));
        }
    }

    protected override void SaveData(  )
    {
        base.SaveData();
        // The text box is written back into Purpose before the grid's edits are updated.
        Project3 oProject = this.GetRecordInformationForm();
        oProject.Purpose = m_otextPurpose.Text;
        m_otaskMilestoneGrid.UpdateData();
    }

	protected override bool ValidateData()
	{
        if (!base.ValidateData())
            return false;
		return true;
	}

    protected override void OnGridRowOpen(NoteItemView oGrid, UltraGridRow oRow)
    {
        if (oGrid == this.m_otaskMilestoneGrid)
        {
            // The cast throws if the record is not an Objective; a null record is skipped.
            Objective oRecord = (Objective)this.m_otaskMilestoneGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                using (RequirementDialog dlg = new RequirementDialog())
                {
                    dlg.PopulateFields(oRecord);
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.ReadFields(oRecord);
                        this.m_otaskMilestoneGrid.Refresh();
                    }
                }
            }
        }
    }

	protected override void Dispose(bool oIsDisposing)
	{
        if (oIsDisposing)
        {
            if (components != null)
                ((IDisposable) components).Dispose();
        }
        base.Dispose(oIsDisposing);
	}

    /// <summary>
    /// The label and text box go into the left panel at (0,0), sized 456x128. The grid goes into
    /// the right panel at (0,144), where 440x120 at (8,8) in a 456x136 panel leaves 8 px on each
    /// side.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_olabel1 = new System.Windows.Forms.Label();
        this.m_otextPurpose = new ActionTrackingBase();
        this.m_leftPanel = new System.Windows.Forms.Panel();
        this.m_rightPanel = new System.Windows.Forms.Panel();
        this.m_otaskMilestoneGrid = new NoteItemView();
        this.m_otextPurpose.BeginInit();
        this.m_leftPanel.SuspendLayout();
        this.m_rightPanel.SuspendLayout();
        this.m_otaskMilestoneGrid.BeginInit();
        this.SuspendLayout();
        //
        // label1
        //
        this.m_olabel1.Location = new System.Drawing.Point(8, 8);
        this.m_olabel1.Name = "m_label1";
        this.m_olabel1.Size = new System.Drawing.Size(56, 23);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_olabel1, "Form_InfoLabel");
        this.m_olabel1.TabIndex = 0;
        this.m_olabel1.Text = StringDecoder.DecodeString("|\n/(*5)?`");
        this.m_olabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // textPurpose
        //
        this.m_otextPurpose.AcceptsReturn = true;
        this.m_otextPurpose.AlwaysInEditMode = true;
        this.m_otextPurpose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_otextPurpose.Location = new System.Drawing.Point(8, 40);
        this.m_otextPurpose.Multiline = true;
        this.m_otextPurpose.Name = StringDecoder.DecodeString("7\n/(*5)?\u001F>3.5(");
        this.m_otextPurpose.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_otextPurpose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_otextPurpose.Size = new System.Drawing.Size(440, 80);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_otextPurpose, "Form_InfoPurpose");
        this.m_otextPurpose.TabIndex = 1;
        //
        // leftPanel
        //
        this.m_leftPanel.Controls.Add(m_olabel1);
        this.m_leftPanel.Controls.Add(m_otextPurpose);
        this.m_leftPanel.Location = new System.Drawing.Point(0, 0);
        this.m_leftPanel.Name = StringDecoder.DecodeString("7\n/(*5)?\n;4?6");
        this.m_leftPanel.Size = new System.Drawing.Size(456, 128);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_leftPanel, "");
        this.m_leftPanel.TabIndex = 2;
        // 
        // rightPanel
        // 
        this.m_rightPanel.Controls.Add(m_otaskMilestoneGrid);
        this.m_rightPanel.Location = new System.Drawing.Point(0, 144);
        this.m_rightPanel.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\n;4?6");
        this.m_rightPanel.Size = new System.Drawing.Size(456, 136);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_rightPanel, "");
        this.m_rightPanel.TabIndex = 3;
        // 
        // taskMilestoneGrid
        // 
        this.m_otaskMilestoneGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_otaskMilestoneGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_otaskMilestoneGrid.StringTable = "";
        this.m_otaskMilestoneGrid.Location = new System.Drawing.Point(8, 8);
        this.m_otaskMilestoneGrid.Name = StringDecoder.DecodeString("7\u001580?9.3,?)\u001D(3>");
        this.m_otaskMilestoneGrid.ObjectName = StringDecoder.DecodeString("\u001580?9.3,?)");
        this.m_otaskMilestoneGrid.RowSizing = true;
        this.m_otaskMilestoneGrid.AllowDragging = true;
        this.m_otaskMilestoneGrid.Size = new System.Drawing.Size(440, 120);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_otaskMilestoneGrid, "");
        this.m_otaskMilestoneGrid.TabIndex = 0;
        this.m_otaskMilestoneGrid.Text = StringDecoder.DecodeString("\u001580?9.3,?)");
        this.Controls.Add(this.m_leftPanel);
        this.Controls.Add(this.m_rightPanel);
        this.Name = StringDecoder.DecodeString("\n\u0013\u001580?9.3,?)\n;=?");
        this.Size = new System.Drawing.Size(456, 384);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) this, "Form_InfoTaskMilestone");
        this.m_otextPurpose.EndInit();
        this.m_leftPanel.ResumeLayout(false);
        this.m_rightPanel.ResumeLayout(false);
        this.m_otaskMilestoneGrid.EndInit();
        this.ResumeLayout(false);

    }

	#endregion Protected Methods 

    #region Private Fields

    private System.Windows.Forms.Label       m_olabel1;
    private ActionTrackingBase          m_otextPurpose;
    private System.Windows.Forms.Panel       m_leftPanel;
    private System.Windows.Forms.Panel       m_rightPanel;
    private NoteItemView       m_otaskMilestoneGrid;
    private IContainer       components;
    /// <summary>
    /// Holds the SpringerLayout that arranges both panels; it is not itself a panel.
    /// </summary>
    private SpringerLayout       m_oLeftPanel;
    /// <summary>
    /// Replaced on each focused LoadData.
    /// </summary>
    private ObjectiveList       m_oTaskMilestoneView;

    #endregion Private Fields 
}
/// <summary>
/// Page with a single grid of Risk rows, which are edited in a RiskEditForm.
/// </summary>
public class ItemGridPage : RecordDetailForm4.ParentFormTab
{

	#region Constructors and Destructors

    public ItemGridPage()
    {
        components = null;
        InitializeComponent();
    }

    #endregion Constructors and Destructors

	#region Protected Methods

    protected override void InitializeControls(  )
    {
        base.InitializeControls();
        RegisterRecordGrid(m_oitemGrid);
    }

    protected override void LoadData( bool oIsFocusedForm )
    {
        base.LoadData(oIsFocusedForm);
        if (oIsFocusedForm)
        {
            // Copies the risks table rows that match the detail criteria into the clone before the
            // view is built over it.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectRisksTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectRisksTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectRisksTable));
            m_oItemView = new RiskList(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oItemView.FilterOnProjectId(GetRecordId());
            this.m_oitemGrid.LoadDataView(m_oItemView);
            DropTarget oPopupMenu = GetDocument().GetRecordView(3020L);
            m_oitemGrid.SetRecordView(oPopupMenu);
        }
    }

    protected override void SaveData(  )
    {
        base.SaveData();
        m_oitemGrid.UpdateData();
    }

	protected override bool ValidateData()
	{
        if (!base.ValidateData())
            return false;
		return true;
	}

    protected override void OnGridRowOpen(NoteItemView oGrid, UltraGridRow oRow)
    {
        if (oGrid == this.m_oitemGrid)
        {
            // The cast throws if the record is not a Risk. This dialog uses LoadRisk and SaveRisk
            // in place of PopulateFields and ReadFields.
            Risk oRecord = (Risk)this.m_oitemGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                using (RiskEditForm dlg = new RiskEditForm())
                {
                    dlg.LoadRisk(oRecord);
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.SaveRisk(oRecord);
                        this.m_oitemGrid.Refresh();
                    }
                }
            }
        }
    }

	protected override void Dispose(bool oIsDisposing)
	{
        if (oIsDisposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(oIsDisposing);
	}

    /// <summary>
    /// Same geometry as the issues page: a 552x256 grid at (8,8) in a 568x272 page, anchored on all
    /// sides.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_oitemGrid = new NoteItemView();
        this.m_oitemGrid.BeginInit();
        this.SuspendLayout();
        // 
        // m_oitemGrid
        // 
        this.m_oitemGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_oitemGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_oitemGrid.StringTable = "";
        this.m_oitemGrid.Location = new System.Drawing.Point(8, 8);
        this.m_oitemGrid.Name = StringDecoder.DecodeString("7\u00083)1)\u001D(3>");
        this.m_oitemGrid.ObjectName = StringDecoder.DecodeString("\u00083)1)");
        this.m_oitemGrid.RowSizing = true;
        this.m_oitemGrid.AllowDragging = true;
        this.m_oitemGrid.Size = new System.Drawing.Size(552, 256);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_oitemGrid, "");
        this.m_oitemGrid.TabIndex = 0;
        this.m_oitemGrid.Text = StringDecoder.DecodeString("\u00083)1)");
        this.Controls.Add(this.m_oitemGrid);
        this.Name = StringDecoder.DecodeString("\n\u0013\u00083)1)\n;=?");
        this.Size = new System.Drawing.Size(568, 272);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) this, "");
        this.m_oitemGrid.EndInit();
        this.ResumeLayout(false);
    }

	#endregion Protected Methods 

    #region Private Fields

    private NoteItemView       m_oitemGrid;
    /// <summary>
    /// Replaced on each focused LoadData.
    /// </summary>
    private RiskList m_oItemView;
    private IContainer       components;

    #endregion Private Fields 
}
/// <summary>
/// Page with a single grid of ProjectStakeholder rows, which are edited in a HeaderEditDialog.
/// </summary>
public class HeaderGridPage : RecordDetailForm4.ParentFormTab
{

	#region Constructors and Destructors

    public HeaderGridPage()
    {
        components = null;
        InitializeComponent();
    }

    #endregion Constructors and Destructors

	#region Protected Methods

    protected override void InitializeControls(  )
    {
        base.InitializeControls();
        RegisterRecordGrid(m_oheaderGrid);
    }

    protected override void LoadData( bool oIsFocusedForm )
    {
        base.LoadData(oIsFocusedForm);
        if (oIsFocusedForm)
        {
            // Copies the stakeholders table rows that match the detail criteria into the clone
            // before the view is built over it.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectStakeholdersTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectStakeholdersTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectStakeholdersTable));
            m_oHeaderView = new StakeholderCollectionView(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oHeaderView.FilterOnProjectId(GetRecordId());
            this.m_oheaderGrid.LoadDataView(m_oHeaderView);
            DropTarget oPopupMenu = GetDocument().GetRecordView(3000L);
            m_oheaderGrid.SetRecordView(oPopupMenu);
        }
    }

    protected override void SaveData(  )
    {
        base.SaveData();
        m_oheaderGrid.UpdateData();
    }

	protected override bool ValidateData()
	{
        if (!base.ValidateData())
            return false;
		return true;
	}

    protected override void OnGridRowOpen(NoteItemView oGrid, UltraGridRow oRow)
    {
        if (oGrid == this.m_oheaderGrid)
        {
            // The cast throws if the record is not a ProjectStakeholder; a null record is skipped.
            ProjectStakeholder oRecord = (ProjectStakeholder)this.m_oheaderGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                using (HeaderEditDialog dlg = new HeaderEditDialog())
                {
                    dlg.PopulateFields(oRecord);
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.ReadFields(oRecord);
                        this.m_oheaderGrid.Refresh();
                    }
                }
            }
        }
    }

	protected override void Dispose(bool oIsDisposing)
	{
        if (oIsDisposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(oIsDisposing);
	}

    /// <summary>
    /// Same geometry as the issues page: a 552x256 grid at (8,8) in a 568x272 page, anchored on all
    /// sides.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_oheaderGrid = new NoteItemView();
        this.m_oheaderGrid.BeginInit();
        this.SuspendLayout();
        // 
        // m_oheaderGrid
        // 
        this.m_oheaderGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_oheaderGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_oheaderGrid.StringTable = "";
        this.m_oheaderGrid.Location = new System.Drawing.Point(8, 8);
        this.m_oheaderGrid.Name = StringDecoder.DecodeString("7\t.;1?256>?()\u001D(3>");
        this.m_oheaderGrid.ObjectName = StringDecoder.DecodeString("\t.;1?256>?()");
        this.m_oheaderGrid.RowSizing = true;
        this.m_oheaderGrid.AllowDragging = true;
        this.m_oheaderGrid.Size = new System.Drawing.Size(552, 256);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) m_oheaderGrid, "");
        this.m_oheaderGrid.TabIndex = 0;
        this.m_oheaderGrid.Text = StringDecoder.DecodeString("\t.;1?256>?()");
        this.Controls.Add(this.m_oheaderGrid);
        this.Name = StringDecoder.DecodeString("\n\u0013\t.;1?256>?()\n;=?");
        this.Size = new System.Drawing.Size(568, 272);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component) this, "");
        this.m_oheaderGrid.EndInit();
        this.ResumeLayout(false);
    }

	#endregion Protected Methods 

    #region Private Fields

    private NoteItemView       m_oheaderGrid;
    private StakeholderCollectionView m_oHeaderView;
    private IContainer       components;

    #endregion Private Fields 
}
/// <summary>
/// Page with the record's Strategy text and two grids, one of ProjectStrategy rows and one of
/// Priority2 rows, each with its own table, view and dialog.
/// </summary>
public class StrategyPage2 : RecordDetailForm4.ParentFormTab
{

    #region Constructors and Destructors

    public StrategyPage2()
    {
        components = null;
        InitializeComponent();
        // Must run after InitializeComponent, because that is where the three panels are created.
        // They are added in the order top, status, right, with values 1, 1 and 2.
        m_oLeftPanel = new SpringerLayout(components);
        m_oLeftPanel.SetContainer(this);
        m_oLeftPanel.SetOrientation(SpringerOrientation.Horizontal);
        m_oLeftPanel.AddControl(m_topPanel, 1);
        m_oLeftPanel.AddControl(m_panelStatus, 1);
        m_oLeftPanel.AddControl(m_rightPanel, 2);
    }

    #endregion Constructors and Destructors

    #region Protected Methods

    protected override void InitializeControls()
    {
        base.InitializeControls();
        // Both grids are registered, so OnGridRowOpen can be called for either one and tells them
        // apart by reference.
        RegisterRecordGrid(m_otaskGrid);
        RegisterRecordGrid(m_osubprojectGrid);
    }

    protected override void LoadData(bool oIsFocusedForm)
    {
        base.LoadData(oIsFocusedForm);
        this.GetRecordInformationForm();
        // The Strategy text is reloaded on every LoadData, while both grids are loaded only when
        // the page is focused.
        this.m_otextStrategy.Text = GetRecordInformationForm().Strategy;
        if (oIsFocusedForm)
        {
            // The strategies table is copied into the clone, registered and bound first. The
            // priorities table follows with the same steps and a different record view id.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectStrategiesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectStrategiesTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectStrategiesTable));
            m_oSubprojectView = new StrategyCollectionView(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oSubprojectView.FilterOnProjectId(GetRecordId());
            m_osubprojectGrid.LoadDataView(m_oSubprojectView);
            m_osubprojectGrid.SetRecordView(GetDocument().GetRecordView(3040L));

            // The priorities table is copied from the document independently of the strategies
            // table, using the same detail criteria.
            GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectPrioritiesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ProjectPrioritiesTable), GetDetailRecordCriteria());
            RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ProjectPrioritiesTable));
            m_oTaskView = new PriorityCollection(GetClonedDatabase(), GetDetailRecordCriteria());
            m_oTaskView.FilterOnProjectId(GetRecordId());
            this.m_otaskGrid.LoadDataView(m_oTaskView);
            m_otaskGrid.SetRecordView(GetDocument().GetRecordView(3050L));
        }
    }

    protected override void SaveData()
    {
        base.SaveData();
        Project3 oProject = this.GetRecordInformationForm();
        // The text goes back into Strategy first, then the strategy grid and the priority grid are
        // updated in that order.
        oProject.Strategy = m_otextStrategy.Text;
        m_osubprojectGrid.UpdateData();
        m_otaskGrid.UpdateData();
    }

	protected override bool ValidateData()
	{
        if (!base.ValidateData())
            return false;
		return true;
	}

    protected override void OnGridRowOpen(NoteItemView oGrid, UltraGridRow oRow)
    {
        if (oGrid == this.m_otaskGrid)
        {
            // Rows from the priority grid must hold Priority2 records, which are edited in a
            // NoteEditDialog through LoadNote and SaveNote.
            Priority2 oRecord = (Priority2)this.m_otaskGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                using (NoteEditDialog dlg = new NoteEditDialog())
                {
                    dlg.LoadNote(oRecord);
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.SaveNote(oRecord);
                        this.m_otaskGrid.Refresh();
                    }
                }
            }
        }
        else if (oGrid == this.m_osubprojectGrid)
        {
            // Rows from the strategy grid must hold ProjectStrategy records, and the cast throws
            // otherwise. A null record, or a grid that is neither of the two, opens nothing.
            ProjectStrategy oRecord = (ProjectStrategy)this.m_osubprojectGrid.GetRecord(oRow);
            if (oRecord != null)
            {
                using (StrategyEditDialog2 dlg = new StrategyEditDialog2())
                {
                    dlg.PopulateFields(oRecord);
                    if (SyncItemRecord.ShowModal(dlg, null) == DialogResult.OK)
                    {
                        dlg.ReadFields(oRecord);
                        this.m_osubprojectGrid.Refresh();
                    }
                }
            }
        }
    }

    protected override void Dispose(bool oIsDisposing)
    {
        if (oIsDisposing)
        {
            if (components != null)
                ((IDisposable)components).Dispose();
        }
        base.Dispose(oIsDisposing);
    }

    /// <summary>
    /// The top panel at (0,8) holds the priority grid, whose height of 72 plus two 8 px margins
    /// gives the panel's 88. The status panel at (0,104) holds the label and the text box. The
    /// right panel at (0,240) holds the strategy grid, 440x120 in a 456x136 panel. Unlike the other
    /// pages, both grids here set ObjectName and Text with literal strings.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_olabel1 = new System.Windows.Forms.Label();
        this.m_otextStrategy = new ActionTrackingBase();
        this.m_panelStatus = new System.Windows.Forms.Panel();
        this.m_rightPanel = new System.Windows.Forms.Panel();
        this.m_osubprojectGrid = new NoteItemView();
        this.m_topPanel = new System.Windows.Forms.Panel();
        this.m_otaskGrid = new NoteItemView();
        this.m_otextStrategy.BeginInit();
        this.m_panelStatus.SuspendLayout();
        this.m_rightPanel.SuspendLayout();
        this.m_osubprojectGrid.BeginInit();
        this.m_topPanel.SuspendLayout();
        this.m_otaskGrid.BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.m_olabel1.Location = new System.Drawing.Point(8, 0);
        this.m_olabel1.Name = "m_label1";
        this.m_olabel1.Size = new System.Drawing.Size(56, 23);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_olabel1, "Form_InfoLabel");
        this.m_olabel1.TabIndex = 0;
        this.m_olabel1.Text = StringDecoder.DecodeString("|\t.(;.?=#`");
        this.m_olabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textStrategy
        // 
        this.m_otextStrategy.AcceptsReturn = true;
        this.m_otextStrategy.AlwaysInEditMode = true;
        this.m_otextStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_otextStrategy.Location = new System.Drawing.Point(8, 24);
        this.m_otextStrategy.Multiline = true;
        this.m_otextStrategy.Name = StringDecoder.DecodeString("7\t.(;.?=#\u001F>3.5(");
        this.m_otextStrategy.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_otextStrategy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.m_otextStrategy.Size = new System.Drawing.Size(440, 96);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_otextStrategy, "Form_InfoStrategy");
        this.m_otextStrategy.TabIndex = 1;
        // 
        // m_panelStatus
        // 
        this.m_panelStatus.Controls.Add(this.m_olabel1);
        this.m_panelStatus.Controls.Add(this.m_otextStrategy);
        this.m_panelStatus.Location = new System.Drawing.Point(0, 104);
        this.m_panelStatus.Name = StringDecoder.DecodeString("7\t.(;.?=#\n;4?6");
        this.m_panelStatus.Size = new System.Drawing.Size(456, 128);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_panelStatus, "");
        this.m_panelStatus.TabIndex = 2;
        // 
        // m_rightPanel
        // 
        this.m_rightPanel.Controls.Add(this.m_osubprojectGrid);
        this.m_rightPanel.Location = new System.Drawing.Point(0, 240);
        this.m_rightPanel.Name = StringDecoder.DecodeString("7\t.(;.?=3?)\n;4?6");
        this.m_rightPanel.Size = new System.Drawing.Size(456, 136);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_rightPanel, "");
        this.m_rightPanel.TabIndex = 3;
        // 
        // m_subprojectGrid
        // 
        this.m_osubprojectGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_osubprojectGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_osubprojectGrid.StringTable = "";
        this.m_osubprojectGrid.Location = new System.Drawing.Point(8, 8);
        this.m_osubprojectGrid.Name = StringDecoder.DecodeString("7\t.(;.?=3?)\u001D(3>");
        this.m_osubprojectGrid.ObjectName = "Subproject";
        this.m_osubprojectGrid.RowSizing = true;
        this.m_osubprojectGrid.AllowDragging = true;
        this.m_osubprojectGrid.Size = new System.Drawing.Size(440, 120);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_osubprojectGrid, "Form_InfoSubproject");
        this.m_osubprojectGrid.TabIndex = 0;
        this.m_osubprojectGrid.Text = "m_subprojectGrid";
        // 
        // m_topPanel
        // 
        this.m_topPanel.Controls.Add(this.m_otaskGrid);
        this.m_topPanel.Location = new System.Drawing.Point(0, 8);
        this.m_topPanel.Name = StringDecoder.DecodeString("7\n(35(3.3?)\n;4?6");
        this.m_topPanel.Size = new System.Drawing.Size(456, 88);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_topPanel, "");
        this.m_topPanel.TabIndex = 4;
        // 
        // m_otaskGrid
        // 
        this.m_otaskGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
        this.m_otaskGrid.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
        this.m_otaskGrid.StringTable = "";
        this.m_otaskGrid.Location = new System.Drawing.Point(8, 8);
        this.m_otaskGrid.Name = StringDecoder.DecodeString("7\n(35(3.3?)\u001D(3>");
        this.m_otaskGrid.ObjectName = "Task";
        this.m_otaskGrid.RowSizing = true;
        this.m_otaskGrid.AllowDragging = true;
        this.m_otaskGrid.Size = new System.Drawing.Size(440, 72);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this.m_otaskGrid, "Form_InfoTask");
        this.m_otaskGrid.TabIndex = 0;
        this.m_otaskGrid.Text = "m_taskGrid";

        // 
        // Page
        // 
        this.Controls.Add(this.m_topPanel);
        this.Controls.Add(this.m_panelStatus);
        this.Controls.Add(this.m_rightPanel);
        this.Name = StringDecoder.DecodeString("\n\u0013\t.(;.?=#\n;=?");
        this.Size = new System.Drawing.Size(456, 384);
        StatusBarHelper.SetStatusBarText((System.ComponentModel.Component)this, "Form_InfoTaskMilestone");
        this.m_otextStrategy.EndInit();
        this.m_panelStatus.ResumeLayout(false);
        this.m_rightPanel.ResumeLayout(false);
        this.m_osubprojectGrid.EndInit();
        this.m_topPanel.ResumeLayout(false);
        this.m_otaskGrid.EndInit();
        this.ResumeLayout(false);
    }

    #endregion Protected Methods 

    #region Private Fields

    private IContainer components;
    private NoteItemView m_osubprojectGrid;
    private NoteItemView m_otaskGrid;
    /// <summary>
    /// View bound to the strategy grid, replaced on each focused LoadData.
    /// </summary>
    private StrategyCollectionView m_oSubprojectView;
    /// <summary>
    /// View bound to the priority grid, replaced on each focused LoadData.
    /// </summary>
    private PriorityCollection m_oTaskView;
    private System.Windows.Forms.Label m_olabel1;
    private ActionTrackingBase m_otextStrategy;
    private System.Windows.Forms.Panel m_panelStatus;
    private System.Windows.Forms.Panel m_rightPanel;
    private System.Windows.Forms.Panel m_topPanel;
    /// <summary>
    /// Holds the SpringerLayout that arranges the three panels; it is not itself a panel.
    /// </summary>
    private SpringerLayout       m_oLeftPanel;

    #endregion Private Fields 
}
