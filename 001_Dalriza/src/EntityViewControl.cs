/*
 * Two WinForms views built on Infragistics controls. RecordGridView shows ResultAreaWish records
 * in a grid, reloads its WishCollection whenever the view container finishes loading data, and
 * lets the user add a wish next to the current selection. ToolbarHostView owns a toolbars manager
 * and creates the RecordGridView as its filling child view through CreateChildView. Each
 * constructor must run InitializeComponent first, because the later steps use controls and tools
 * created there.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Collections;

public class RecordGridView : ChildView
{
    private static AttributeCommandHandler s_viewRegistration;

    private IContainer components = null;
    private Panel m_pnlTop;
    private MasterDropDownButton m_btnResultAreas;
    private UltraPopupControlContainer m_popupResultAreas;
    private UltraTree m_treeResultAreas;
    private Label m_lblResultArea;
    private NoteItemView m_grdData;

    static RecordGridView()
    {
        // Runs once per type. It passes a null invoke handler and chains to ChildView's base
        // registration.
        s_viewRegistration = new AttributeCommandHandler(typeof(RecordGridView), (MethodInvokeHandler)null, ChildView.BaseRegistration);
    }

    public override long GetCommandContextId()
    {
        return 6;
    }
    public RecordGridView(ViewContext context) : base(context)
    {
        InitializeComponent();
        // Set after InitializeComponent so it overrides the designer's fixed location and size.
        // Because the top panel is added last, it docks first, and the grid fills the space below
        // it.
        m_grdData.Dock = DockStyle.Fill;
    }
    public override void NewItem()
    {
        // Get the currently selected wish
        ArrayList objSBUArr = m_grdData.GetSelectedItems();
        // Stays null when nothing is selected, so the new wish keeps its default ResultAreaId and
        // ParentWishId.
        ResultAreaWish objSelected = null;
        if (objSBUArr.Count > 0)
        {
            // Only the first selected item is used, and it is assumed to be a ResultAreaWish.
            objSelected = (ResultAreaWish)objSBUArr[0];
        }

        ResultAreaWish objNewEntity = new ResultAreaWish(GetViewContext().GetDatabase());
        NewRecordAction objNewInfo = new NewRecordAction(StringDecoder.DecodeString("\u0014?-z\r3)2"), objNewEntity);

        if (objSelected != null)
        {
            // Copying both ids gives the new wish the same result area and parent as the
            // selection, making it a sibling.
            objNewEntity.ResultAreaId = objSelected.ResultAreaId;
            objNewEntity.ParentWishId = objSelected.ParentWishId;
        }

        // The command is recorded and the view refreshed before the form opens in add mode, where
        // true marks an add.
        base.AddExecutedCommand(objNewInfo);
        RefreshNow();
        OpenRecordForm(objNewEntity, true);
    }
    /// <summary>The grid lists the wishes of the data.</summary>
    public override void OnViewContainerDataLoaded(bool afterFirstShow)
    {
        base.OnViewContainerDataLoaded(afterFirstShow);
        // Each load replaces the grid's collection with a fresh one read from the context's
        // database.
        m_grdData.SetRecordCollection(new WishCollection(GetViewContext().GetDatabase(), null));
    }

    protected override RecordInformationForm CreateInformationForm(object key, RecordBase dataRecord, bool isAdd)
    {
        // The key must be a Guid, otherwise the cast throws InvalidCastException.
        return new RecordMainForm(GetViewContext(), (Guid)key, isAdd);
    }
    protected override void GetRecordCellAppearancePriorityInfo(bool isActive, RecordBase dataRecord, long idPoint, ref int appearancePriority, ref bool bCheckInUseState, ref bool bCheckInReviewState, ref bool bCheckInAuditState, ref bool bCheckItemState)
    {
        ResultAreaWish objEntity = dataRecord as ResultAreaWish;

        if (objEntity != null)
        {
            // Only ResultAreaWish records change the priority. Other records and the four state
            // flags keep the values passed in.
            appearancePriority = objEntity.GetDisplayAppearancePriority(isActive, false);
        }
    }
    protected override void UpdateVisualStyles()
    {
        base.UpdateVisualStyles();
        // Header styling is applied after the base styles so the top panel ends up in header look.
        GetViewContext().StyleSet.ApplyToHeader(m_pnlTop);
    }
    protected override int InformationFormId
    {
        get { return 50; }
    }
    private void InitializeComponent()
    {
        this.components = new Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        this.m_pnlTop = new Panel();
        this.m_btnResultAreas = new MasterDropDownButton();
        this.m_popupResultAreas = new UltraPopupControlContainer(this.components);
        this.m_treeResultAreas = new UltraTree();
        this.m_lblResultArea = new Label();
        this.m_grdData = new NoteItemView();
        this.m_pnlTop.SuspendLayout();
        ((ISupportInitialize)(this.m_treeResultAreas)).BeginInit();
        ((ISupportInitialize)(this.m_grdData)).BeginInit();
        this.SuspendLayout();

        this.m_pnlTop.BackColor = SystemColors.ControlDark;
        this.m_pnlTop.Controls.Add(this.m_btnResultAreas);
        this.m_pnlTop.Controls.Add(this.m_lblResultArea);
        this.m_pnlTop.Dock = DockStyle.Top;
        this.m_pnlTop.Location = new Point(0, 0);
        this.m_pnlTop.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
        this.m_pnlTop.Size = new Size(560, 24);
        this.m_pnlTop.TabIndex = 1;

        appearance1.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
        appearance1.ForeColor = Color.White;
        appearance1.TextVAlignAsString = StringDecoder.DecodeString("\u00173>>6?");
        this.m_btnResultAreas.Appearance = appearance1;
        this.m_btnResultAreas.AutoSize = true;
        this.m_btnResultAreas.ButtonStyle = UIElementButtonStyle.Popup;
        this.m_btnResultAreas.Font = new Font(StringDecoder.DecodeString("\u000E;257;"), 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.m_btnResultAreas.Location = new Point(92, 0);
        this.m_btnResultAreas.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;)\u0018/..54");
        this.m_btnResultAreas.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
        this.m_btnResultAreas.PopupItemProvider = this.m_popupResultAreas;
        this.m_btnResultAreas.Size = new Size(125, 25);
        this.m_btnResultAreas.Style = SplitButtonDisplayStyle.DropDownButtonOnly;
        this.m_btnResultAreas.TabIndex = 1;
        this.m_btnResultAreas.Text = StringDecoder.DecodeString("\u001B66z\u0008?)/6.z\u001B(?;)");
        this.m_btnResultAreas.UseMnemonic = false;
        this.m_btnResultAreas.UseOsThemes = DefaultableBoolean.False;
        this.m_btnResultAreas.WrapText = false;

        this.m_popupResultAreas.PopupControl = this.m_treeResultAreas;

        this.m_treeResultAreas.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        this.m_treeResultAreas.Location = new Point(8, 32);
        this.m_treeResultAreas.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
        this.m_treeResultAreas.Size = new Size(216, 184);
        this.m_treeResultAreas.TabIndex = 2;
        this.m_treeResultAreas.Visible = false;

        this.m_lblResultArea.Font = new Font(StringDecoder.DecodeString("\u000E;257;"), 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.m_lblResultArea.ForeColor = SystemColors.ControlLightLight;
        this.m_lblResultArea.Location = new Point(8, 0);
        this.m_lblResultArea.Name = StringDecoder.DecodeString("");
        this.m_lblResultArea.Size = new Size(84, 22);
        this.m_lblResultArea.TabIndex = 0;
        this.m_lblResultArea.Text = StringDecoder.DecodeString("|\u0008?)/6.z\u001B(?;`");
        this.m_lblResultArea.TextAlign = ContentAlignment.MiddleLeft;

        this.m_grdData.AlphaBlendMode = AlphaBlendMode.Optimized;
        this.m_grdData.SetAllowRowSelection(true);
        this.m_grdData.SetLayoutKey(null);
        this.m_grdData.Location = new Point(232, 56);
        this.m_grdData.Name = StringDecoder.DecodeString("7\r3)2\u001D(3>");
        this.m_grdData.SetLayoutFile(null);
        this.m_grdData.SetShowGroupByBox(true);
        this.m_grdData.SetShowSummaries(false);
        this.m_grdData.SetShowFilterRow(true);
        this.m_grdData.Size = new Size(320, 120);
        this.m_grdData.SyncWithCurrencyManager = false;
        this.m_grdData.TabIndex = 0;

        this.Controls.Add(this.m_treeResultAreas);
        this.Controls.Add(this.m_grdData);
        this.Controls.Add(this.m_pnlTop);
        this.Name = StringDecoder.DecodeString("\r3)2\u00163).\u000C3?-");
        this.SetListCaption(StringDecoder.DecodeString("\r3)2?)"));
        this.SetItemCaption(StringDecoder.DecodeString("\r3)2"));
        this.Size = new Size(560, 240);
        this.m_pnlTop.ResumeLayout(false);
        ((ISupportInitialize)(this.m_treeResultAreas)).EndInit();
        ((ISupportInitialize)(this.m_grdData)).EndInit();
        this.ResumeLayout(false);
    }
}

public class ToolbarHostView : ToolbarViewBase
{
    private IContainer components;
    private UltraToolbarsManager toolbarsManager1;
    private UltraToolbarsDockArea _ToolbarHostView_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _ToolbarHostView_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _ToolbarHostView_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _ToolbarHostView_Toolbars_Dock_Area_Bottom;
    private RecordGridView m_viewEntity;

    public ToolbarHostView(ViewContext iPoint, bool bNonEventRegistry)
          : base(iPoint, bNonEventRegistry)
    {
        InitializeComponent();
        // The manager exists only after InitializeComponent, and the tool lookup below depends on
        // it being registered and populated.
        RegisterToolbarsManager(toolbarsManager1);

        ToolBase objMenuWish = toolbarsManager1.Tools[StringDecoder.DecodeString("\r3)2\u001B9.354)\u001954,?(.\u000E5\u001E(?;7")];
        // Every occurrence of a fixed token in the caption and customizer caption is replaced with
        // the context's singular term.
        objMenuWish.SharedProps.Caption = objMenuWish.SharedProps.Caption.Replace(StringDecoder.DecodeString("\u001E(?;7"), iPoint.GetSingularTerm());
        objMenuWish.SharedProps.CustomizerCaption = objMenuWish.SharedProps.CustomizerCaption.Replace(StringDecoder.DecodeString("\u001E(?;7"), iPoint.GetSingularTerm());
    }
    protected override ChildView CreateChildView(ViewContext iPoint)
    {
        this.m_viewEntity = new RecordGridView(iPoint);
        m_viewEntity.Parent = this;
        m_viewEntity.Dock = DockStyle.Fill;

        return m_viewEntity;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                // Disposing the container also disposes the toolbars manager, which was created
                // with it.
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    override public object ModelViewContainerId
    {
        get { return 5; }
    }
    /// <summary>
    /// Builds one main menu bar holding a popup menu of two buttons. The manager-level tools with
    /// the same keys carry the shared properties, such as category and merge order 5.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        UltraToolbar ultraToolbar1 = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        PopupMenuTool popupMenuTool1 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        PopupMenuTool popupMenuTool2 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        ButtonTool buttonTool1 = new ButtonTool(StringDecoder.DecodeString("\r3)2\u001B9.354)\u001954,?(.\u000E5\u001E(?;7"));
        ButtonTool buttonTool2 = new ButtonTool(StringDecoder.DecodeString("\r3)2\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        ButtonTool buttonTool3 = new ButtonTool(StringDecoder.DecodeString("\r3)2\u001B9.354)\u001954,?(.\u000E5\u001E(?;7"));
        ButtonTool buttonTool4 = new ButtonTool(StringDecoder.DecodeString("\r3)2\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        this.toolbarsManager1 = new UltraToolbarsManager(this.components);
        this._ToolbarHostView_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
        this._ToolbarHostView_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
        this._ToolbarHostView_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
        ((ISupportInitialize)(this.toolbarsManager1)).BeginInit();
        this.SuspendLayout();

        this.toolbarsManager1.DockWithinContainer = this;
        this.toolbarsManager1.ShowFullMenusDelay = 500;
        ultraToolbar1.DockedColumn = 0;
        ultraToolbar1.DockedRow = 0;
        ultraToolbar1.IsMainMenuBar = true;
        ultraToolbar1.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        ultraToolbar1.Tools.AddRange(new ToolBase[] {
            popupMenuTool1});
        this.toolbarsManager1.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1});
        popupMenuTool2.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        popupMenuTool2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popupMenuTool2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        popupMenuTool2.SharedProps.ShowInCustomizer = false;
        popupMenuTool2.Tools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2});
        buttonTool3.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool3.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool3.SharedProps.MergeOrder = 5;
        buttonTool4.SharedProps.Caption = StringDecoder.DecodeString("");
        buttonTool4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        buttonTool4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        buttonTool4.SharedProps.MergeOrder = 5;
        this.toolbarsManager1.Tools.AddRange(new ToolBase[] {
            popupMenuTool2,
            buttonTool3,
            buttonTool4});

        this._ToolbarHostView_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
        this._ToolbarHostView_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
        this._ToolbarHostView_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
        this._ToolbarHostView_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
        this._ToolbarHostView_Toolbars_Dock_Area_Left.Location = new Point(0, 22);
        this._ToolbarHostView_Toolbars_Dock_Area_Left.Name = StringDecoder.DecodeString("\u0005\r3)2\u00163).\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this._ToolbarHostView_Toolbars_Dock_Area_Left.Size = new Size(0, 241);
        this._ToolbarHostView_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager1;

        this._ToolbarHostView_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
        this._ToolbarHostView_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
        this._ToolbarHostView_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
        this._ToolbarHostView_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
        this._ToolbarHostView_Toolbars_Dock_Area_Right.Location = new Point(328, 22);
        this._ToolbarHostView_Toolbars_Dock_Area_Right.Name = StringDecoder.DecodeString("\u0005\r3)2\u00163).\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this._ToolbarHostView_Toolbars_Dock_Area_Right.Size = new Size(0, 241);
        this._ToolbarHostView_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager1;

        this._ToolbarHostView_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
        this._ToolbarHostView_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
        this._ToolbarHostView_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
        this._ToolbarHostView_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
        this._ToolbarHostView_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
        this._ToolbarHostView_Toolbars_Dock_Area_Top.Name = StringDecoder.DecodeString("\u0005\r3)2\u00163).\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this._ToolbarHostView_Toolbars_Dock_Area_Top.Size = new Size(328, 22);
        this._ToolbarHostView_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager1;

        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.Location = new Point(0, 263);
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.Name = StringDecoder.DecodeString("\u0005\r3)2\u00163).\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.Size = new Size(328, 0);
        this._ToolbarHostView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager1;

        this.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(328, 263);
        this.Controls.Add(this._ToolbarHostView_Toolbars_Dock_Area_Left);
        this.Controls.Add(this._ToolbarHostView_Toolbars_Dock_Area_Right);
        this.Controls.Add(this._ToolbarHostView_Toolbars_Dock_Area_Top);
        this.Controls.Add(this._ToolbarHostView_Toolbars_Dock_Area_Bottom);
        this.Name = StringDecoder.DecodeString("\r3)2\u00163).\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("");
        ((ISupportInitialize)(this.toolbarsManager1)).EndInit();
        this.ResumeLayout(false);
    }
}
