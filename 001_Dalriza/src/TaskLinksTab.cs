/*
 * An attachments tab for a task. On the loading pass, the task's attachment rows are copied from
 * the host database into the cloned one, and that table is registered and wrapped in a collection
 * filtered to this task, which becomes the grid's data source. Selection and row activation switch
 * the Show and Open buttons on or off together. The Open button, opening a row and clicking a cell
 * button all act on attachment records. Saving commits pending grid edits.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

public partial class TaskLinksTab : RecordDetailForm3.FormTabBase
{
  public TaskLinksTab()
  {
    components = null;
    InitializeComponent();
  }

  protected override void LoadData(bool loading)
  {
    base.LoadData(loading);
    // Only the loading pass copies and binds the data; a later call with false leaves the existing
    // collection and grid binding as they are.
    if (loading)
    {
      ((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskAttachmentsTable).CopyFrom(((DataSetBase)GetHost().GetDatabase()).TableOf(DataSetBase.RecordType.TaskAttachmentsTable), GetDetailRecordCriteria());
      // The table registered here is the clone's table, just filled by the copy, not the host's
      // table.
      RegisterRecordTable(((DataSetBase)GetClonedDatabase()).TableOf(DataSetBase.RecordType.TaskAttachmentsTable));
      attachments = new AttachmentCollection(GetClonedDatabase(), GetDetailRecordCriteria());
      attachments.FilterOnTaskId(GetRecordId());
      attachmentsGrid.SetDataSource(attachments);
      FormattedTextPanel previewPanel = GetHost().GetTextPanel(6020L);
      attachmentsGrid.SetPreviewPanel(previewPanel);
    }
  }

  protected override void SaveData()
  {
    base.SaveData();
    ((UltraGridBase)attachmentsGrid).UpdateData();
  }

  protected override bool ValidateData()
  {
    if (!base.ValidateData())
    {
      return false;
    }

    return true;
  }

  protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
  {
    if (grid == attachmentsGrid)
    {
      // A row with no item gives null and is skipped.
      TaskAttachmentRecord attachment = (TaskAttachmentRecord)attachmentsGrid.GetRowItem(row);
      if (attachment != null)
      {
        attachment.Open();
      }
    }
  }

  /// <summary>
  /// Both buttons are enabled when the grid has any selection and disabled otherwise. Both
  /// selection changes and row activation call this.
  /// </summary>
  protected void GetOwner()
  {
    if (attachmentsGrid.HasSelection())
    {
      showButton.Enabled = true;
      openButton.Enabled = true;
      return;
    }

    showButton.Enabled = false;
    openButton.Enabled = false;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    attachmentsGrid = new NoteItemView();
    showButton = new UltraButton();
    openButton = new UltraButton();
    captionLabel = new Label();
    ((ISupportInitialize)attachmentsGrid).BeginInit();
    SuspendLayout();
    ((Control)attachmentsGrid).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    attachmentsGrid.SetMultiSelect(true);
    ((UltraGridBase)attachmentsGrid).DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
    attachmentsGrid.SetLayoutKey(StringDecoder.DecodeString(""));
    ((Control)attachmentsGrid).Location = new System.Drawing.Point(8, 24);
    ((Control)attachmentsGrid).Name = StringDecoder.DecodeString("7\u001B..;927?4.)\u001D(3>");
    attachmentsGrid.SetCaption(StringDecoder.DecodeString(""));
    attachmentsGrid.SetShowGroupBy(true);
    attachmentsGrid.SetShowFilter(true);
    ((Control)attachmentsGrid).Size = new System.Drawing.Size(550, 216);
    StatusBarHelper.SetStatusBarText(attachmentsGrid, StringDecoder.DecodeString(""));
    ((Control)attachmentsGrid).TabIndex = 1;
    ((Control)attachmentsGrid).Text = StringDecoder.DecodeString("");
    ((UltraGrid)attachmentsGrid).AfterRowActivate += OnRowActivated;
    ((UltraGrid)attachmentsGrid).AfterSelectChange += OnSelectionChanged;
    ((UltraGrid)attachmentsGrid).ClickCellButton += OnCellButtonClick;
    ((Control)showButton).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    ((Control)showButton).Enabled = false;
    ((Control)showButton).Location = new System.Drawing.Point(384, 248);
    ((Control)showButton).Name = StringDecoder.DecodeString("7\u0018(5-)?\u0018/..54");
    StatusBarHelper.SetStatusBarText(showButton, StringDecoder.DecodeString(""));
    ((Control)showButton).TabIndex = 2;
    ((Control)showButton).Text = StringDecoder.DecodeString("");
    showButton.Click += OnShowButtonClick;
    ((Control)openButton).Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
    ((Control)openButton).Enabled = false;
    ((Control)openButton).Location = new System.Drawing.Point(480, 248);
    ((Control)openButton).Name = StringDecoder.DecodeString("7\u0016;/492\u0018/..54");
    StatusBarHelper.SetStatusBarText(openButton, StringDecoder.DecodeString(""));
    ((Control)openButton).TabIndex = 3;
    ((Control)openButton).Text = StringDecoder.DecodeString("|\u0016;/492ttt");
    openButton.Click += OnOpenButtonClick;
    ((Control)captionLabel).Location = new System.Drawing.Point(8, 8);
    ((Control)captionLabel).Name = StringDecoder.DecodeString("");
    ((Control)captionLabel).Size = new System.Drawing.Size(272, 23);
    StatusBarHelper.SetStatusBarText(captionLabel, StringDecoder.DecodeString(""));
    ((Control)captionLabel).TabIndex = 0;
    ((Control)captionLabel).Text = StringDecoder.DecodeString("");
    Controls.Add(openButton);
    Controls.Add(showButton);
    Controls.Add(attachmentsGrid);
    Controls.Add(captionLabel);
    Name = StringDecoder.DecodeString("\u000E\u0013\u001B..;927?4.)\n;=?");
    Size = new System.Drawing.Size(568, 280);
    StatusBarHelper.SetStatusBarText(this, StringDecoder.DecodeString(""));
    ((ISupportInitialize)attachmentsGrid).EndInit();
    ResumeLayout(false);
  }

  private void OnShowButtonClick(object sender, EventArgs e)
  {
    ArrayList selectedItems = attachmentsGrid.GetSelectedItems();
    ShowItems(selectedItems);
  }

  private void OnOpenButtonClick(object sender, EventArgs e)
  {
    ArrayList selectedItems = attachmentsGrid.GetSelectedItems();
    // The foreach casts each selected item, so an item that is not a TaskAttachmentRecord throws
    // InvalidCastException.
    foreach (TaskAttachmentRecord attachment in selectedItems)
    {
      attachment.Open();
    }
  }

  private void OnSelectionChanged(object sender, AfterSelectChangeEventArgs e)
  {
    GetOwner();
  }

  private void OnRowActivated(object sender, EventArgs e)
  {
    GetOwner();
  }

  private void OnCellButtonClick(object sender, CellEventArgs e)
  {
    UltraGridCell cell = e.Cell;
    if (cell != null)
    {
      // Editing of the cell ends before its row item is read, so the value shown in the cell is
      // the one in use.
      if (cell.IsInEditMode && cell.EditorResolved != null)
      {
        cell.EditorResolved.ExitEditMode(true, true);
      }

      NoteItemView grid = sender as NoteItemView;
      if (grid != null)
      {
        TaskAttachmentRecord attachment = grid.GetRowItem(e.Cell.Row) as TaskAttachmentRecord;
        if (attachment != null)
        {
          // The single attachment is wrapped in a list so it follows the same ShowItems path as
          // the Show button.
          ArrayList items = new ArrayList();
          items.Add(attachment);
          ShowItems(items);
        }
      }

      ((Control)grid).Focus();
      // After ShowItems runs, focus goes back to the grid and the clicked cell.
      grid.ActivateCell(cell);
    }
  }
}
