/*
 * Extends the UltraGrid control with record-aware helpers and its own event layer. Each event is a
 * private delegate field that subscribers join and leave through paired Add/Remove methods, and
 * some events are fired by a protected Raise or On method that does nothing when no one is
 * subscribed. The helpers clear cells, refill value lists, walk visible rows to find searchable
 * cells and re-show ancestors of rows that filtering hid. Records are inserted through the
 * prioritizer of the record being inserted next to, with RaiseRecordsLoaded before the insert and
 * RaiseRowActivated after it. Several settings are get/set method pairs, and setting a caption or
 * the filter flag refreshes the caption or the row appearance at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Dalriza.Record;
using System.Text.RegularExpressions;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

///<summary>Infragistics UltraGrid - extended</summary>
public partial class RecordGrid:
  UltraGrid
{
  #region Fields
  /// <summary>
  /// Read by IsFiltered(); writing it through IsFiltered(bool) also reapplies the row appearance.
  /// </summary>
  private bool									filterActive;
  /// <summary>
  /// Each delegate field from here to layoutReInitializedHandler holds the combined subscribers of
  /// one event; null means nobody is subscribed, which is why every raiser checks for null before
  /// invoking.
  /// </summary>
  private BeforeRowFilterDropDownPopulateEventHandler												beforeRowFilterDropDownPopulateHandler;
  private RecordGrid.RecordChangedHandler												recordChangedHandler;
  private EventHandler												dataSourceResetHandler;
  private RecordGrid.DataChangedHandler												dataChangedHandler;
  private EventHandler												gridLoadedHandler;
  private RecordGrid.RecordValidatingHandler												recordValidatingHandler;
  private RecordGrid.RecordValidatedHandler												recordValidatedHandler;
  private EventHandler												cellEditedHandler;
  private RecordGrid.ActiveRowChangedHandler												activeRowChanged;
  private CancelEventHandler												committing;
  private ModelEventHandler navigating;
  private ModelEventHandler navigated;
  private EventHandler												recordInserted;
  private EventHandler												filterChangedHandler;
  private EventHandler												recordsLoadedHandler;
  private EventHandler												rowActivatedHandler;
  private EventHandler												rowSelectedHandler;
  private EventHandler												cellActivatedHandler;
  private EventHandler												cellChangedHandler;
  private RecordGrid.RecordDeletingHandler												recordDeletingHandler;
  private EventHandler												expandedHandler;
  private RecordGrid.RecordGridInsertEventHandler												recordInsertingHandler;
  private CancelEventHandler												resettingRecordsHandler;
  private InitializeLayoutEventHandler												layoutReInitializedHandler;
  /// <summary>
  /// Exposed to callers only through SelectionManager(), typed as ISelectionManager.
  /// </summary>
  private RecordGrid.RecordSelector											selectionManager;
  /// <summary>
  /// Store() returns this only while it is also the grid's current DataSource; InsertRecord's
  /// InsertAtEnd branch advances its LargestOrdinal.
  /// </summary>
  private RecordCollection									dataManager;
  /// <summary>
  /// IsSuspended reports true while this is above zero.
  /// </summary>
  private int									suspendDepth;
  private bool									addEnabled;
  private bool									deleteEnabled;
  private bool									compactMode;
  private RecordGridInsertMode									insertMode;
  private bool									recordModeOn;
  private string									focusedCaptionText;
  private string									savedFooter;
  /// <summary>
  /// Cleared both at the start and in the finally block of RebuildRows, so its entries last for a
  /// single rebuild only.
  /// </summary>
  private Hashtable									parentVisibility;
  /// <summary>
  /// RebuildRows sets this to false before its first pass; if it is true once that pass ends, the
  /// pass runs one more time.
  /// </summary>
  private bool									expandPending;
  /// <summary>
  /// Guards RebuildRows against re-entry; a nested call returns at once while a rebuild is running.
  /// </summary>
  private bool                                isRefreshing;
  /// <summary>
  /// ArrayList of string keys; AddColumnKey allows duplicates.
  /// </summary>
  private ArrayList                           columnKeys;
  /// <summary>
  /// Set by InitializeColumnIndexes; -1 means the column does not exist in the first band.
  /// </summary>
  private int                                 keyColumnIndex;
  private int                                 expansionColumnIndex;
  /// <summary>
  /// String items that OnBeforeCellListDropDown copies into a column's value list each time that
  /// list drops down.
  /// </summary>
  private ArrayList                           autoEditColumns;
  #endregion

  #region Methods
  /// <summary>
  /// Performs all of the logic for inserting or appending to the record
  /// </summary>
  /// <param name="fromRecord">The Record we are inserting before/after or appending</param>
  /// <param name="toNewRecord">The newly created Record that will be added to the collection</param>
  /// <param name="insertMode">The flag to denote what type of Insert we are performing</param>
  protected ExpansionBatch InsertRecord(GridRecord fromRecord, GridRecord toNewRecord, RecordGridInsertMode insertMode)
  {
    // Does something only in record mode with both records given; any other case, InsertAtEnd
    // included, returns null.
    if(IsRecordMode() && ((fromRecord != null) && (toNewRecord != null)))
    {
      // Before and after inserts require fromRecord's prioritizer to exist and to report the two
      // records as related; if not, null is returned and no event is raised.
      if(insertMode == RecordGridInsertMode.InsertBefore)
      {
        IRecordPrioritizer iph=GetRecordPrioritizer(fromRecord);
        if(iph==null)return null;
        if(!iph.AreRelated(fromRecord, toNewRecord))return null;
        // The composite action is passed to the record's insert and returned as the method's
        // ExpansionBatch.
        CompositeAction iqe=new CompositeAction (StringDecoder.DecodeString ("\n(35(3.3 ;.354"));
        // RecordsLoaded is raised before the insert and RowActivated in finally, so subscribers
        // always get the closing call even when InsertBefore throws; the exception still reaches
        // the caller.
        RaiseRecordsLoaded (EventArgs.Empty);
        try{toNewRecord.InsertBefore(fromRecord, iqe);}
        finally{RaiseRowActivated(EventArgs.Empty);}
        return iqe;
      }
      else if(insertMode == RecordGridInsertMode.InsertAfter)
      {
        // Same checks and event order as the InsertBefore branch, with InsertAfter.
        IRecordPrioritizer iqh=GetRecordPrioritizer(fromRecord);
        if(iqh==null)return null;
        if(!iqh.AreRelated(fromRecord, toNewRecord))return null;
        CompositeAction iri=new CompositeAction (StringDecoder.DecodeString ("\n(35(3.3 ;.354"));
        RaiseRecordsLoaded (EventArgs.Empty);
        try{toNewRecord.InsertAfter(fromRecord, iri);}
        finally{RaiseRowActivated(EventArgs.Empty);}
        return iri;
      }
      else if(insertMode ==RecordGridInsertMode.InsertAtEnd)
      {
        // Gives fromRecord the next ordinal and then advances the counter; with LargestOrdinal 7
        // the record gets 8 and LargestOrdinal becomes 8. toNewRecord is not used here.
        fromRecord.SetOrdinal(dataManager.LargestOrdinal + 1, false);
        dataManager.LargestOrdinal = dataManager.LargestOrdinal + 1;
      }
    }

    return null;
  }
  /// <summary>
  /// InsertRecord checks fromRecord for null before calling this, so the property read there cannot
  /// meet a null record.
  /// </summary>
  protected IRecordPrioritizer GetRecordPrioritizer(GridRecord 
    fromRecord)
  {
    return fromRecord.RecordPrioritizer;
  }
  /// <summary>
  /// Resets a cell to its column's empty value: text-like editors have their selected text emptied,
  /// checkboxes are set to false or Indeterminate, and anything not handled so falls back to the
  /// column's Nullable setting.
  /// </summary>
  protected void ClearCellValue(
    UltraGridCell cell,
    bool setNewValue)
  {
    // Cells that are missing, already in edit mode, without a column or read-only are left
    // untouched.
    if(cell==null)return;
    if (cell.IsInEditMode
      || cell.Column == null
      || cell.Column.IsReadOnly
      ) return;
    bool editorHandledCellValue = false;
    switch (cell.Column.Style)
    {
      case Infragistics.Win.UltraWinGrid.ColumnStyle.Default:
      case Infragistics.Win.UltraWinGrid.ColumnStyle.Edit:
      case Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton:
      case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown:
      case Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownCalendar:
        // Uses the column's own editor first; if it has none, the editor of an EditorControl that
        // provides one is used instead.
        EmbeddableEditorBase editor = cell.Column.Editor;
        if (editor == null
          && cell.Column.EditorControl is IProvidesEmbeddableEditor) editor = 
            ((IProvidesEmbeddableEditor)cell.Column.EditorControl).Editor;

        // PerformAction acts on the grid's active cell, so the IsInEditMode check confirms that
        // this cell actually entered edit mode. When setNewValue is true the cell stays in edit
        // mode for new input; a NotSupportedException leaves the flag false and so falls through
        // to the Nullable reset.
        if (editor != null && editor.SupportsSelectableText)
        {
          try
          {
            PerformAction (UltraGridAction.EnterEditMode);
            if (cell.IsInEditMode)
            {
              cell.SelText = String.Empty;
              editorHandledCellValue = true;
              if (!setNewValue)PerformAction (UltraGridAction.ExitEditMode);
            }
          }
          catch (NotSupportedException)
          {}
        }
        break;
      // Checkbox styles set the empty value directly, with no edit mode.
      case Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox:
        editorHandledCellValue = true;
        cell.Value = false;
        break;
      case Infragistics.Win.UltraWinGrid.ColumnStyle.TriStateCheckBox:
        editorHandledCellValue = true;
        cell.Value = CheckState.Indeterminate;
        break;
    }
    // DateTime columns always use the Nullable reset, even after the editor emptied the text; a
    // DropDownCalendar DateTime column set to Nullable.Null ends up holding DBNull.
    if(cell.Column.DataType == typeof(DateTime))editorHandledCellValue=false;
    if (!editorHandledCellValue)
    {
      // Null, Nothing and EmptyString each write their own empty value; any other setting leaves
      // the value as it is.
      switch (cell.Column.Nullable)
      {
        case Infragistics.Win.UltraWinGrid.Nullable.Null:
          cell.Value = System.DBNull.Value;
          return;
        case Infragistics.Win.UltraWinGrid.Nullable.Nothing:
          cell.Value = null;
          return;
        case Infragistics.Win.UltraWinGrid.Nullable.EmptyString:
          cell.Value = String.Empty;
          return;
        default:
          return;
      }
    }
  }
  /// <summary>Sets the expanded/collapsed state of all group-by rows in the collection and below.</summary>
  /// <param name="rows">The rows collection to scan.</param>
  /// <param name="expanded">Flag of new expanded\collapsed state of the rows.</param>
  protected void SetRowsExpanded(RowsCollection rows, bool expanded)
  {
    // Only group-by rows are changed and recursed into; data rows and their children are not
    // visited.
    foreach (UltraGridRow row in rows)
    {
      UltraGridGroupByRow groupByRow = row as UltraGridGroupByRow;
      if (groupByRow != null)
      {
        // Writes Expanded only when it differs, so rows already in the wanted state are left
        // untouched.
        if (groupByRow.Expanded != expanded)
        {
          groupByRow.Expanded = expanded;
        }
        
        SetRowsExpanded(groupByRow.Rows, expanded);
      }
    }
  }
  /// <summary>
  /// Removing takes out only the first matching key, and a missing key is ignored.
  /// </summary>
  protected void AddColumnKey(string reason)
  {
    this.columnKeys.Add(reason);
  }
  protected void RemoveColumnKey(string reason)
  {
    this.columnKeys.Remove(reason);
  }
  protected void ClearColumnKeys()
  {
    this.columnKeys.Clear();
  }
  /// <summary>
  /// Runs CheckFilteredOut over every top-level row and then reapplies the row appearance; any
  /// exception is swallowed, so a failed rebuild leaves the rows as far as it got.
  /// </summary>
  protected void RebuildRows()
  {
    if(isRefreshing)return;
    isRefreshing=true;
    try
    {
      this.parentVisibility.Clear();
      this.expandPending = false;

      // Runs the pass a second time if the first one set expandPending, then clears the flag
      // again.
      foreach ( UltraGridRow gridRow in this.Rows )
      {
        this.CheckFilteredOut(gridRow);
      }
      if(this.expandPending)
      {
        this.expandPending = false;
        foreach ( UltraGridRow gridRow in this.Rows )
        {
          this.CheckFilteredOut(gridRow);
        }
      }

      // Appearance is applied only after row visibility has settled through both passes.
      this.ApplyRowsAppearance(this.Rows);
    }
    catch ( Exception )
    {
    }
    finally
    {
      // Reset in finally so that an exception does not leave the guard set and block every later
      // rebuild.
      this.isRefreshing=false;
      this.parentVisibility.Clear();
    }
  }
  /// <summary>
  /// Switches the grid Text between the focused and unfocused captions and sets the caption to bold
  /// only while the focused one applies.
  /// </summary>
  protected void UpdateCaption(bool bandDataChanged, bool isGridActivated)
  {
    if ( this.DisplayLayout != null && this.DisplayLayout.CaptionAppearance != null )
    {
      // Focused mode applies when band data changed, or when the grid is not being activated but
      // already contains focus; FocusedCaption(value) and UnfocusedCaption(value) pass false
      // twice, so for them only ContainsFocus decides.
      if ( bandDataChanged || (!isGridActivated && this.ContainsFocus) )
      {
        if ( ! StringUtil.IsNullOrEmpty ( focusedCaptionText ) )
        {
          if ( String.Equals ( this.Text, focusedCaptionText ) == false )
          {
            this.Text = focusedCaptionText;
          }
        }
        else if ( ! StringUtil.IsNullOrEmpty ( savedFooter ) )
        {
          // With no focused caption but an unfocused one set, the text is blanked so the unfocused
          // caption is not shown while focused.
          this.Text = String.Empty;
        }

        if ( ! StringUtil.IsNullOrEmpty ( this.Text ) && this.DisplayLayout != null )
        {
          this.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;
        }
      }
      else
      {
        // Mirror of the focused branch: shows the unfocused caption, blanks the text if only a
        // focused caption exists, and resets bold to its default.
        if ( ! StringUtil.IsNullOrEmpty ( savedFooter ) )
        {
          if ( String.Equals ( this.Text, savedFooter ) == false )
          {
            this.Text = savedFooter;
          }
        }
        else if ( ! StringUtil.IsNullOrEmpty ( focusedCaptionText ) )
        {
          this.Text = String.Empty;
        }

        if ( ! StringUtil.IsNullOrEmpty ( this.Text ) && this.DisplayLayout != null )
        {
          this.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.Default;
        }
      }
    }
  }
  /// <summary>
  /// Walks forward through visible rows from row, skips group-by rows, and returns the cell of the
  /// first key in colKeys that the row has; null when the rows run out.
  /// </summary>
  protected UltraGridCell FindCellInRows(UltraGridRow row, ArrayList colKeys)
  {
    while ( row != null )
    {
      if ( ! this.IsGroupByRow(row) )
      {
        // First find the field
        foreach ( string colKey in colKeys )
        {
          if ( row.Cells.Exists ( colKey ) )
          {
            return row.Cells[colKey];
          }
        }
      }

      row = this.GetNextVisibleRow(row);
    }
    return null;
  }
  /// <summary>
  /// Searches the rest of the current row first: with colKeys [A, B, C] and the cell in B, it tries
  /// C in the same row, then moves to FindCellInRows from the next visible row.
  /// </summary>
  protected UltraGridCell FindNextCell(UltraGridCell cell, ArrayList colKeys)
  {
    int idx = colKeys.IndexOf ( cell.Column.Key );
    int endPos = (int)colKeys.Count;

    // A column key that is not in the list (idx -1) or is the last entry skips the same-row search
    // and goes straight to the next row.
    if ( idx >= 0 && idx < endPos - 1 )
    {
      idx ++;

      for ( ; idx < endPos; idx ++ )
      {
        string colKey = (string)colKeys[idx];
        if ( cell.Row.Cells.Exists ( colKey ) )
        {
          return cell.Row.Cells[colKey];
        }
      }
    }

    // otherwise we havent found a possibly searchable cell, so delegate to sibling
    UltraGridRow row = this.GetNextVisibleRow(cell.Row);

    if ( row != null )
    {
      return FindCellInRows(row, colKeys);
    }
    else
    {
      return null;
    }
  }
  /// <summary>
  /// Null values never match; other values are tested on their ToString(), so DBNull tests as an
  /// empty string.
  /// </summary>
  protected bool MatchesPattern( UltraGridCell cell, Regex regEx)
  {
    object cellValue = cell.Value;

    if ( null != cellValue )
    {
      string element = cellValue.ToString();
      if ( regEx.IsMatch(element) )
      {
        return true;
      }
    }
    
    return false;
  }
  /// <summary>
  /// Returns the keys of the band's shown, non-group-by columns ordered by visible position; with
  /// positions 5, 0 and 2 the loop yields the keys at 0, 2 and 5.
  /// </summary>
  protected System.Collections.ArrayList GetVisibleColumnKeys( UltraGridBand band )
  {
    Hashtable colsInDisplayOrder = new Hashtable();
    ArrayList colKeys = new ArrayList();
    
    int max = 0;
    foreach( UltraGridColumn column in band.Columns )
    {
	    if(column.Hidden || column.IsGroupByColumn)continue;
	    int pos = column.Header.VisiblePositionWithinBand;
	    // Two columns with the same position keep only the one enumerated last.
	    colsInDisplayOrder[ pos ] = column;
	    max = Math.Max( max, pos );
    }
    // Caps the scan at position 10000; columns placed beyond that are left out.
    max = Math.Min(max, 10000);
    for(int i = 0; i <= max; ++i)
    {
	    UltraGridColumn column = (UltraGridColumn)colsInDisplayOrder[ i ];
	    if( column != null )colKeys.Add( column.Key );
    }
    return colKeys;
  }
  /// <summary>
  /// Caches the first band's indexes of the key column and of the record collection's expansion
  /// column, using -1 for each one that is missing.
  /// </summary>
  protected void InitializeColumnIndexes()
  {
    UltraGridBand band=base.DisplayLayout.Bands[0];
    if(band.Columns.Exists(StringDecoder.DecodeString("\u0008?95(>")))
      keyColumnIndex=band.Columns[StringDecoder.DecodeString("\u0008?95(>")].Index;
    else
      keyColumnIndex=-1;
    if(dataManager!=null&&dataManager.HasNameLevelExpansionColumn)
    {
      string sx=dataManager.GetNameLevelExpansionColumn();
      if(band.Columns.Exists(sx))
        expansionColumnIndex=band.Columns[sx].Index;
      else
        expansionColumnIndex=-1;
    }
    else
      expansionColumnIndex=-1;
  }

  protected override void Dispose(
    bool disposing
    )
  {
    base.Dispose (disposing);
  }
  /// <summary>
  /// Makes the first visible column of the row active in the active column scroll region; nothing
  /// happens without a row, band, region or visible column.
  /// </summary>
  protected void ActivateFirstVisibleCell(UltraGridRow row)
  {
    if ( row != null && row.Band != null && this.ActiveColScrollRegion != null )
    {
      UltraGridColumn col = row.Band.GetFirstVisibleCol(this.ActiveColScrollRegion, false);
      if ( col != null )
      {
        this.ActiveCell = row.Cells[col];
      }
    }    
  }
  /// <summary>
  /// Shows again the ancestors of visible rows whose parents the filter hid, recursing through
  /// group-by levels first.
  /// </summary>
  protected void UpdateFilteredRows(RowsCollection rows)
  {
    bool canRecover = false;
    bool hasGroupRows = false;
    foreach (UltraGridRow row in rows)
    {
      // The scan stops at the first group-by row or the first hidden filtered-out row, whichever
      // comes first, and only that one decides the branch.
      if (this.IsGroupByRow ( row ) )
      {
        hasGroupRows = true;
        break;
      }
      else if ( row.Hidden && row.IsFilteredOut )
      {
        canRecover = true;
        break;
      }
    }

    if ( hasGroupRows )
    {
      foreach (UltraGridRow row in rows)
      {
        UltraGridGroupByRow groupByRow = row as UltraGridGroupByRow;
        if ( groupByRow != null )
        {
          UpdateFilteredRows ( groupByRow.Rows );
        }
      }
    }
    else if ( canRecover )
    {
      // Despite its name, this maps the RecordId of every row that has a record, hidden or not;
      // un-hiding a visible row changes nothing.
      Hashtable hidden = new Hashtable();
      Hashtable recoveredRows = new Hashtable();

      foreach (UltraGridRow row in rows)
      {
        GridRecord record = this.GetRecord(row);
        if ( null != record )
        {
          hidden[record.RecordId]=row;
        }
      }

      // Each visible row pulls its ancestor chain back into view.
      foreach (UltraGridRow row in rows)
      {
        if ( ! row.Hidden )
        {
          this.ShowParentRows ( row, hidden, recoveredRows );
        }
      }
    }
  }
  /// <summary>
  /// Walks up the parent chain by ParentId, un-hiding each parent row found in hiddenRows.
  /// </summary>
  protected void ShowParentRows(UltraGridRow row, Hashtable hiddenRows, Hashtable recoveredRows)
  {
    GridRecord record = this.GetRecord(row);

    if ( record != null )
    {
      object parentId = record.ParentId;

      // recoveredRows marks each parent id once per pass, so shared ancestors are walked only once
      // and a cycle of parent ids cannot loop forever.
      if ( GridRecord.IsValidRecordId ( parentId ) && recoveredRows.ContainsKey(parentId) == false )
      {
        recoveredRows[parentId] = true;

        UltraGridRow parentRow = hiddenRows[parentId] as UltraGridRow;
        if ( parentRow != null )
        {
          parentRow.Hidden = false;
          this.ShowParentRows ( parentRow, hiddenRows, recoveredRows );
        }
      }
    }
  }
  /// <summary>
  /// Returns the layout's value list for key, adding an empty one first if none exists.
  /// </summary>
  protected ValueList GetOrCreateValueList(string key, UltraGridLayout dispLayout)
  {
    ValueList list;

    if ( ! dispLayout.ValueLists.Exists ( key ) )
    {
      list = dispLayout.ValueLists.Add ( key );
    }
    else
    {
      list = dispLayout.ValueLists[key];
    }

    return list;
  }
  /// <summary>
  /// Each drop-down of a column whose Tag is a ColumnInfo with a drop-down list is refilled from
  /// autoEditColumns just before it opens.
  /// </summary>
  protected override void OnBeforeCellListDropDown(CancelableCellEventArgs e)
  {
    base.OnBeforeCellListDropDown (e);

    if ( e.Cell != null && e.Cell.Column != null )
    {
      ColumnInfo imgSet = e.Cell.Column.Tag as ColumnInfo;
      if ( imgSet != null && imgSet.HasDropDownList() )
      {
        this.PopulateValueList(e.Cell.Column, autoEditColumns);
      }
    }
  }
  /// <summary>
  /// Clears the column's items only when its ValueList is a ValueList, then adds each string as
  /// both data value and display text, so duplicate strings appear twice.
  /// </summary>
  protected void PopulateValueList(UltraGridColumn column, ArrayList listData)
  {
    ValueList list = column.ValueList as ValueList;
    if ( list != null )
    {
      list.ValueListItems.Clear();
    }
    
    foreach ( string value in listData )
    {
      this.AddValueListItem ( column, value, value );
    }
  }
  /// <summary>
  /// Override the default Mouse Wheel handling and swallow errors raised by it,
  /// such as ActiveRow being set to an already disposed object.
  /// </summary>
  /// <param name="e"></param>
  protected override void OnMouseWheel( MouseEventArgs e )
  {
    try 
    {
      base.OnMouseWheel(e);
    }
    catch {}
  }
  /// <summary>
  /// Columns without a value list get a layout-level one, keyed by the column key (an empty key if
  /// null) plus a suffix, sorted ascending and attached to the column.
  /// </summary>
  protected ValueList GetColumnValueList(UltraGridColumn column)
  {
    ValueList list = column.ValueList as ValueList;
    // Checks column.ValueList rather than list, so a column holding a value list of another type
    // gets null back and is not replaced.
    if(column.ValueList==null)
    {
      string vlKey = (column.Key ?? String.Empty)+StringDecoder.DecodeString ("\u000C\u0016");
      list = GetOrCreateValueList(vlKey, base.DisplayLayout);
      list.SortStyle=ValueListSortStyle.Ascending;
      column.ValueList=list;
    }

    return list;
  }
  #endregion
  #region Events

  #region BeforeRowFilterDropDownPopulate

  /// <summary>
  /// Subscribing the same handler twice makes it run twice; each Remove call drops one occurrence.
  /// </summary>
  public void AddBeforeRowFilterDropDownPopulate(BeforeRowFilterDropDownPopulateEventHandler handler)
  {
    beforeRowFilterDropDownPopulateHandler += handler;
  }

  public void RemoveBeforeRowFilterDropDownPopulate(BeforeRowFilterDropDownPopulateEventHandler handler)
  {
    beforeRowFilterDropDownPopulateHandler -= handler;
  }

  protected void RaiseBeforeRowFilterDropDownPopulate(BeforeRowFilterDropDownPopulateEventArgs e)
  {
    if ( beforeRowFilterDropDownPopulateHandler != null )
    {
      beforeRowFilterDropDownPopulateHandler(this, e);
    }
  }

  #endregion

  #region RecordChanged

  public void AddRecordChanged(RecordGrid.RecordChangedHandler handler)
  {
    recordChangedHandler += handler;
  }

  public void RemoveRecordChanged(RecordGrid.RecordChangedHandler handler)
  {
    recordChangedHandler -= handler;
  }

  protected void RaiseRecordChanged(RecordGrid.RecordChangedEventArgs e)
  {
    if ( recordChangedHandler != null )
    {
      recordChangedHandler(this, e);
    }
  }

  #endregion

  #region DataSourceReset

  public void AddDataSourceReset(EventHandler handler)
  {
    dataSourceResetHandler += handler;
  }

  public void RemoveDataSourceReset(EventHandler handler)
  {
    dataSourceResetHandler -= handler;
  }

  /// <summary>
  /// Virtual, so a subclass can override it to act on the reset before or instead of the
  /// subscribers.
  /// </summary>
  protected virtual void OnDataSourceReset(System.EventArgs e)
  {
    if ( dataSourceResetHandler != null )
    {
      dataSourceResetHandler(this, e);
    }
  }

  #endregion

  #region DataChanged

  public void AddDataChanged(RecordGrid.DataChangedHandler handler)
  {
    dataChangedHandler += handler;
  }

  public void RemoveDataChanged(RecordGrid.DataChangedHandler handler)
  {
    dataChangedHandler -= handler;
  }

  protected void RaiseDataChanged(RecordGrid.DataChangedEventArgs e)
  {
    if ( dataChangedHandler != null )
    {
      dataChangedHandler(this, e);
    }
  }

  #endregion

  #region GridLoaded

  public void AddGridLoaded(EventHandler handler)
  {
    gridLoadedHandler += handler;
  }

  public void RemoveGridLoaded(EventHandler handler)
  {
    gridLoadedHandler -= handler;
  }

  #endregion

  #region RecordValidating

  public void AddRecordValidating(RecordGrid.RecordValidatingHandler handler)
  {
    recordValidatingHandler += handler;
  }

  public void RemoveRecordValidating(RecordGrid.RecordValidatingHandler handler)
  {
    recordValidatingHandler -= handler;
  }

  #endregion

  #region RecordValidated

  public void AddRecordValidated(RecordGrid.RecordValidatedHandler handler)
  {
    recordValidatedHandler += handler;
  }

  public void RemoveRecordValidated(RecordGrid.RecordValidatedHandler handler)
  {
    recordValidatedHandler -= handler;
  }

  #endregion

  #region CellEdited

  public void AddCellEdited(EventHandler handler)
  {
    cellEditedHandler += handler;
  }

  public void RemoveCellEdited(EventHandler handler)
  {
    cellEditedHandler -= handler;
  }

  #endregion

  #region RecordSaving

  /// <summary>
  /// Stores the handler in activeRowChanged.
  /// </summary>
  public void AddRecordSaving(RecordGrid.ActiveRowChangedHandler handler)
  {
    activeRowChanged += handler;
  }

  public void RemoveRecordSaving(RecordGrid.ActiveRowChangedHandler handler)
  {
    activeRowChanged -= handler;
  }

  #endregion

  #region RecordClosing

  /// <summary>
  /// Stores the handler in committing.
  /// </summary>
  public void AddRecordClosing(CancelEventHandler handler)
  {
    committing += handler;
  }

  public void RemoveRecordClosing(CancelEventHandler handler)
  {
    committing -= handler;
  }

  #endregion

  #region RecordState

  /// <summary>
  /// Stores the handler in navigating.
  /// </summary>
  public void AddRecordState(ModelEventHandler handler)
  {
    navigating += handler;
  }

  public void RemoveRecordState(ModelEventHandler handler)
  {
    navigating -= handler;
  }

  #endregion

  #region RecordStateChanged

  /// <summary>
  /// Stores the handler in navigated.
  /// </summary>
  public void AddRecordStateChanged(ModelEventHandler handler)
  {
    navigated += handler;
  }

  public void RemoveRecordStateChanged(ModelEventHandler handler)
  {
    navigated -= handler;
  }

  #endregion

  #region SortChanged

  /// <summary>
  /// Stores the handler in recordInserted.
  /// </summary>
  public void AddSortChanged(EventHandler handler)
  {
    recordInserted += handler;
  }

  public void RemoveSortChanged(EventHandler handler)
  {
    recordInserted -= handler;
  }

  #endregion

  #region FilterChanged

  public void AddFilterChanged(EventHandler handler)
  {
    filterChangedHandler += handler;
  }

  public void RemoveFilterChanged(EventHandler handler)
  {
    filterChangedHandler -= handler;
  }

  protected void RaiseFilterChanged(EventArgs e)
  {
    if ( filterChangedHandler != null )
    {
      filterChangedHandler(this, e);
    }
  }

  #endregion

  #region RecordsLoaded

  public void AddRecordsLoaded(EventHandler handler)
  {
    recordsLoadedHandler += handler;
  }

  public void RemoveRecordsLoaded(EventHandler handler)
  {
    recordsLoadedHandler -= handler;
  }

  protected void RaiseRecordsLoaded(EventArgs e)
  {
    if ( recordsLoadedHandler != null )
    {
      recordsLoadedHandler(this, e);
    }
  }

  #endregion

  #region RowActivated

  public void AddRowActivated(EventHandler handler)
  {
    rowActivatedHandler += handler;
  }

  public void RemoveRowActivated(EventHandler handler)
  {
    rowActivatedHandler -= handler;
  }

  protected void RaiseRowActivated(EventArgs e)
  {
    if ( rowActivatedHandler != null )
    {
      rowActivatedHandler(this, e);
    }
  }

  #endregion

  #region RowSelected

  public void AddRowSelected(EventHandler handler)
  {
    rowSelectedHandler += handler;
  }

  public void RemoveRowSelected(EventHandler handler)
  {
    rowSelectedHandler -= handler;
  }

  protected void RaiseRowSelected(EventArgs e)
  {
    if ( rowSelectedHandler != null )
    {
      rowSelectedHandler(this, e);
    }
  }

  #endregion

  #region CellActivated

  public void AddCellActivated(EventHandler handler)
  {
    cellActivatedHandler += handler;
  }

  public void RemoveCellActivated(EventHandler handler)
  {
    cellActivatedHandler -= handler;
  }

  protected void RaiseCellActivated(EventArgs e)
  {
    if ( cellActivatedHandler != null )
    {
      cellActivatedHandler(this, e);
    }
  }

  #endregion

  #region CellChanged

  public void AddCellChanged(EventHandler handler)
  {
    cellChangedHandler += handler;
  }

  public void RemoveCellChanged(EventHandler handler)
  {
    cellChangedHandler -= handler;
  }

  protected void RaiseCellChanged(EventArgs e)
  {
    if ( cellChangedHandler != null )
    {
      cellChangedHandler(this, e);
    }
  }

  #endregion

  #region RecordDeleting

  public void AddRecordDeleting(RecordGrid.RecordDeletingHandler handler)
  {
    recordDeletingHandler += handler;
  }

  public void RemoveRecordDeleting(RecordGrid.RecordDeletingHandler handler)
  {
    recordDeletingHandler -= handler;
  }

  /// <summary>
  /// Subscribers get an ErrorResolution, which they can use to shape how the delete proceeds.
  /// </summary>
  protected void RaiseRecordDeleting(RecordGrid.ErrorResolution e)
  {
    if ( recordDeletingHandler != null )
    {
      recordDeletingHandler(this, e);
    }
  }

  #endregion

  #region Expanded

  public void AddExpanded(EventHandler handler)
  {
    expandedHandler += handler;
  }

  public void RemoveExpanded(EventHandler handler)
  {
    expandedHandler -= handler;
  }

  protected void RaiseExpanded(EventArgs e)
  {
    if ( expandedHandler != null )
    {
      expandedHandler(this, e);
    }
  }

  #endregion

  #region RecordInserting

  public void AddRecordInserting(RecordGrid.RecordGridInsertEventHandler handler)
  {
    recordInsertingHandler += handler;
  }

  public void RemoveRecordInserting(RecordGrid.RecordGridInsertEventHandler handler)
  {
    recordInsertingHandler -= handler;
  }

  protected void RaiseRecordInserting(RecordGridInsertEventArgs e)
  {
    if ( recordInsertingHandler != null )
    {
      recordInsertingHandler(this, e);
    }
  }

  #endregion

  #region ResettingRecords

  public void AddResettingRecords(CancelEventHandler handler)
  {
    resettingRecordsHandler += handler;
  }

  public void RemoveResettingRecords(CancelEventHandler handler)
  {
    resettingRecordsHandler -= handler;
  }

  /// <summary>
  /// Subscribers may set Cancel on the shared CancelEventArgs, and the caller reads it after all of
  /// them have run.
  /// </summary>
  protected virtual void OnResettingRecordCollection(CancelEventArgs e)
  {
    if ( resettingRecordsHandler != null )
    {
      resettingRecordsHandler(this, e);
    }
  }

  #endregion

  #region LayoutReInitialized

  public void AddLayoutReInitialized(InitializeLayoutEventHandler handler)
  {
    layoutReInitializedHandler += handler;
  }

  public void RemoveLayoutReInitialized(InitializeLayoutEventHandler handler)
  {
    layoutReInitializedHandler -= handler;
  }

  protected virtual void OnLayoutReInitialized(InitializeLayoutEventArgs e)
  {
    if ( layoutReInitializedHandler != null )
    {
      layoutReInitializedHandler(this, e);
    }
  }

  #endregion
  #endregion
  #region Properties
  public bool IsCompact
  {
    get {return compactMode;}
  }
  public bool IsFiltered()
  {
    return filterActive;
  }
  /// <summary>
  /// Setting the flag reapplies the appearance of all top-level rows at once.
  /// </summary>
  public void IsFiltered(bool value)
  {
      filterActive = value;
      ApplyRowsAppearance ( Rows );
  }
  public RecordGridInsertMode InsertMode
  {
    get {return insertMode;}
  }
  /// <summary>
  /// True only when an active cell exists and is not disposed.
  /// </summary>
  public bool HasActiveCell()
  {
    {
      if ( this.ActiveCell != null )
      {
        UltraGridCell cell = this.ActiveCell;
        try
        {
          if ( cell != null )
          {
            // VerifyNotDisposed throws on a disposed cell; the catch turns that into false.
            cell.VerifyNotDisposed();
            return true;
          }
        }
        catch ( Exception )
        {}
        return false;
      }
      
      return false;
    }
  }
  /// <summary>
  /// Falls back to casting DataSource, which gives null when the source is not a RecordCollection.
  /// </summary>
  public RecordCollection Store()
  {
    // The grid control binds (and lays itself out) before it tells that its data source changed.
    return dataManager != null && dataManager == DataSource ? dataManager : DataSource as RecordCollection;
  }
  public ISelectionManager SelectionManager()
  {
    return selectionManager;
  }
  public bool IsSuspended
  {
    get {return suspendDepth>0;}
  }
  public string FocusedCaption()
  {
      return focusedCaptionText;
  }
  /// <summary>
  /// Storing a caption updates the grid text at once through UpdateCaption.
  /// </summary>
  public void FocusedCaption(string value)
  {
    {
      focusedCaptionText = value;

      UpdateCaption(false, false);
    }
  }
  public string UnfocusedCaption()
  {
      return savedFooter;
  }
  public void UnfocusedCaption(string value)
  {
    {
      savedFooter =value;

      UpdateCaption(false, false);
    }
  }
  public bool AllowAdd()
  {
    return addEnabled;
  }
  /// <summary>
  /// Only stores the flag; nothing here reacts to the change.
  /// </summary>
  public void AllowAdd(bool value)
  {
    addEnabled=value;
  }
  public bool AllowDelete
  {
    get {return deleteEnabled;}
    set {deleteEnabled=value;}
  }
  public bool IsRecordMode()
  {
      return this.recordModeOn;
  }
  /// <summary>
  /// Only stores the flag, which InsertRecord checks before doing any insert.
  /// </summary>
  public void IsRecordMode(bool value)
  {
      recordModeOn = value;
  }

  #endregion
}
