/*
 * ProjectViewContainer is a toolbar-docked view whose single child is a ProjectGridView that fills
 * the remaining space. The container builds an Infragistics toolbars manager with four dock areas,
 * registers it with its base class and disposes the component container that owns it.
 * ProjectGridView shows Project3 records in a NoteItemView grid under a header panel. The header
 * holds a caption, a view selector and a button that pops up a tree. When its data loads, the grid
 * view keeps the stored start view within range and binds a GoalCollection, and its overrides
 * handle new items, cell styling, delete checks, icons and the detail form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalriza.Achieve.MainForm;

public class ProjectViewContainer : ToolbarViewBase
{

    /// <summary>
    /// InitializeComponent must run first, because it creates the toolbarsManager that is then
    /// handed to the base class for registration.
    /// </summary>
    public ProjectViewContainer(ViewContext application, bool isFloater) : base(application, isFloater)
    {
        this.InitializeComponent();
        this.RegisterToolbarsManager(this.toolbarsManager);
    }

    /// <summary>
    /// The child view is kept in childView and docked to fill the area left by the toolbar dock
    /// areas.
    /// </summary>
    protected override ChildView CreateChildView(ViewContext application)
    {
        this.childView = new ProjectGridView(application);
        this.childView.Parent = this;
        this.childView.Dock = DockStyle.Fill;
        return (this.childView);
    }

    /// <summary>
    /// The toolbars manager was created inside toolbarsContainer, so disposing that container also
    /// releases the manager along with the component.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.toolbarsContainer != null)
            {
                this.toolbarsContainer.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    public override object ModelViewContainerId
    {
        get
        {
            return (7);
        }
    }

    /// <summary>
    /// The BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at the end,
    /// so the dock areas are added while layout is suspended.
    /// </summary>
    private void InitializeComponent()
    {
        this.toolbarsContainer = new System.ComponentModel.Container();
        this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.toolbarsContainer);
        this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
        this.SuspendLayout();
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DockWithinContainer = this;
        // 
        // topDockArea
        // 
        this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.topDockArea.Location = new System.Drawing.Point(0, 0);
        this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.topDockArea.Size = new System.Drawing.Size(0, 263);
        this.topDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // rightDockArea
        // 
        this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.rightDockArea.Location = new System.Drawing.Point(328, 0);
        this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockArea.Size = new System.Drawing.Size(0, 263);
        this.rightDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // leftDockArea
        // 
        this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.leftDockArea.Location = new System.Drawing.Point(0, 0);
        this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.leftDockArea.Size = new System.Drawing.Size(328, 0);
        this.leftDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // bottomDockArea
        // 
        this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        this.bottomDockArea.Location = new System.Drawing.Point(0, 263);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockArea.Size = new System.Drawing.Size(328, 0);
        this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // ProjectViewContainer
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(328, 263);
        this.Controls.Add(this.topDockArea);
        this.Controls.Add(this.rightDockArea);
        this.Controls.Add(this.leftDockArea);
        this.Controls.Add(this.bottomDockArea);
        this.Name = StringDecoder.DecodeString("\u001D5;6)\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("\u001D5;6)");
        ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
        this.ResumeLayout(false);

    }

    #region UI

    ProjectGridView childView;
    System.ComponentModel.Container toolbarsContainer;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
    Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
    #endregion

}

public partial class ProjectGridView : ChildView
{
    private static AttributeCommandHandler classRegistration;

    /// <summary>
    /// Registers this class's command handling once per type, chained to ChildView.BaseRegistration
    /// and with no invoke handler.
    /// </summary>
    static ProjectGridView()
    {
        classRegistration = new AttributeCommandHandler(typeof(ProjectGridView), (MethodInvokeHandler)null, ChildView.BaseRegistration);
    }

    public ProjectGridView(ViewContext view) : base(view)
    {
        this.InitializeComponent();
        // Docking is set after InitializeComponent, so the grid fills whatever the top-docked
        // header panel leaves.
        this.notificationGrid.Dock = DockStyle.Fill;
    }

    public override long GetCommandContextId()
    {
        return (8);
    }

    /// <summary>
    /// If rows are selected, the first one supplies ResultAreaId and ParentProjectId to the new
    /// project. The new project is recorded as an executed command, and the grid is refreshed
    /// before the form opens so the new row is already listed.
    /// </summary>
    public override void NewItem()
    {
        ArrayList projects = this.RecordGrid.GetSelectedItems();
        Project3 parentProject = null;
        if (projects.Count > 0)
        {
            parentProject = (Project3)projects[0];
        }

        //
        //  Set up the new project so we have a primary ID, are associated so that we
        //  receive DB change events, have any defaults already initilized...
        Project3 project = new Project3(this.ClientApplication.Database);
        project.InAddTodoList = false;
        project.SetGoalType(false);
        NewRecordAction newTextLocalization = new NewRecordAction(StringDecoder.DecodeString("\u0014?-z\u001D5;6"), project);
        if (parentProject != null)
        {
            project.ResultAreaId = parentProject.ResultAreaId;
            project.ParentProjectId = parentProject.ParentProjectId;
        }
        base.AddExecutedCommand(newTextLocalization);

        this.RefreshNow();

        //
        //  Bring a new project form up...
        this.OpenRecordForm(project, true);
    }

    #region Record Properties

    public override void ModelUpdateEventHandler(object sender, ModelUpdateArgs updateEvent)
    {
        base.ModelUpdateEventHandler(sender, updateEvent);
    }

    #endregion

    /// <summary>
    /// Only on first open, a stored start view id outside 440..460 is reset to 450, so 500 becomes
    /// 450 while 445 is kept. The record collection is rebound to a new GoalCollection on every
    /// call, after the base handler runs.
    /// </summary>
    public override void OnViewContainerDataLoaded(bool fWasAlreadyOpen)
    {
        if (!fWasAlreadyOpen)
        {
            //
            //  We need to set the default runtime properties for the project
            //  outline view for both the main and momentary instances.
            DirtyTracker viewContainer = base.GetViewSettings();
            if (
                (viewContainer != null) &&
                (viewContainer.HasProperty(MODEL_VIEW_CONTAINER_START_PROPERTY_ID))
                )
            {
                long startId = System.Convert.ToInt64(viewContainer.GetProperty(MODEL_VIEW_CONTAINER_START_PROPERTY_ID));

                if ((startId < 440) || (startId > 460))
                {
                    viewContainer.SetProperty(MODEL_VIEW_CONTAINER_START_PROPERTY_ID, 450L, true);
                }
            }
        }

        base.OnViewContainerDataLoaded(fWasAlreadyOpen);
        this.RecordGrid.SetRecordCollection(new GoalCollection(this.ClientApplication.Database));
    }

    /// <summary>
    /// Without a MainForm2 parent, no custom icons are set and the grid keeps its defaults.
    /// </summary>
    protected override void InitializeGridIconImages(NoteItemView recordGrid)
    {
        MainForm2 requestor = this.GetParentView() as MainForm2;
        if (requestor == null)
        {
            return;
        }
        recordGrid.SetCustomIcon(Project3.attachmentIconId, requestor.GetGridCellImage(GridCellNotificationImages.Attachment));
        recordGrid.SetCustomIcon(Project3.recurrenceIconId, requestor.GetGridCellImage(GridCellNotificationImages.Recurrence));
        recordGrid.SetCustomIcon(Project3.notesIconId, requestor.GetGridCellImage(GridCellNotificationImages.Notes));
        recordGrid.SetCustomIcon(Project3.goalIconId, requestor.GetGridCellImage(GridCellNotificationImages.Goal));
        recordGrid.SetCustomIcon(Project3.dreamIconId, requestor.GetGridCellImage(GridCellNotificationImages.Dream));
        recordGrid.SetCustomIcon(Project3.deferredIconId, requestor.GetGridCellImage(GridCellNotificationImages.Email));
    }


    protected override void RefreshFilters()
    {
        // The local filter is refreshed before the base filters.
        this.m_customerReferenceRecordFilter.Refresh();
        base.RefreshFilters();
    }


    /// <summary>
    /// The ref values are left as the caller passed them for non-Project3 records or when
    /// startViewId is 460. Otherwise a priority row takes the effective priority and any other row
    /// the raw one. Completed projects are struck out, and recurring ones are shown in italics.
    /// </summary>
    protected override void GetRecordCellAppearancePriorityInfo(bool rowIsPriority, RecordBase record, long startViewId, ref int priority, ref bool strikeOutCell,
        ref bool changeCellToUnderlinedFont, ref bool useAlternateBackcolor, ref bool changeCellToUseItalicFont)
    {
        Project3 project = record as Project3;
        if ((project != null) && (startViewId != 460))
        {
            if (rowIsPriority)
            {
                priority = project.GetEffectivePriority(false, false);
            }
            else
            {
                priority = project.GetPriority();
            }
            strikeOutCell = project.IsCompleted;  //Strike-out the cell
            changeCellToUseItalicFont = project.IsRecurring;
        }
    }

    protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase startItem, bool modified)
    {
        // recordId is cast to Guid, so a boxed value of any other type throws
        // InvalidCastException.
        return (new GoalDetailForm(this.ClientApplication, (Guid)recordId, modified));
    }

    /// <summary>
    /// When isTitleColumnEnabled is set, the column is retitled with the singular term and added as
    /// an ascending group-by sort. The group-by box is then hidden and the Outlook group-by style
    /// applied. Otherwise any existing sort on that column is removed and the band falls back to
    /// the vertical style.
    /// </summary>
    protected void ApplyGroupByLayout()
    {
        string groupByColumn = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0014;7?");
        bool isGrouped = false;
        if (this.isTitleColumnEnabled)
        {
            this.RecordGrid.DisplayLayout.Bands[0].Columns[groupByColumn].Header.Caption = this.ClientApplication.GetSingularTerm();
            this.RecordGrid.DisplayLayout.Bands[0].SortedColumns.Add(groupByColumn, false, true);
            isGrouped = true;
        }
        else if (this.RecordGrid.DisplayLayout.Bands[0].SortedColumns.Exists(groupByColumn))
        {
            this.RecordGrid.DisplayLayout.Bands[0].SortedColumns.Remove(groupByColumn);
        }

        if (isGrouped)
        {
            this.RecordGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.RecordGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.RecordGrid.RefreshViewSort(true);
            return;
        }
        this.RecordGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Vertical;
    }

    protected override void UpdateVisualStyles()
    {
        base.UpdateVisualStyles();
        this.GetViewContext().StyleSet.ApplyToHeader(this.headerPanel);
    }

    /// <summary>
    /// A project counts as having children if it has any child projects or any tasks; other record
    /// types defer to the base.
    /// </summary>
    protected override bool IsDeletingRecordWithChildren(RecordBase record)
    {
        Project3 project = record as Project3;
        if (project != null)
        {
            return ((project.ChildProjects.Count > 0) || (project.TaskCount > 0));
        }
        return (base.IsDeletingRecordWithChildren(record));
    }

    protected override int InformationFormId
    {
        get
        {
            return (80);
        }
    }


    protected override bool CanViewInOutline
    {
        get
        {
            return (true);
        }
    }

    #region UI
    /// <summary>
    /// The popup button shows projectTree through popupContainer, so the tree starts hidden and
    /// appears only as that drop-down.
    /// </summary>
    private void InitializeComponent()
    {
        this.componentContainer = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.viewSelectorCombo = new ChartSelectorCombo();
        this.titleLabel = new System.Windows.Forms.Label();
        this.popupButton = new MasterDropDownButton();
        this.popupContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.componentContainer);
        this.projectTree = new Infragistics.Win.UltraWinTree.UltraTree();
        this.captionLabel = new System.Windows.Forms.Label();
        this.notificationGrid = new NoteItemView();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.viewSelectorCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectTree)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.notificationGrid)).BeginInit();
        this.SuspendLayout();
        // 
        // headerPanel
        // 
        this.headerPanel.BackColor = System.Drawing.SystemColors.ControlDark;
        this.headerPanel.Controls.Add(this.viewSelectorCombo);
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Controls.Add(this.popupButton);
        this.headerPanel.Controls.Add(this.captionLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
        this.headerPanel.Size = new System.Drawing.Size(608, 24);
        this.headerPanel.TabIndex = 1;
        // 
        // viewSelectorCombo
        // 
        this.viewSelectorCombo.SetSelectorMode(true);
        this.viewSelectorCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.viewSelectorCombo.Location = new System.Drawing.Point(240, 0);
        this.viewSelectorCombo.Name = StringDecoder.DecodeString("7\u000C3?-\u001F>3.5(");
        this.viewSelectorCombo.TabIndex = 3;
        // 
        // titleLabel
        // 
        this.titleLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
        this.titleLabel.Location = new System.Drawing.Point(192, 0);
        this.titleLabel.Name = StringDecoder.DecodeString("7\u000C3?-\u0016;8?6");
        this.titleLabel.Size = new System.Drawing.Size(40, 23);
        this.titleLabel.TabIndex = 2;
        this.titleLabel.Text = StringDecoder.DecodeString("|\u000C3?-`");
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // popupButton
        // 
        appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
        appearance1.ForeColor = System.Drawing.Color.White;
        appearance1.TextVAlignAsString = StringDecoder.DecodeString("\u00173>>6?");
        this.popupButton.Appearance = appearance1;
        this.popupButton.AutoSize = true;
        this.popupButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupBorderless;
        this.popupButton.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.popupButton.Location = new System.Drawing.Point(64, 0);
        this.popupButton.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0018/..54");
        this.popupButton.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
        this.popupButton.PopupItemProvider = this.popupContainer;
        this.popupButton.Size = new System.Drawing.Size(118, 24);
        this.popupButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
        this.popupButton.TabIndex = 1;
        this.popupButton.Text = StringDecoder.DecodeString("\u001B66z\u0008?)/6.\u001B(?;)");
        this.popupButton.UseMnemonic = false;
        this.popupButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        this.popupButton.WrapText = false;
        // 
        // popupContainer
        // 
        this.popupContainer.PopupControl = this.projectTree;
        // 
        // projectTree
        // 
        this.projectTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.projectTree.FullRowSelect = true;
        this.projectTree.HideSelection = false;
        this.projectTree.Location = new System.Drawing.Point(8, 32);
        this.projectTree.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
        appearance2.BackColor = System.Drawing.SystemColors.Highlight;
        appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
        override1.ActiveNodeAppearance = appearance2;
        appearance3.BackColor = System.Drawing.SystemColors.Highlight;
        appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
        override1.SelectedNodeAppearance = appearance3;
        override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
        override1.Sort = Infragistics.Win.UltraWinTree.SortType.None;
        this.projectTree.Override = override1;
        this.projectTree.Size = new System.Drawing.Size(264, 368);
        this.projectTree.TabIndex = 2;
        this.projectTree.Visible = false;
        // 
        // captionLabel
        // 
        this.captionLabel.AutoSize = true;
        this.captionLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.captionLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
        this.captionLabel.Location = new System.Drawing.Point(8, 0);
        this.captionLabel.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0016;8?6");
        this.captionLabel.Size = new System.Drawing.Size(76, 18);
        this.captionLabel.TabIndex = 0;
        this.captionLabel.Text = StringDecoder.DecodeString("|\u0008?)/6.\u001B(?;`");
        this.captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // notificationGrid
        // 
        this.notificationGrid.SetAutoFitColumns(true);
        this.notificationGrid.SetGroupByKey(null);
        this.notificationGrid.Location = new System.Drawing.Point(232, 56);
        this.notificationGrid.Name = StringDecoder.DecodeString("7\u001D5;6\u001D(3>");
        this.notificationGrid.SetSortKey(null);
        this.notificationGrid.SetShowNotifications(true);
        this.notificationGrid.SetHideHeaders(true);
        this.notificationGrid.Size = new System.Drawing.Size(320, 120);
        this.notificationGrid.TabIndex = 0;
        // 
        // ProjectGridView
        // 
        this.Controls.Add(this.projectTree);
        this.Controls.Add(this.notificationGrid);
        this.Controls.Add(this.headerPanel);
        this.Name = StringDecoder.DecodeString("\u001D5;6)\u000C3?-");
        this.SetListCaption(StringDecoder.DecodeString("\u001D5;6)"));
        this.SetItemCaption(StringDecoder.DecodeString("\u001D5;6"));
        this.Size = new System.Drawing.Size(608, 424);
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.viewSelectorCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.projectTree)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.notificationGrid)).EndInit();
        this.ResumeLayout(false);

    }

    private System.ComponentModel.Container componentContainer;
    private System.Windows.Forms.Panel headerPanel;
    private NoteItemView notificationGrid;
    private MasterDropDownButton popupButton;
    private Infragistics.Win.Misc.UltraPopupControlContainer popupContainer;
    private Infragistics.Win.UltraWinTree.UltraTree projectTree;
    private System.Windows.Forms.Label captionLabel;
    private System.Windows.Forms.Label titleLabel;
    private ChartSelectorCombo viewSelectorCombo;
    /// <summary>
    /// Read by ApplyGroupByLayout to choose between grouped and plain vertical layout.
    /// </summary>
    private bool isTitleColumnEnabled;
    #endregion

}
