/*
 * Hosts a time chart with a drop-down whose popup is a tree of result areas. LoadData builds the
 * tree loader and fills the tree. For a new record it also copies the time chart area rows from
 * the main database into the cloned one, filtered by the detail criteria, registers that table,
 * binds selectedChartAreas and positions the time display at its week start. Picking a tree node
 * assigns that result area to new and selected chart areas and redraws the display. Command-UI
 * handlers enable menu items and check the time-scale entry matching the current scale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

public partial class TimeChartForm : RecordTabbedForm.HostFormAccessor
{
  static TimeChartForm()
  {
    formDescriptor = new AttributeCommandHandler(typeof(TimeChartForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
  }

  protected override void InitializeControls()
  {
    base.InitializeControls();
  }

  protected override void LoadData(bool isNew)
  {
    base.LoadData(isNew);
    this.GetRecordInformationForm();
    resultAreaTreeLoader = new ResultAreaCollection(this.GetMainDatabase(), null);
    LoadResultAreaTree();
    // Only new records copy and bind the chart area table.
    if (isNew)
    {
      ((DataSetBase)this.GetClonedDatabase()).TableOf(DataSetBase.RecordType.TimeChartAreasTable).CopyFrom(((DataSetBase)this.GetDocument().MainDatabase).TableOf(DataSetBase.RecordType.TimeChartAreasTable), this.GetDetailRecordCriteria());
      RegisterRecordTable(((DataSetBase)this.GetClonedDatabase()).TableOf(DataSetBase.RecordType.TimeChartAreasTable));
      RegisterDetailRecordType(58, ((DataSetBase)this.GetClonedDatabase()).TableOf(DataSetBase.RecordType.TimeChartAreasTable));
      selectedChartAreas.SetDatabase(this.GetClonedDatabase(), this.GetRecordId());
      timeDisplayController.SetFirstDate(selectedChartAreas.WeekStart);
      timeDisplayController.TimeChanged(true);
    }
  }
  
  protected override void SaveData()
  {		
    base.SaveData();
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData()) return false;

    return true;
  }

  [CommandId(25001L)]
  protected virtual void OpenSelectedTimeChartAreasUIH(CommandEventArgs state)
  {
    // The handler acts only on an item that no earlier handler has claimed, and enables it only
    // while chart areas are selected.
    if (state.Item != null && !state.Handled)
    {
      state.Handled = true;
      state.Item.Enabled = selectedChartAreas.HasSelection;
    }
  }

  [CommandId(20001L)]
  [CommandId(20000L)]
  [CommandId(20005L)]
  [CommandId(20004L)]
  [CommandId(20002L)]
  [CommandId(20003L)]
  protected virtual void TimeDisplayIncrementUIH(CommandEventArgs state)
  {
    if (state.Item != null && !state.Handled)
    {
      state.Handled = true;
      state.Item.Enabled = true;
      // Commands 20000 through 20005 map to scales 5, 6, 10, 15, 30 and 60; an item is checked
      // when its scale equals the current one.
      long command = (long)(Dalriza.Achieve.Commands)state.Command.Id;
      switch (command)
      {
        case 20000L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 5;
          break;
        case 20001L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 6;
          break;
        case 20002L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 10;
          break;
        case 20003L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 15;
          break;
        case 20004L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 30;
          break;
        case 20005L:
          state.Item.Checked = this.timeDisplayController.GetTimeScale() == 60;
          break;
        default:
          break;
      }
    }
  }

  protected virtual void SetTMAResultArea(Guid resultAreaId)
  {
    // The same result area is given both to areas created later and to those already selected, and
    // the display is then invalidated to show it.
    selectedChartAreas.SetNewAreaResultAreaId(resultAreaId);
    selectedChartAreas.SetSelectedTimeChartAreasResultAreaId(resultAreaId);
    timeDisplayController.Invalidate(true);
  }

  protected override void Dispose(bool disposing)
  {
    // selectedChartAreas is disposed and cleared only on explicit disposal with a live component
    // container.
    if (disposing && this.components != null)
    {
      this.components.Dispose();
      if (selectedChartAreas != null)
      {
        selectedChartAreas.Dispose();
        selectedChartAreas = null;
      }
    }
    base.Dispose(disposing);

  }

  protected virtual void OpenTimeChartArea(ChartAreaSelectedEvent selection)
  {
    this.OpenInformationForm(180, ((RecordBase)selection.a()).RecordId, base.GetRecordTypeCode(), this.GetDocument(), this.GetClonedDatabase(), typeof(ChartAreaForm), false);
  }

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
    Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
    Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
    this.toolbarPanel = new System.Windows.Forms.Panel();
    this.titleLabel = new System.Windows.Forms.Label();
    this.chartAreaButton = new Infragistics.Win.Misc.UltraDropDownButton();
    this.popupContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
    this.areaTree = new Infragistics.Win.UltraWinTree.UltraTree();
    this.headerLabel = new System.Windows.Forms.Label();
    this.toolbarPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.areaTree)).BeginInit();
    this.SuspendLayout();
    // 
    // toolbarPanel
    // 
    this.toolbarPanel.BackColor = System.Drawing.SystemColors.ControlDark;
    this.toolbarPanel.Controls.Add(this.titleLabel);
    this.toolbarPanel.Controls.Add(this.chartAreaButton);
    this.toolbarPanel.Controls.Add(this.headerLabel);
    this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.toolbarPanel.Location = new System.Drawing.Point(0, 0);
    this.toolbarPanel.Name = StringDecoder.DecodeString("7\u0018;(\n;4?6");
    this.toolbarPanel.Size = new System.Drawing.Size(712, 24);
    StatusBarHelper.SetStatusBarText(this.toolbarPanel, "");
    this.toolbarPanel.TabIndex = 1;
    // 
    // titleLabel
    // 
    this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.471698F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.titleLabel.ForeColor = System.Drawing.Color.White;
    this.titleLabel.Location = new System.Drawing.Point(164, 0);
    this.titleLabel.Name = StringDecoder.DecodeString("7\u001234.\u0016;8?6");
    this.titleLabel.Size = new System.Drawing.Size(528, 23);
    StatusBarHelper.SetStatusBarText(this.titleLabel, "");
    this.titleLabel.TabIndex = 2;
    this.titleLabel.Text = "";
    this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // chartAreaButton
    // 
    appearance.FontData.BoldAsString = StringDecoder.DecodeString("\u000E(/?");
    appearance.ForeColor = System.Drawing.Color.White;
    this.chartAreaButton.Appearance = appearance;
    this.chartAreaButton.AutoSize = true;
    this.chartAreaButton.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)6;
    this.chartAreaButton.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.chartAreaButton.Location = new System.Drawing.Point(92, 0);
    this.chartAreaButton.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0018/..54");
    this.chartAreaButton.PopupItemKey = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
    this.chartAreaButton.PopupItemProvider = this.popupContainer;
    this.chartAreaButton.Size = new System.Drawing.Size(59, 25);
    StatusBarHelper.SetStatusBarText(this.chartAreaButton, "");
    this.chartAreaButton.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
    this.chartAreaButton.TabIndex = 1;
    this.chartAreaButton.Text = StringDecoder.DecodeString("\u001454?");
    this.chartAreaButton.UseMnemonic = false;
    this.chartAreaButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
    this.chartAreaButton.WrapText = false;
    // 
    // popupContainer
    // 
    this.popupContainer.PopupControl = this.areaTree;
    StatusBarHelper.SetStatusBarText(this.popupContainer, "");
    // 
    // areaTree
    // 
    this.areaTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
      | System.Windows.Forms.AnchorStyles.Left));
    this.areaTree.Location = new System.Drawing.Point(8, 32);
    this.areaTree.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u000E(??");
    appearance2.BackColor = System.Drawing.SystemColors.Highlight;
    appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
    override1.SelectedNodeAppearance = appearance2;
    override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
    override1.Sort = Infragistics.Win.UltraWinTree.SortType.None;
    this.areaTree.Override = override1;
    this.areaTree.Size = new System.Drawing.Size(184, 288);
    StatusBarHelper.SetStatusBarText(this.areaTree, "");
    this.areaTree.TabIndex = 2;
    this.areaTree.Visible = false;
    this.areaTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnAreaTreeMouseUp);
    this.areaTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.OnAreaTreeAfterActivate);
    // 
    // headerLabel
    // 
    this.headerLabel.AutoSize = true;
    this.headerLabel.Font = new System.Drawing.Font(StringDecoder.DecodeString("\u000E;257;"), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.headerLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
    this.headerLabel.Location = new System.Drawing.Point(8, 4);
    this.headerLabel.Name = StringDecoder.DecodeString("7\u0008?)/6.\u001B(?;\u0016;8?6");
    this.headerLabel.Size = new System.Drawing.Size(82, 18);
    StatusBarHelper.SetStatusBarText(this.headerLabel, "");
    this.headerLabel.TabIndex = 0;
    this.headerLabel.Text = StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;`");
    this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // TimeChartForm
    // 
    this.Controls.Add(this.toolbarPanel);
    this.Controls.Add(this.areaTree);
    this.Name = StringDecoder.DecodeString("\u000E\u0017\u0013\u000E37?\u00192;(.\u001B(?;)\n;=?");
    this.Size = new System.Drawing.Size(712, 328);
    StatusBarHelper.SetStatusBarText(this, "");
    this.toolbarPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.areaTree)).EndInit();
    this.ResumeLayout(false);
  }

  private void OnTimeDisplayChanged(object sender, EventArgs e)
  {
    timeDisplayController.TimeChanged(true);
  }

  private void OnSelectedAreaChanged(object sender, EventArgs e)
  {
    // Nothing happens when no chart area is selected.
    if (selectedChartAreas.GetSelectedItem() != null)
    {
      this.ShowResultAreaOf(selectedChartAreas.GetSelectedItem());
    }
  }

  private void OnAreaTreeAfterActivate(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
  {
    // isSelectingNode blocks re-entry while activation is being applied, including the call made
    // from the mouse handler.
    if (this.isSelectingNode)
      return;

    bool wasSelecting = this.isSelectingNode;
    this.isSelectingNode = true;
    try
    {
      if (this.areaTree.ActiveNode != null)
      {
        // Node tags must hold Guid values, because the cast to Guid below fails otherwise.
        Object obj = this.areaTree.ActiveNode.Tag;
        this.chartAreaButton.Text = this.areaTree.ActiveNode.Text;
        this.SetTMAResultArea((Guid)obj);
        ((Control)this.timeDisplayController).Focus();
      }
    }
    finally
    {
      // The previous flag value is restored in finally, so the guard resets even if applying the
      // area throws.
      this.isSelectingNode = wasSelecting;
    }
  }

  private void OnAreaTreeMouseUp(object sender, MouseEventArgs e)
  {
    if (this.isSelectingNode)
      return;
    // Hit-testing keeps clicks on an expansion indicator to plain expand or collapse; any other
    // click re-applies the active node.
    UIElement uiElement = this.areaTree.UIElement.ElementFromPoint(new Point(e.X, e.Y), true);

    if (!(uiElement is ExpansionIndicatorUIElement))
    {
      this.OnAreaTreeAfterActivate(sender, new NodeEventArgs(this.areaTree.ActiveNode));
    }
  }
}
