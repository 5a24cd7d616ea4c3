/*
 * A child view that shows a grid of result areas under a filter panel and opens a detail form for
 * new or chosen records. The grid gets a ResultAreaCollection only once the container's data has
 * loaded, and it stays hidden until then. NewItem builds a result area, seeds it from the first
 * selected row, records the command, refreshes the view and opens the form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

public class WishListView : ChildView
{
    private static AttributeCommandHandler s_FormEntry = new AttributeCommandHandler(typeof(WishListView), (MethodInvokeHandler)null, ChildView.BaseRegistration);

    private System.ComponentModel.Container components = null;
    private NoteItemView _wishesGrid;
    private System.Windows.Forms.Panel PanelFilters;
    private ChartSelectorCombo ResultAreaFilterCombo;
    private System.Windows.Forms.Label label2;

    public WishListView(ViewContext context) : base(context)
    {
        InitializeComponent();

        // Must happen after the grid is initialized
        SetRefreshRate(200L, false);
    }

    /// <summary>
    /// Copies CategoryId and ParentResultAreaId from the first selected row so the new item sits
    /// beside it; with nothing selected, those fields keep their defaults. The command is recorded
    /// and the view refreshed before the form opens.
    /// </summary>
    public override void NewItem()
    {
        // find a Result Area value to use for the new item
        //
        ArrayList resultAreaWishes = _wishesGrid.GetSelectedItems();
        ResultArea resultAreaWish = null;
        if (resultAreaWishes.Count > 0)
        {
            // The cast relies on the grid holding ResultArea records, as set in
            // OnViewContainerDataLoaded.
            resultAreaWish = (ResultArea)resultAreaWishes[0];
        }

        // create the new record
        //
        ResultArea newrec = new ResultArea(GetViewContext().GetDatabase());
        NewRecordAction subview = new NewRecordAction("", newrec);

        // try to fill in the fields
        if (resultAreaWish != null)
        {
            newrec.CategoryId = resultAreaWish.CategoryId;
            newrec.ParentResultAreaId = resultAreaWish.ParentResultAreaId;
        }

        // show the form
        base.AddExecutedCommand(subview);
        RefreshNow();

        OpenRecordForm(newrec, true);
    }

    /// <summary>The grid lists the result areas of the data.</summary>
    public override void OnViewContainerDataLoaded(bool afterFirstShow)
    {
        base.OnViewContainerDataLoaded(afterFirstShow);
        // The collection is built without select criteria and replaces any earlier one each time
        // data loads.
        _wishesGrid.SetRecordCollection(new ResultAreaCollection(GetViewContext().GetDatabase(), null));
        _wishesGrid.Visible = true;
    }

    protected override RecordInformationForm CreateInformationForm(object recordId, RecordBase formregEntry, bool newRecord)
    {
        // The cast requires recordId to be a boxed Guid.
        return new RecordDetailForm(GetViewContext(), (Guid)recordId, newRecord);
    }

    #region Visual Style Management

    protected override void UpdateVisualStyles()
    {
        base.UpdateVisualStyles();
        // Styles the filter panel as a header on top of the base styling.
        GetViewContext().StyleSet.ApplyToHeader(PanelFilters);
    }

    #endregion

    protected override int InformationFormId
    {
        get
        {
            return 40;
        }
    }

    // Set this to true to allow the form to be used
    // as a tree view.

    protected override bool CanViewInOutline
    {
        get
        {
            return true;
        }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The grid starts hidden and read-only and fills the area below the filter panel, which is
    /// docked to the top. Each BeginInit must be matched by its EndInit at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this._wishesGrid = new NoteItemView();
        this.PanelFilters = new System.Windows.Forms.Panel();
        this.ResultAreaFilterCombo = new ChartSelectorCombo();
        this.label2 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this._wishesGrid)).BeginInit();
        this.PanelFilters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ResultAreaFilterCombo)).BeginInit();
        this.SuspendLayout();
        //
        // wishesGrid
        //
        this._wishesGrid.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Optimized;
        this._wishesGrid.SetSortingApplyToRows(true);
        this._wishesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this._wishesGrid.SetLayoutName(null);
        this._wishesGrid.Location = new System.Drawing.Point(4, 40);
        this._wishesGrid.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u001D(3>");
        this._wishesGrid.SetFilterName(null);
        this._wishesGrid.SetAutoFitColumns(true);
        this._wishesGrid.SetShowGroupByBox(false);
        this._wishesGrid.SetAllowUpdate(false);
        this._wishesGrid.Size = new System.Drawing.Size(624, 240);
        this._wishesGrid.SyncWithCurrencyManager = false;
        this._wishesGrid.TabIndex = 0;
        this._wishesGrid.Visible = false;
        //
        // PanelFilters
        //
        this.PanelFilters.BackColor = System.Drawing.SystemColors.ControlDark;
        this.PanelFilters.Controls.Add(this.ResultAreaFilterCombo);
        this.PanelFilters.Controls.Add(this.label2);
        this.PanelFilters.Dock = System.Windows.Forms.DockStyle.Top;
        this.PanelFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.PanelFilters.Location = new System.Drawing.Point(0, 0);
        this.PanelFilters.Name = StringDecoder.DecodeString("7\u001C36.?(\n;4?6");
        this.PanelFilters.Size = new System.Drawing.Size(644, 28);
        this.PanelFilters.TabIndex = 1;
        //
        // ResultAreaFilterCombo
        //
        this.ResultAreaFilterCombo.SetIncludeAllItem(true);
        this.ResultAreaFilterCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        this.ResultAreaFilterCombo.Location = new System.Drawing.Point(80, 2);
        this.ResultAreaFilterCombo.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u001F>3.5(");
        this.ResultAreaFilterCombo.Size = new System.Drawing.Size(144, 22);
        this.ResultAreaFilterCombo.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
        this.ResultAreaFilterCombo.TabIndex = 1;
        this.ResultAreaFilterCombo.TabStop = false;
        //
        // label2
        //
        this.label2.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
        this.label2.Location = new System.Drawing.Point(8, 0);
        this.label2.Name = StringDecoder.DecodeString("7\u0019;.?=5(#\u0016;8?6");
        this.label2.Size = new System.Drawing.Size(72, 23);
        this.label2.TabIndex = 0;
        this.label2.Text = StringDecoder.DecodeString("|\u0019;.?=5(#`");
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // WishListView
        //
        this.Controls.Add(this._wishesGrid);
        this.Controls.Add(this.PanelFilters);
        this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000C3?-");
        this.Size = new System.Drawing.Size(644, 296);
        ((System.ComponentModel.ISupportInitialize)(this._wishesGrid)).EndInit();
        this.PanelFilters.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ResultAreaFilterCombo)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
