/*
 * Decides row visibility, builds filter drop-down lists, records column layout changes and handles
 * errors for a grid whose rows carry GridRecord items. During filtering, each row's Hidden flag
 * combines the grid's own filter verdict, the data manager's record filter, whether the record's
 * ancestors are expanded, and the PendingRecord. The result is written into dictionaries keyed by
 * RecordId (filterHiddenRecords, collapsedRecords, parentVisibility, hiddenRecords). The
 * errorPending and cellDataErrorPending flags are set when an error is handled and cleared when a
 * cell changes or a row edit is cancelled, so repeated errors from one bad edit are cancelled
 * quietly. The Raise helpers invoke their delegate fields only when those fields are non-null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

public partial class RecordGrid : UltraGrid
{
    /// <summary>
    /// After a row edit is cancelled, clears the error state and the pending record, then
    /// re-applies the row's appearance once base handling has finished.
    /// </summary>
    protected override void OnAfterRowCancelUpdate(RowEventArgs e)
    {
      // Both flags are cleared first. An error that follows the cancel is then not cancelled by
      // the errorPending check in OnError.
      cellDataErrorPending = false;
      errorPending = false;
      base.OnAfterRowCancelUpdate(e);

      if (PendingRecord != null)
      {
        PendingRecord = null;
      }

      ApplyRowAppearance(e.Row);
    }

    /// <summary>
    /// Runs after the grid has decided whether a row passes its column filters, then recomputes the
    /// row's Hidden flag. Rows whose records are excluded by the data manager or that sit under a
    /// collapsed ancestor are hidden. In parent-child mode, a row that stays visible forces its
    /// expanded-path ancestors visible. A valid pending record is always shown. The final state is
    /// copied into hiddenRecords.
    /// </summary>
    protected override void OnFilterRow(FilterRowEventArgs e)
    {
      base.OnFilterRow(e);

      // Group-by rows and the filter row are left exactly as the base class set them.
      if (IsGroupByRow(e.Row) || e.Row.IsFilterRow) { return; }

      try
      {
        // When the row has no GridRecord, only the grid's own filter verdict is applied (see the
        // else branch at the end).
        GridRecord bsrRecord = GetRecord(e.Row);

        if (bsrRecord != null)
        {
          object d_RecordId = bsrRecord.RecordId;

          // Starts as the grid's column-filter verdict and becomes true when the data manager's
          // record filter also excludes the record.
          System.Boolean b_RowFilteredOut = e.RowFilteredOut;

          if (dataManager.IsRecordFilterApplied() && !dataManager.IsRecordVisible(bsrRecord))
          {
            e.Row.Hidden = true;
            // Remembered by RecordId so that the parent-child check below treats this record as
            // filtered out, even on a later pass where the grid's verdict alone would keep it.
            filterHiddenRecords[bsrRecord.RecordId] = true;
            b_RowFilteredOut = true;
          }

          // A record under any collapsed ancestor is hidden whatever the filter says.
          // collapsedRecords holds only records hidden purely by collapse, so a record that is
          // also filtered out is removed from it.
          if (!Store().AreAllParentsExpanded(bsrRecord))
          {
            if (!e.Row.Hidden)
            {
              e.Row.Hidden = true;
            }

            if (!b_RowFilteredOut)
            {
              collapsedRecords[d_RecordId] = true;
            }
            else
            {
              collapsedRecords.Remove(d_RecordId);
            }
          }
          else
          {
            // Every ancestor is expanded, so the record is no longer hidden by collapse and
            // visibility depends on the filter alone.
            collapsedRecords.Remove(d_RecordId);

            // While refreshing, a visibility saved in parentVisibility overrides the filter
            // verdict. Ancestors made visible by the loop below are saved as false, so they stay
            // unhidden during the refresh.
            if (isRefreshing && parentVisibility.ContainsKey(d_RecordId))
            {
              System.Boolean b_Value = (bool)parentVisibility[d_RecordId];
              e.Row.Hidden = b_Value;
            }
            else if (b_RowFilteredOut)
            {
              if (!e.Row.Hidden)
              {
                e.Row.Hidden = true;
              }
            }
            else
              e.Row.Hidden = false;
          }

          // In parent-child mode, a record that survives filtering must keep its ancestor chain
          // reachable.
          if (SupportsParentChildRecords())
          {
            // An earlier data-manager exclusion still counts here, even when the grid's verdict on
            // this pass was "not filtered out".
            if (!b_RowFilteredOut && filterHiddenRecords.ContainsKey(bsrRecord.RecordId))
            {
              b_RowFilteredOut = true;
            }

            if (!b_RowFilteredOut)
            {
              System.Boolean b_HasRows = false;
              GridRecord bsrRecParent = Store().GetParentRecord(bsrRecord);

              // Walks up the parent chain one record at a time until GetParentRecord returns null.
              // Example: a visible grandchild whose hidden parent sits under an expanded
              // grandparent gets that parent unhidden and expandPending set. The grandparent is
              // marked false in parentVisibility as well.
              while (bsrRecParent != null)
              {
                UltraGridRow grdRow = GetGridRow(bsrRecParent.RecordId, Rows, false);

                if (grdRow != null)
                {
                  parentVisibility[bsrRecParent.RecordId] = false;
                  // An ancestor is unhidden only when its own ancestors are all expanded.
                  // Otherwise it stays hidden by collapse, and only its parentVisibility entry
                  // changes.
                  if (Store().AreAllParentsExpanded(bsrRecParent))
                  {
                    if (grdRow.Hidden)
                    {
                      expandPending = true;
                      b_HasRows = true;
                    }

                    grdRow.Hidden = false;
                  }
                }

                bsrRecParent = Store().GetParentRecord(bsrRecParent);
              }

              // Rows are rebuilt once per filtered row, and only when at least one ancestor
              // actually changed from hidden to visible.
              if (b_HasRows)
              {
                RebuildRows();
              }
            }
          }

          // The pending record stays visible even when the filters would hide it. A pending record
          // that is no longer valid is dropped at this point.
          if (PendingRecord != null)
          {
            if (PendingRecord.IsValid)
            {
              if (PendingRecord.EqualId(bsrRecord))
              {
                e.Row.Hidden = false;
              }
            }
            else
              PendingRecord = null;
          }

          // hiddenRecords mirrors the final Hidden state, after every rule above has been applied.
          if (e.Row.Hidden)
          {
            hiddenRecords[d_RecordId] = true;
          }
          else
          {
            hiddenRecords.Remove(d_RecordId);
          }
        }
        else
        {
          // Rows without a GridRecord simply follow the grid's column-filter result.
          e.Row.Hidden = e.RowFilteredOut;
        }

      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Fills a column's filter drop-down. When sorting is locked on a date column, the grid's list
    /// is replaced with a fixed set of entries. After base processing, DateTime columns get
    /// relative-date entries inserted after the first item, and ExpansionValue columns get two
    /// items replaced. Every list is then given at least 14 visible rows and a white background
    /// before subscribers are notified.
    /// </summary>
    protected override void OnBeforeRowFilterDropDownPopulate(BeforeRowFilterDropDownPopulateEventArgs e)
    {
      if (GetSortingLocked())
      {
        ColumnInfo eDBColAtts = e.Column.Tag as ColumnInfo;

        if (eDBColAtts != null && eDBColAtts.IsDateColumn())
        {
          // Marking the event handled and clearing the items means this method supplies the whole
          // list itself.
          e.Handled = true;

          e.ValueList.ValueListItems.Clear();

          // Each entry pairs a ColumnFilter, whose conditions are applied when the entry is
          // chosen, with its display text. This first filter carries no conditions at all.
          ColumnFilter oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Clear();

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("r\u001B66s"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Equals, StringDecoder.DecodeString("\u001Bk"));

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u001Bk"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, StringDecoder.DecodeString("\u001Btq"));

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u0008;41?>z\u001B)"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_6);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u001B)"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);

          e.ValueList.ValueListItems.Add(oFilter, GridFilterStrings.const_fclsEFXGridMain_4);

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);

          e.ValueList.ValueListItems.Add(oFilter, GridFilterStrings.const_fclsEFXGridMain_4);

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u0018)"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_8);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_8);

          e.ValueList.ValueListItems.Add(oFilter, GridFilterStrings.const_fclsEFXGridMain_6 + GridFilterStrings.const_fclsEFXGridMain_7);

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_9);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u0019)"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, StringDecoder.DecodeString("\u001Ertsp"));

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u001546#z\u001E)"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u0008;41?>"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, GridFilterStrings.const_fclsEFXGridMain_4);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u000F4(;41?>"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Match, StringDecoder.DecodeString("tq"));

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\n(35(3.3 ?>"));

          //-----------------------------

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
          // The last fixed entry matches cells equal to the empty string.
          oFilter.FilterConditions.Add(FilterComparisionOperator.Equals, string.Empty);

          e.ValueList.ValueListItems.Add(oFilter, StringDecoder.DecodeString("\u000F4*(35(3.3 ?>"));

          // Lets the drop-down show up to 14 items before scrolling.
          e.ValueList.MaxDropDownItems = 14;
        }
      }

      base.OnBeforeRowFilterDropDownPopulate(e);

      try
      {
        ColumnInfo eDBColAtts = e.Column.Tag as ColumnInfo;

        // Relative-date entries are added only for DateTime columns that carry a ColumnInfo,
        // whether or not the fixed list above was built.
        if (e.Column.DataType == typeof(DateTime) && eDBColAtts != null)
        {
          // Each Insert uses i_Pos and then increments it, so the 16 entries below keep their
          // written order starting at index 1. The item that was at index 1 ends up at index 17.
          int i_Pos = 1;

          // A list holding one item or none is left unchanged.
          if (e.ValueList.ValueListItems.Count > 1)
          {
            //-----------------------------

            DateTime dt_Now = DateTime.Today;
            // The dates are based on DateTime.Today, which is midnight of the current day.
            // DateUtil.EndOfDay supplies an inclusive upper bound for a given day.
            DateTime dt_Yesterday = DateTime.Today.AddDays(-1);

            // An And filter requires every condition to hold. This entry keeps dates up to one day
            // past GridRecord.MaximumDate.
            ColumnFilter oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, GridRecord.MaximumDate.AddDays(1));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u001454?s"));
            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Yesterday));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_18);
            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Yesterday));
            // The two conditions together keep dates after MaximumDate plus one day and up to the
            // end of yesterday.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThan, GridRecord.MaximumDate.AddDays(1));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_19);

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // A seven-day window running from midnight seven days before today through the end of
            // today.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now.AddDays(-7));
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u0016;).zmz\u001E;#)s"));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // Yesterday only: from midnight yesterday up to, but not including, midnight today.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now.AddDays(-1));
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThan, dt_Now);

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_21);

            //-----------------------------

            DateTime dt_WeekEnd = DateUtil.ToEndOfWeekSunday(dt_Now);
            // Keeps dates up to the end of the Sunday returned by DateUtil.ToEndOfWeekSunday for
            // today.
            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_WeekEnd));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_22);

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_WeekEnd));
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThan, GridRecord.MaximumDate.AddDays(1));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_23);

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, GridFilterStrings.const_fclsEFXGridMain_16);

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // Keeps dates up to the end of today that also lie after MaximumDate plus one day.
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now));
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThan, GridRecord.MaximumDate.AddDays(1));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString(""));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // Today only: from midnight today to before the end-of-day bound.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThan, DateUtil.EndOfDay(dt_Now));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString(""));

            //-----------------------------

            DateTime dt_Tomorrow = dt_Now.AddDays(1);
            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // Tomorrow only, built the same way as the entry for today.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Tomorrow);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThan, DateUtil.EndOfDay(dt_Tomorrow));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u000E575((5-s"));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);
            // From today through the end of the sixth day after today, which is seven calendar
            // days inclusive. The following entries widen this to 14 and 31 days ahead.
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now.AddDays(6)));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u0014?\".zmz\u001E;#)s"));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now.AddDays(14)));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u0014?\".zknz\u001E;#)s"));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);
            oFilter.FilterConditions.Add(FilterComparisionOperator.LessThanOrEqualTo, DateUtil.EndOfDay(dt_Now.AddDays(31)));

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString("r\u0014?\".z\u001754.2s"));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
            // Keeps any date from midnight today onward.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString(""));

            //-----------------------------

            oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.Or);
            // An Or filter, so it keeps rows dated today or later together with rows whose value
            // is DBNull.
            oFilter.FilterConditions.Add(FilterComparisionOperator.GreaterThanOrEqualTo, dt_Now);
            oFilter.FilterConditions.Add(FilterComparisionOperator.Equals, DBNull.Value);

            e.ValueList.ValueListItems.Insert(i_Pos++, oFilter, StringDecoder.DecodeString(""));

            // Raises the visible-item count to at least 19 without lowering a larger value.
            e.ValueList.MaxDropDownItems = Math.Max(e.ValueList.MaxDropDownItems, 19);

          }
        }
        else if (typeof(GridRecord.ExpansionValue).IsAssignableFrom(e.Column.DataType) && e.ValueList.ValueListItems.Count > 3)
        {
          // Removing index 2 twice drops the items at positions 2 and 3. Two replacements are then
          // inserted at those same positions. Example: [a,b,c,d,e] becomes [a,b,X,Y,e], where X
          // matches an empty string and Y matches a non-empty one.
          e.ValueList.ValueListItems.RemoveAt(2);
          e.ValueList.ValueListItems.RemoveAt(2);

          ColumnFilter oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
          oFilter.FilterConditions.Add(FilterComparisionOperator.Equals, string.Empty);


          e.ValueList.ValueListItems.Insert(2, oFilter, StringDecoder.DecodeString("r\u00186;41)s"));

          oFilter = new ColumnFilter(e.Column, FilterLogicalOperator.And);
          oFilter.FilterConditions.Add(FilterComparisionOperator.NotEquals, string.Empty);

          e.ValueList.ValueListItems.Insert(3, oFilter, GridFilterStrings.const_fclsEFXGridMain_16);
        }

        // Applies to every column, so any drop-down shows at least 14 items.
        if (e.ValueList != null && e.ValueList.MaxDropDownItems < 14)
        {
          e.ValueList.MaxDropDownItems = 14;
        }

      }
      catch {}

      // Set outside the try block, so the colours are applied even when building the list throws.
      e.ValueList.Appearance.BackColor = Color.White;
      e.ValueList.Appearance.BackColor2 = Color.White;

      // Subscribers receive the list only after every change above has been made.
      RaiseBeforeRowFilterDropDownPopulate(e);
    }

    /// <summary>
    /// Applies the same white background when the drop-down opens as when its list is populated.
    /// </summary>
    protected override void OnBeforeRowFilterDropDown(BeforeRowFilterDropDownEventArgs e)
    {
      base.OnBeforeRowFilterDropDown(e);

      e.ValueList.Appearance.BackColor = Color.White;
      e.ValueList.Appearance.BackColor2 = Color.White;
    }

    /// <summary>
    /// Saves column layout changes to dropTarget, except while the layout is being initialized or
    /// when there is no dropTarget. A resize saves every band-0 column's width as a fraction of the
    /// cached row width. Any other position change saves every column's visible position.
    /// </summary>
    protected override void OnAfterColPosChanged(AfterColPosChangedEventArgs e)
    {
      base.OnAfterColPosChanged(e);

      if (!this.InInitializeLayout && dropTarget != null)
      {
        if (e.PosChanged == PosChanged.Sized)
        {
          double d_DisplayWidth = cachedRowSize.Width;

          // Guards the division against a zero or negative row width. Example: a 120-pixel column
          // over a 600-pixel row gives 0.2, while with the fallback width of 8 it gives 15.
          if (d_DisplayWidth <= 0)
          {
            d_DisplayWidth = 8;
          }

          foreach (UltraGridColumn c in this.DisplayLayout.Bands[0].Columns)
          {
            double d_RatioWidth = ((double)c.Width) / d_DisplayWidth;

            dropTarget.SetColumnWidthRatio(c.Key, d_RatioWidth);
          }
        }
        else
        {
          // Maps each column key to its visible position within band 0, and the whole map is
          // passed to dropTarget in a single call.
          Hashtable h_Temp = new Hashtable();

          foreach (UltraGridColumn c in this.DisplayLayout.Bands[0].Columns)
          {
            h_Temp[c.Key] = c.Header.VisiblePositionWithinBand;
          }

          dropTarget.SetColumnPositions(h_Temp);
        }
      }
    }

    /// <summary>
    /// After a row becomes active, discards the pending record unless it is still valid and matches
    /// the new active record. It then raises ActiveRowChanged, passing the row, its record and
    /// dropTarget. Rows without a GridRecord raise nothing.
    /// </summary>
    protected override void OnAfterRowActivate()
    {
      base.OnAfterRowActivate();

      if (this.ActiveRow != null)
      {
        GridRecord bsrNewActive = GetRecord(this.ActiveRow);

        if (bsrNewActive != null)
        {
          if (PendingRecord != null)
          {
            if (!PendingRecord.IsValid || !PendingRecord.Matches(bsrNewActive))
            {
              PendingRecord = null;
            }
          }

          RaiseActiveRowChanged(new ActiveRowEventArgs(this.ActiveRow, bsrNewActive, dropTarget));
        }
      }
    }

    protected override ISelectionManager GetSelectionManager()
    {
      return selectionManager;
    }

    /// <summary>
    /// On entry, activates the first row of the band if no cell is active, then updates the caption
    /// and re-applies appearance to all rows. A disposed grid only runs the base handler.
    /// </summary>
    protected override void OnEnter(EventArgs e)
    {
      if (!IsDisposed)
      {
        if (ActiveCell == null)
        {
          // The first row is activated before base.OnEnter runs, so the grid already has an active
          // row when the base handler executes.
          PerformAction(UltraGridAction.FirstRowInBand);
        }
        base.OnEnter(e);
        UpdateCaption(true, false);
        ApplyRowsAppearance(Rows);
      }
      else
      {
        base.OnEnter(e);
      }
    }

    protected override void OnGotFocus(EventArgs e)
    {
      base.OnGotFocus(e);
      if (!IsDisposed)
      {
        UpdateCaption(true, false);
      }

    }

    /// <summary>
    /// isLeaving is true only while base.OnLeave runs. OnError and OnCellDataError check this flag
    /// and handle leave-time errors silently. The finally block resets the flag even if the base
    /// call throws.
    /// </summary>
    protected override void OnLeave(EventArgs e)
    {
      isLeaving = true;

      try
      {
        base.OnLeave(e);
        if (!IsDisposed)
        {
          UpdateCaption(false, true);
        }
      }
      finally
      {
        isLeaving = false;
      }
    }

    /// <summary>
    /// Invokes gridLoadedHandler with a new, empty EventArgs whenever that handler is set.
    /// </summary>
    protected void RaiseStateChanged()
    {
      if (gridLoadedHandler != null)
      {
        gridLoadedHandler(this, new EventArgs());
      }
    }

    /// <summary>
    /// Re-applies the layout through ApplyLayout with a fixed set of flags.
    /// </summary>
    protected void ReloadLayout()
    {
      ApplyLayout(false, true, true, true, false);
    }

    /// <summary>
    /// Before invoking recordValidatingHandler, commits any in-progress edit: it leaves edit mode,
    /// updates the row state and ends editing on a new or edited record. Exceptions thrown while
    /// committing are caught, so the handler still runs. When no handler is attached, nothing is
    /// committed.
    /// </summary>
    protected void RaiseRowActionRequested(RowOpenEventArgs e)
    {
      if (recordValidatingHandler != null)
      {
        try
        {
          if (HasActiveCell())
          {
            PerformAction(UltraGridAction.ExitEditMode);
          }

          if (e.GetRow() != null)
          {
            UpdateRowState(e.GetRow(), false);
            GridRecord record = GetRecord(e.GetRow());

            if (record != null)
            {
              if (record.IsNew || record.IsEdit)
              {
                record.EndEdit();
              }
            }
          }
        }
        catch (Exception)
        {
        }

        recordValidatingHandler(this, e);
      }
    }

    protected void RaiseViewStateChanged(CellSizingEventArgs e)
    {
      if (recordValidatedHandler != null)
      {
        recordValidatedHandler(this, e);
      }
    }

    protected void RaiseRefreshed(EventArgs e)
    {
      if (cellEditedHandler != null)
      {
        cellEditedHandler(this, e);
      }
    }

    protected void RaiseActiveRowChanged(ActiveRowEventArgs e)
    {
      if (activeRowChanged != null)
      {
        activeRowChanged(this, e);
      }
    }

    protected void RaiseCommitting(CancelEventArgs e)
    {
      if (committing != null)
      {
        committing(this, e);
      }
    }

    /// <summary>
    /// Virtual so that derived grids can change how the recordInserted delegate is raised.
    /// </summary>
    protected virtual void OnRecordInsertCompleted(EventArgs e)
    {
      if (recordInserted != null)
      {
        recordInserted(this, e);
      }
    }

    protected void RaiseNavigating(BindingInfo e)
    {
      if (navigating != null)
      {
        navigating(this, e);
      }
    }

    protected void RaiseNavigated(BindingInfo e)
    {
      if (navigated != null)
      {
        navigated(this, e);
      }
    }

    /// <summary>
    /// When a column's filter has just been emptied, restores the conditions and logical operator
    /// that dropTarget stores for that column. Unless the Excel-style filter UI is used, cached
    /// values are then cleared and the grid is refreshed.
    /// </summary>
    protected override void OnAfterRowFilterChanged(AfterRowFilterChangedEventArgs e)
    {
      base.OnAfterRowFilterChanged(e);

      if (e.Column.Band.ColumnFilters[e.Column] != null && e.Column.Band.ColumnFilters[e.Column].FilterConditions.Count == 0 && dropTarget != null)
      {
        ColumnInfo colMemory = dropTarget.GetColumnInfo(e.Column.Key);

        if (colMemory != null)
        {
          if (colMemory.GetFilterConditions().Count > 0)
          {
            // Each stored condition is re-added with its original operator and value, in the order
            // they are stored.
            foreach (ColumnInfo.FilterCondition childColumnLevelCriterias in colMemory.GetFilterConditions())
            {
              e.Column.Band.ColumnFilters[e.Column].FilterConditions.Add(childColumnLevelCriterias.GetComparisonOperator(),
                                                                         childColumnLevelCriterias.GetValue());
            }
          
            e.Column.Band.ColumnFilters[e.Column].LogicalOperator = colMemory.GetLogicalOperator();
          }
        }
      }

      if (!IsFilterUIExcelStyle())
      {
        ClearCachedValues(false);
        Refresh();
      }
    }

    /// <summary>
    /// Activates and selects a cell when none is active. It scans top-level rows in order, skips
    /// hidden ones, and descends through nested group-by rows to their first child. It then targets
    /// the first column in dropTarget's visible-column list. It stops at the first row that
    /// contains that column.
    /// </summary>
    protected void SelectFirstCell()
    {
      try
      {
        if (ActiveCell == null && Rows != null)
        {
          foreach (UltraGridRow row in Rows)
          {
            UltraGridRow activeRow = row;

            if (!activeRow.Hidden)
            {
              // A group-by row without child rows ends the descent, and the scan moves on to the
              // next top-level row.
              while (IsGroupByRow(activeRow))
              {
                UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)activeRow;

                if (groupByRow.Rows.Count > 0)
                {
                  activeRow = groupByRow.Rows[0];
                }
                else
                {
                  activeRow = null;
                  break;
                }
              }

              if (activeRow != null && dropTarget != null && dropTarget.GetVisibleColumns().Count > 0)
              {
                ColumnInfo visiColumn = (ColumnInfo)dropTarget.GetVisibleColumns()[0];

                // If the row lacks a cell for that column key, the scan continues with the next
                // row rather than failing.
                if (activeRow.Cells.Exists(visiColumn.GetKey()))
                {
                  UltraGridCell cell = activeRow.Cells[visiColumn.GetKey()];
                  ActiveCell = cell;
                  cell.Selected = true;
                  break;
                }
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }


    /// <summary>
    /// While suppressActiveRowChange is set, the base class is always told that the old cells were
    /// not deactivated.
    /// </summary>
    protected override bool OnActiveRowChange(UltraGridRow row, bool oldCellsDeactivated)
    {
      if (suppressActiveRowChange)
      {
        return base.OnActiveRowChange(row, false);
      }
      else
      {
        return base.OnActiveRowChange(row, oldCellsDeactivated);
      }
    }

    /// <summary>
    /// Cancels the grid's error when active-row changes are suppressed, when the grid lacks focus,
    /// or while an error is already pending or focus is leaving. errorPending is set on every call,
    /// so later errors stay cancelled until a cell change or row-edit cancel clears it. Data errors
    /// that are not cancelled are shown here and then cancelled.
    /// </summary>
    protected override void OnError(ErrorEventArgs e)
    {
      if (suppressActiveRowChange)
      {
        e.Cancel = true;
      }

      if (!ContainsFocus)
      {
        e.Cancel = true;
      }
      else if (errorPending || isLeaving)
      {
        e.Cancel = true;
      }

      // Set before any dialog appears, so errors raised while a dialog is open are cancelled too.
      errorPending = true;

      if (!e.Cancel)
      {
        if (e.ErrorType == ErrorType.Data && e.DataErrorInfo != null)
        {
          // search the chain of inner exceptions for a filter exception
          Exception ex = e.DataErrorInfo.Exception;
          // Walks down the InnerException chain until a FilterException is found or the chain
          // ends. Example: a FilterException two levels deep is found on the second pass of the
          // loop.
          FilterException efExp = ex as FilterException;
          while (ex != null && efExp == null)
          {
            ex = ex.InnerException;
            efExp = ex as FilterException;
          }
          if (efExp != null)
          {
            ShowDataError(efExp);
            e.Cancel = true;
          }
          // otherwise, show the exception through the message box as usual
          else
          {
            // Any other data error shows the grid's error text in an error message box with a
            // decoded caption. The error is then cancelled, so the base class adds no dialog of
            // its own.
            DialogHelper.ShowErrorMsg(e.ErrorText, StringDecoder.DecodeString("\u001E;.;z\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
          }
        }
      }

      base.OnError(e);
    }

    /// <summary>
    /// Wraps the FilterException in an ErrorResolution and passes it to RaiseRecordDeleting, where
    /// subscribers set its flags. The detail dialog is shown only if processing should continue.
    /// The logged and suppress-message flags clear cellDataErrorPending and errorPending
    /// respectively.
    /// </summary>
    protected void ShowDataError(FilterException efExp)
    {
      ErrorResolution e = new ErrorResolution(efExp);
      RaiseRecordDeleting(e);

      if (e.GetContinueProcessing())
      {
        DialogHelper.ShowErrorMsg(efExp.GetDetail(), StringDecoder.DecodeString("\u001E;.;z\u001F((5("), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      if (e.GetLogged())
      {
        cellDataErrorPending = false;
      }
      if (e.GetSuppressMessage())
      {
        errorPending = false;
      }
    }

    /// <summary>
    /// When a cell value is rejected and a data error is already pending, or focus is leaving, the
    /// original value is restored silently and edit mode is exited. Otherwise, if the active cell's
    /// column has an error message, that message is shown when the grid has focus. Without focus,
    /// the original value is restored instead. Either way, the grid's own error event is
    /// suppressed.
    /// </summary>
    protected override void OnCellDataError(CellDataErrorEventArgs e)
    {
      if (cellDataErrorPending || isLeaving)
      {
        e.RestoreOriginalValue = true;
        e.RaiseErrorEvent = false;
        e.StayInEditMode = false;
      }
      else
      {
        // Only non-forced exits are handled here. A forced exit falls through to the base class
        // with the event's settings unchanged.
        if (!e.ForceExit && HasActiveCell())
        {
          ColumnInfo eColAtt = this.ActiveCell.Column.Tag as ColumnInfo;
          if (eColAtt != null)
          {
            string s_errMsg = eColAtt.GetErrorMessage();

            if (s_errMsg != null && s_errMsg.Length > 0)
            {
              if (ContainsFocus)
              {
                DialogHelper.ShowErrorMsg(s_errMsg, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
              else
              {
                e.RestoreOriginalValue = true;
                e.StayInEditMode = false;
              }

              e.RaiseErrorEvent = false;
            }
          }
        }
      }

      // Set on every call, so a second data error before the next cell change takes the silent
      // restore path above.
      cellDataErrorPending = true;
      base.OnCellDataError(e);
    }

    /// <summary>
    /// Any cell change clears both pending flags, so the next error is reported normally.
    /// </summary>
    protected override void OnCellChange(CellEventArgs e)
    {
      cellDataErrorPending = false;
      errorPending = false;
      base.OnCellChange(e);
    }

  }
