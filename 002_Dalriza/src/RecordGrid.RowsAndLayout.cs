/*
 * Keeps the grid's row styling, record insertion, outline expansion and band layout in step with
 * the bound record store and the current view definition held in dropTarget. List-change
 * notifications from the store reach HandleDataSourceChanged, which either records them as
 * pending, defers them or refreshes and repaints the grid. InsertRecord sets compactMode for its
 * whole run, so the notifications its own add causes are dropped, and it refreshes and activates
 * the new row itself. InitializeBandLayout rebuilds band 0 from the view's column list, scaling
 * widths by a character width cached in cachedRowSize. Row appearance is then reapplied row by
 * row, recursing into child bands.
 */
using System;
using System.ComponentModel;
using System.Drawing;

#region Dalriza Namespaces
using Dalriza.Record;
#endregion Dalriza Namespaces

#region Infragistics Namespaces
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
#endregion // Infragistics Namespaces

///<summary>
/// Custom Infragistics DataGrid.
///</summary>
public partial class RecordGrid : Infragistics.Win.UltraWinGrid.UltraGrid
{
    /// <summary>
    /// 	Applies the row and row selector appearance for a single row of the list managed by the grid.
    /// </summary>
    /// <param name="row"></param>
    protected void ApplyRowAppearance(Infragistics.Win.UltraWinGrid.UltraGridRow row)
    {
        // Rows that IsNonDataRow reports get no styling at all.
        if (this.IsNonDataRow(row))
            return;

        // Every exception raised while styling this row is swallowed, so a failing record lookup,
        // event handler or appearance setter ends work on this row only, and ApplyRowsAppearance
        // goes on to the next row.
        try
        {
            // only if we have a list
            if (this.Store() != null)
            {
                // fetch the record
                GridRecord record = this.GetRecord(row);

                // handle fading
                if (depthLimit < 5)
                {
                    // Fade grey is 255 - 5 * (5 - depthLimit), clamped to 0..255: depthLimit 3
                    // gives 245, 0 gives 230, and -50 gives -20, which is clamped to 0 (black). It
                    // is written to the layout-wide row appearance, so it affects every row, not
                    // just this one.
                    int val = Math.Max(0, Math.Min(255, (255 - (5 * (5 - depthLimit)))));
                    Color fadeColor = Color.FromArgb(val, val, val);
                    Color current = this.DisplayLayout.Override.RowAppearance.BackColor;

                    // The shared appearance is only written when it differs, so calling this once
                    // per row does not keep reassigning the same colour.
                    if (!current.Equals(fadeColor))
                    {
                        this.DisplayLayout.Override.RowAppearance.BackColor = fadeColor;
                    }
                }
                else if (this.DisplayLayout.Override.RowAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                {
                    // At depthLimit 5 or above, a fade set earlier is cleared so the grid default
                    // returns. HasPropertyBeenSet keeps this from resetting a colour that was
                    // never set.
                    this.DisplayLayout.Override.RowAppearance.ResetBackColor();
                }

                // row dividers are always silver
                if (this.DisplayLayout.Override.RowAppearance.BorderColor != Color.Silver)
                {
                    // Border colour lives on the shared row appearance and is only written when it
                    // differs from silver.
                    this.DisplayLayout.Override.RowAppearance.BorderColor = Color.Silver;
                }
                // HasRowAlternateAppearance is checked first, so the alternate appearance is only
                // read and changed when one already exists.
                if (this.DisplayLayout.Override.HasRowAlternateAppearance && this.DisplayLayout.Override.RowAlternateAppearance.BorderColor != Color.Silver)
                {
                    this.DisplayLayout.Override.RowAlternateAppearance.BorderColor = Color.Silver;
                }

                // default appearance
                if (record != null && !this.hiddenRecords.ContainsKey(record.RecordId))
                {
                    // Only a non-null record that is not in hiddenRecords is restyled and raises
                    // ActiveRowChanged. Other rows keep whatever selector appearance they already
                    // had.
                    row.RowSelectorAppearance = defaultSelectorAppearance;

                    // matching records appearance
                    if (this.matchingRecords != null)
                    {
                        // The loop does not break. Every match sets the same value, chosen by
                        // IsFiltered: matchedSelectorAppearance when filtered,
                        // unmatchedSelectorAppearance otherwise. Rows with no match keep
                        // defaultSelectorAppearance.
                        foreach (GridRecord match in this.matchingRecords)
                        {
                            if (match.Matches(record))
                            {
                                if (this.IsFiltered())
                                    row.RowSelectorAppearance = matchedSelectorAppearance;
                                else
                                    row.RowSelectorAppearance = unmatchedSelectorAppearance;
                            }
                        }
                    }

                    // apply any style list based formatting
                    this.RaiseActiveRowChanged(new ActiveRowEventArgs(row, record, this.dropTarget));
                }
            }
        }
        #region Ignored Exceptions
        catch
        {
            ;
        }
        #endregion Ignored Exceptions
    }

    /// <summary>
    ///		Recursive method - provides a way to iterate through each row in all childbands
    ///		and apply any conditional formatting.
    /// </summary>
    /// <param name="rows"></param>
    protected void ApplyRowsAppearance(RowsCollection rows)
    {
        // Pre-order, depth-first walk: each row is styled before the rows of its child bands, and
        // recursion depth equals band depth.
        foreach (UltraGridRow row in rows)
        {
            this.ApplyRowAppearance(row);
            if (row.ChildBands != null)
            {
                foreach (UltraGridChildBand childBand in row.ChildBands)
                {
                    // Each child band's rows go through the same walk, so every nested level is
                    // reached.
                    this.ApplyRowsAppearance(childBand.Rows);
                }
            }
        }
    }

    // Handles changes in the bound record list
    protected void HandleDataSourceChanged(Object sender, ListChangedEventArgs e)
    {
        // InsertRecord holds compactMode true for its whole run, so notifications caused by its
        // own add are dropped entirely, not even marked pending. InsertRecord refreshes the grid
        // itself afterwards.
        if (this.compactMode)
        {
            return;
        }

        // While updates are suspended, only Reset, ItemAdded and ItemDeleted mark
        // hasPendingChanges. Moves and item changes are not recorded, and nothing is invalidated.
        if (this.IsUpdateSuspended())
        {
            switch (e.ListChangedType)
            {
                case (ListChangedType.Reset):
                case (ListChangedType.ItemAdded):
                case (ListChangedType.ItemDeleted):
                    {
                        this.hasPendingChanges = true;
                        break;
                    }
            }
            return;
        }

        // Only notifications whose sender is the current store are acted on. Others cause neither
        // a refresh nor a repaint.
        if (sender == this.Store())
        {
            switch (e.ListChangedType)
            {
                case (ListChangedType.Reset):
                case (ListChangedType.ItemAdded):
                case (ListChangedType.ItemDeleted):
                // ItemChanged and other change types skip the refresh below but still reach the
                // Invalidate call.
                case (ListChangedType.ItemMoved):
                    {
                        // With pendingForceRefresh set, the refresh is deferred: PendingRowResize
                        // is flagged, and only Reset and ItemDeleted are handed back to the store
                        // through ForceListChanged. Added and moved items only set the flag.
                        if (this.pendingForceRefresh)
                        {
                            this.PendingRowResize = true;
                            switch (e.ListChangedType)
                            {
                                case (ListChangedType.Reset):
                                case (ListChangedType.ItemDeleted):
                                    {
                                        this.Store().ForceListChanged(e);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // A plain view still waiting for its records' fields is laid out again.
                            this.RefreshGrid(this.dropTarget != null && this.dropTarget.IsRecordFieldsView(), true, true, true, false);
                        }
                        break;
                    }
            }

            // Repaints the grid and its child controls for every store notification that passed
            // the checks above.
            this.Invalidate(true);
        }
    }

    /// <remarks>
    /// Adds a new row, positioned having no ActiveCell
    /// </remarks>
    /// <returns>The created Row</returns>
    protected UltraGridRow AddRecord(GridRecord parent)
    {
        // A null column key means no cell is chosen as ActiveCell after the insert, and append is
        // false.
        return this.InsertRecord(parent, (string)null, false);
    }

    /// <remarks>
    /// Method used everywhere to add a new row
    /// </remarks>
    protected UltraGridRow InsertRecord(GridRecord parent, string columnKey, bool append)
    {
        // check for edit mode on the cell/row and cancel any edit event
        if (this.HasActiveCell() && this.ActiveCell.IsInEditMode)
        {
            // Leaving edit mode first pushes any pending cell value before the insert begins.
            this.PerformAction(UltraGridAction.ExitEditMode);
        }

        UltraGridRow newRow = null;
        // compactMode stays true until the outer finally. Every exit path resets it, including
        // cancellation, early returns and rethrown exceptions.
        this.compactMode = true;

        try
        {
            System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs();

            // Call our PreChange event so they can query for user permissions
            this.RaiseCommitting(cancelArgs);
            // Committing handlers can veto the insert. In that case nothing is added, but the
            // finally block still runs and RecordInsertCompleted is raised.
            if (!cancelArgs.Cancel)
            {
                // Lookup and validate the data source
                if (this.Store() != null)
                {
                    // activeRecord is the record the new one is positioned against. It comes from
                    // the active cell's row, then is replaced by the active row's record when that
                    // row is visible.
                    GridRecord activeRecord = null;
                    // Get the initial row state
                    if (this.HasActiveCell())
                    {
                        if (this.ActiveCell.IsInEditMode)
                        {
                            this.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        // Checked again because exiting edit mode can leave the grid with no
                        // active cell.
                        if (this.HasActiveCell())
                        {
                            activeRecord = this.GetRecord(this.ActiveCell.Row);
                        }
                    }
                    if (this.ActiveRow != null && !this.ActiveRow.Hidden)
                    {
                        activeRecord = this.GetRecord(this.ActiveRow);
                        // Uncommitted changes on the active row are committed before the new
                        // record is added, but only while its record is still in edit.
                        if (this.ActiveRow.DataChanged && activeRecord != null && activeRecord.IsEdit)
                        {
                            this.CommitRow(this.ActiveRow, true);
                        }
                    }

                    // Cancel existing edit
                    if (this.PendingRecord != null)
                    {
                        // A pending record that is valid and new is ended, which finishes its edit
                        // before a new one begins. Otherwise it is just dropped.
                        if (this.PendingRecord.IsValid && this.PendingRecord.IsNew)
                        {
                            this.PendingRecord.EndEdit();
                        }
                        this.PendingRecord = null;
                    }

                    // Prepare list for the scope of this innate add operation
                    try
                    {
                        // Failures while committing or preparing the store go to ErrorHandler (the
                        // false argument is passed through), and the insert carries on.
                        this.CommitData();
                        this.Store().PrepareForAddNew();
                    }
                    catch (System.Exception ex)
                    {
                        ErrorHandler.GetInstance().HandleException(ex, false);
                    }

                    GridRecord newRecord = null;

                    try
                    {
                        // compose a record event argument
                        RecordGridInsertEventArgs insertArgs = new RecordGridInsertEventArgs(parent, activeRecord, append, insertMode);
                        // RecordInserting handlers can cancel the insert or supply the record to
                        // use. When they supply none, the store creates one below.
                        this.RaiseRecordInserting(insertArgs);

                        // halt operation if cancel
                        if (insertArgs.GetIsCancelled())
                        {
                            return null;
                        }

                        // apply record returned by the event through the record event hook
                        newRecord = insertArgs.GetParentRecord();

                        // Attempt to add new Row to list data
                        if (newRecord == null)
                        {
                            // add a new record since no new record was provided through handlers
                            newRecord = this.Store().AddNewRecord(false);
                        }

                        // update the record if we are able
                        if (newRecord != null)
                        {
                            // First of three BeginRecordDataUpdate/EndRecordDataUpdate(false)
                            // brackets around the new record. Each End is in a finally, so the
                            // bracket closes even when the work inside throws.
                            newRecord.BeginRecordDataUpdate();

                            try
                            {
                                // reapply a potentially updated parent record
                                if (insertArgs.IsHandled())
                                {
                                    // When handled, the parent is replaced by the handler's source
                                    // record. That parent is later linked at SetParent.
                                    parent = insertArgs.GetSourceRecord();
                                }
                            }
                            finally
                            {
                                newRecord.EndRecordDataUpdate(false);
                            }
                        }
                        else
                        {
                            // Neither a handler nor the store produced a record: the user hears a
                            // beep and null is returned.
                            AlertService.Beep();
                            return null;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Only the first failure in this block is rethrown out of InsertRecord,
                        // after the outer finally runs. Nothing in this method clears
                        // insertErrorReported, so later failures only beep and return null.
                        if (!this.insertErrorReported)
                        {
                            this.insertErrorReported = true;
                            throw ex;
                        }
                        AlertService.Beep();
                        return null;
                    }

                    // if the current list didn't cancel the record, then work with the new record
                    if (newRecord != null)
                    {
                        // Second bracket: starts the record's edit, remembers its id in
                        // newRecordId, and links it into the hierarchy.
                        newRecord.BeginRecordDataUpdate();

                        try
                        {
                            // allow responsive fields to be ready to process
                            newRecord.BeginEdit();

                            // this is to prevent us from selecting this row when the grid refreshes
                            this.newRecordId = newRecord.RecordId;

                            // set the parent if possible in a hierarchical grid
                            if (this.dataManager.SupportsParentChildRelationships)
                            {
                                // Only when the data manager supports parent-child relationships:
                                // the record is attached to the parent, then its parent chain and
                                // the record itself are set expanded.
                                newRecord.SetParent(parent);
                                newRecord.ExpandAllParents(true);
                                newRecord.SetExpansionState(true);
                            }
                        }
                        finally
                        {
                            newRecord.EndRecordDataUpdate(false);
                        }
                    }
                    else
                    {
                        return null;
                    }

                    // Third bracket: positioning against the active record, then ending the edit.
                    newRecord.BeginRecordDataUpdate();

                    ExpansionBatch expansion = null;
                    try
                    {
                        // update the parent smartly if insert positioned new child
                        if (this.GetSelectingEnabled())
                        {
                            // Related properties are copied from the active record only when
                            // selecting is enabled and insertMode is InsertBefore or InsertAfter.
                            // After a successful insert, insertMode is set back to InsertAfter
                            // further down.
                            if (insertMode == RecordGridInsertMode.InsertBefore || insertMode == RecordGridInsertMode.InsertAfter)
                            {
                                if (newRecord != null && activeRecord != null)
                                {
                                    newRecord.PropagateRelatedProperties(activeRecord);
                                }
                            }
                        }

                        // attempt to provide a default state for this new record
                        // if an active record exists...
                        expansion = this.InsertRecord(newRecord, activeRecord, insertMode);

                        // end editing; enforce validity
                        if (newRecord != null)
                        {
                            // SetInternalRefresh is held true only around EndEdit and is cleared
                            // in the finally. Any exception from EndEdit is discarded, and the
                            // record stays in the store.
                            this.SetInternalRefresh(true);
                            try
                            {
                                newRecord.EndEdit();
                            }
                            catch (System.Exception)
                            {
                            }
                            finally
                            {
                                this.SetInternalRefresh(false);
                            }
                        }
                    }
                    finally
                    {
                        newRecord.EndRecordDataUpdate(false);
                    }

                    // compose a record event argument
                    BindingInfo bindingInfo = new BindingInfo(newRecord, activeRecord, expansion);
                    // The requested column key travels in the binding info. Navigating handlers
                    // may replace it, and a non-null label then chooses the active cell.
                    bindingInfo.Label(columnKey);

                    // assign the record being edited
                    this.PendingRecord = newRecord;

                    // run the responsive field events
                    bindingInfo.IsEditable(true);
                    // PendingRecord is assigned before this call, so it is already set while
                    // Navigating handlers run.
                    this.RaiseNavigating(bindingInfo);

                    // halt operation if cancel
                    if (!bindingInfo.IsCancelled())
                    {
                        if (bindingInfo.GetLabel() != null)
                        {
                            columnKey = bindingInfo.GetLabel();
                        }

                        // signify change completion
                        bool completed = false;
                        // A handler that marks the binding completed clears PendingRecord, and the
                        // completed flag stops the restore step below from setting it again.
                        if (bindingInfo.IsCompleted())
                        {
                            this.PendingRecord = null;
                            completed = true;
                        }

                        // Selection is updated and the grid refreshed before FindRow looks for the
                        // new record, so the search runs over the refreshed rows.
                        this.UpdateSelection(false);

                        // refresh the existing list positioning
                        this.RefreshGrid(false, true, false, true, false);

                        // assign the active row
                        this.insertMode = RecordGridInsertMode.InsertAfter;
                        // FindRow may return null. Activation is then skipped and the method
                        // returns null, even though the record was added.
                        newRow = this.FindRow(newRecord, this.Rows, true);

                        // refresh the original row, if grouped
                        UltraGridRow activeRow;
                        // With a filter active in an Outlook-style view, ApplyGroupByValuesToRow
                        // is called with the active row and the new row.
                        // SaveScrollState/RestoreScrollState put the scroll position back around
                        // it.
                        if (newRow != null && activeRecord != null && this.GetFilterActive())
                        {
                            if (this.IsOutlookStyleView())
                            {
                                activeRow = this.FindRow(activeRecord, this.Rows, true);
                                if (activeRow != null)
                                {
                                    ScrollHelper scrollState = this.SaveScrollState(false);
                                    this.ApplyGroupByValuesToRow(activeRow, newRow);
                                    this.RestoreScrollState(scrollState, false);
                                }
                            }
                        }

                        // If something during refresh cleared PendingRecord without the edit being
                        // marked completed, the new record becomes pending again.
                        if (this.PendingRecord == null && !completed)
                        {
                            this.PendingRecord = newRecord;
                        }

                        // BeginUpdate/EndUpdate stop painting while ActiveRow and ActiveCell
                        // change. EndUpdate runs in a finally.
                        this.BeginUpdate();
                        try
                        {
                            if (newRow != null)
                            {
                                ScrollBounds scrollBounds = this.DisplayLayout.ScrollBounds;

                                // With record numbers shown, ScrollBounds is switched to
                                // ScrollToFill only while the row or cell is activated, then
                                // restored to its previous value.
                                if (this.showRecordNumbers)
                                {
                                    this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                                }

                                try
                                {
                                    this.ActiveRow = newRow;
                                    if (columnKey != null)
                                    {
                                        this.ActiveCell = newRow.Cells[columnKey];
                                    }
                                }
                                finally
                                {
                                    if (this.showRecordNumbers)
                                    {
                                        this.DisplayLayout.ScrollBounds = scrollBounds;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            this.EndUpdate();
                        }

                        // force active cell for the new row
                        try
                        {
                            // With no active cell, the grid moves to the first row's first cell,
                            // then to the first visible cell of the active row, and enters edit
                            // mode. Any exception from these actions is discarded.
                            if (this.ActiveCell == null)
                            {
                                this.PerformAction(UltraGridAction.FirstRowFirstCell);
                                this.ActivateFirstVisibleCell(this.ActiveRow);
                                this.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            else
                            {
                                ScrollBounds scrollBounds = this.DisplayLayout.ScrollBounds;

                                if (this.showRecordNumbers)
                                {
                                    this.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                                }

                                try
                                {
                                    this.PerformAction(UltraGridAction.EnterEditMode); // to insure a newly added record can always be edited
                                }
                                finally
                                {
                                    if (this.showRecordNumbers)
                                    {
                                        this.DisplayLayout.ScrollBounds = scrollBounds;
                                    }
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }

                        // Rows are refreshed and StateChanged is raised only on the path where
                        // Navigating was not cancelled.
                        this.RefreshRows(false);
                        this.RaiseStateChanged();
                    }
                    else
                    {
                        // On cancellation the record already added to the store stays there.
                        // Navigated is raised for it, PendingRecord is cleared, insert state is
                        // reset, and null is returned.
                        this.RaiseNavigated(new BindingInfo(newRecord));
                        this.PendingRecord = null;

                        this.ResetInsertState();
                    }
                }
            }
        }
        finally
        {
            // Runs on every exit path, so RecordInsertCompleted is raised even when the insert was
            // vetoed, cancelled or threw.
            this.compactMode = false;
            this.OnRecordInsertCompleted(EventArgs.Empty);
        }

        // The new grid row, or null when the insert was vetoed, cancelled, failed or its row was
        // not found.
        return newRow;
    }

    /// <remarks>
    /// Executes the logic that forces the branch to expand or contract on a up/down arrow click
    /// </remarks>
    protected void ToggleRowExpansion(UltraGridRow row)
    {
        // Acts only on data rows whose store has a name-level expansion column. Any other row is
        // left unchanged.
        if (row != null)
        {
            if (!this.IsNonDataRow(row))
            {
                if (this.Store() != null && this.Store().HasNameLevelExpansionColumn)
                {
                    try
                    {
                        // The cell at expansionColumnIndex must hold a GridRecord.ExpansionValue.
                        // Any other value leaves the row unchanged.
                        UltraGridCell cell = row.Cells[this.expansionColumnIndex];
                        if (cell != null)
                        {
                            GridRecord.ExpansionValue expansion = cell.Value as GridRecord.ExpansionValue;
                            if (expansion != null)
                            {
                                // The flag is flipped on the existing object, which is then
                                // assigned back to cell.Value, so the change goes through the cell
                                // before the row is committed and the rows are refreshed.
                                expansion.IsExpanded = !expansion.IsExpanded;
                                cell.Value = expansion;
                                this.CommitRow(row, true);
                                this.RefreshRows(false);
                            }
                        }
                    }
                    #region Ignored Exceptions
                    catch
                    {
                        // Any failure while toggling is swallowed, and the row keeps whatever
                        // state it reached.
                        ;
                    }
                    #endregion Ignored Exceptions
                }
            }
        }
    }

    #region Infragistics Event Overrides
    /// <remarks>
    /// Applies the defaults for the grid.
    /// </remarks>
    /// <param name="e"></param>
    protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
    {
        // The base class runs first, then the band layout is rebuilt with resetSorting true, so
        // band 0's sorted columns are cleared.
        base.OnInitializeLayout(e);
        this.InitializeBandLayout(e.Layout, true);
    }

    protected void InitializeBandLayout(UltraGridLayout layout, bool resetSorting)
    {
        // Without a data source nothing is configured and LayoutReInitialized is not raised.
        if (this.DataSource == null) return;

        // clean up any existing Row filters (caused failure before
        // when two calls with band 0 cleared would throw exceptions)
        if (layout.Bands.Count == 1)
        {
            layout.Bands[0].ColumnFilters.ClearAllFilters();
        }
        else
        {
            foreach (UltraGridBand band in layout.Bands)
            {
                band.ColumnFilters.ClearAllFilters();
            }
        }

        layout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;

        layout.ScrollBounds = ScrollBounds.ScrollToFill;

        // calculate the character width factor based on font size
        SizeF size = this.cachedRowSize;
        // size is the character-width unit used to scale column widths. It is remeasured only when
        // the layout's font has non-default settings, and either the layout is not DisplayLayout
        // (for example a print layout) or the cache is still empty.
        if (layout.Appearance.FontData.NonDefaultSettings != 0)
        {
            // recalc factor because a custom font is being used
            if ((layout != this.DisplayLayout) || (this.cachedRowSize.Width == 0))
            {
                // A remeasure happens only if the layout's font name is non-blank or its size
                // differs from the control's Font. Otherwise size keeps the cached value.
                bool fontChanged = false;
                string fontName = this.Font.Name;
                if (!StringUtil.IsNullOrWhiteSpace(layout.Appearance.FontData.Name))
                {
                    fontName = layout.Appearance.FontData.Name;
                    fontChanged = true;
                }

                float fontSize = this.Font.SizeInPoints;
                if (fontSize != layout.Appearance.FontData.SizeInPoints)
                {
                    fontSize = layout.Appearance.FontData.SizeInPoints;
                    fontChanged = true;
                }

                if (fontChanged)
                {
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        using (Font font = new Font(fontName, fontSize))
                        {
                            size = graphics.MeasureString(StringDecoder.DecodeString("\r3"), font);
                            // The measured width is halved to get the per-character unit.
                            size.Width = (size.Width / 2);
                        }
                    }

                    // Only DisplayLayout's measurement is cached. Other layouts use theirs just
                    // for this call.
                    if (layout == this.DisplayLayout)
                    {
                        this.cachedRowSize = size;
                    }
                }
            }
        }

        // ensure size is properly initilialized
        if (this.cachedRowSize.Width == 0)
        {
            // An empty cache is filled by measuring with the control's own Font and halving the
            // width, and size takes that value.
            this.cachedRowSize.Width = 8;
            using (Graphics graphics = this.CreateGraphics())
            {
                this.cachedRowSize = graphics.MeasureString(StringDecoder.DecodeString("\r3"), this.Font);
                this.cachedRowSize.Width = (this.cachedRowSize.Width / 2);
            }
            size = this.cachedRowSize;
        }


        RecordCollection store = this.Store();
        if (store != null)
        {
            // The name-level expansion column in band 0 gets an OutlineCellEditor, always-shown
            // buttons, and serves as the scroll tip field. This block uses DisplayLayout, not the
            // layout argument.
            string expansionColumn = store.GetNameLevelExpansionColumn();
            if (expansionColumn != null && this.DisplayLayout.Bands[0].Columns.Exists(expansionColumn))
            {
                this.DisplayLayout.Bands[0].Columns[expansionColumn].Editor = new OutlineCellEditor();
                this.DisplayLayout.Bands[0].Columns[expansionColumn].ButtonDisplayStyle = ButtonDisplayStyle.Always;
                this.DisplayLayout.Bands[0].ScrollTipField = expansionColumn;
            }

            this.DisplayLayout.Bands[0].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.DisplayLayout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
        }

        // select single cell
        layout.Override.SelectTypeCol = SelectType.SingleAutoDrag;

        // standard scrolling
        layout.ScrollStyle = ScrollStyle.Immediate;
        layout.PriorityScrolling = true;

        layout.Override.RowSelectorAppearance.ImageAlpha = Alpha.Opaque;
        layout.Override.RowSelectorAppearance.TextHAlign = HAlign.Center;
        layout.Override.RowSelectorAppearance.TextVAlign = VAlign.Middle;
        layout.Override.RowSelectorAppearance.FontData.Name = StringDecoder.DecodeString("\u001B(3;6");
        layout.Override.RowSelectorAppearance.FontData.SizeInPoints = 7.25f;
        // Per-layout state is reset here and rebuilt by the column loop: hyperlink columns are
        // re-added with AddColumnKey, and autoSizeRows is set again for multi-line columns.
        this.SetMaxRowIndex(0);
        this.ClearColumnKeys();
        this.autoSizeRows = false;

        // A grid given no view, or the plain view kept for a view the tree has no definition of,
        // lists the fields of its records' table (or, for a record list a model fills, the fields
        // of its records once it has some).
        if (this.dropTarget == null && (this.GetRecordFieldTable() != null || this.Store() is DataViewRecordList))
        {
            this.dropTarget = DropTarget.ForRecordFields();
        }
        // Record-field views get their columns generated from the record fields before the column
        // loop reads them.
        if (this.dropTarget != null && this.dropTarget.IsRecordFieldsView())
        {
            this.AddRecordFieldColumns(this.dropTarget, layout);
        }

        // The per-view setup is skipped when there is no view, or when a record-fields view has no
        // columns yet.
        if (this.dropTarget != null && !(this.dropTarget.IsRecordFieldsView() && this.dropTarget.GetColumns().Count == 0))
        {
            if (this.dropTarget.HasRowSizing())
            {
                layout.Bands[0].Override.RowSizing = this.dropTarget.GetRowSizing();
            }
            if (this.dropTarget.HasRowSizingAutoMaxLines())
            {
                layout.Bands[0].Override.RowSizingAutoMaxLines = this.dropTarget.GetRowSizingAutoMaxLines();
            }

            if (this.dropTarget.GetAllowRowFiltering())
            {
                layout.Override.AllowRowFiltering = DefaultableBoolean.True;
            }
            else
            {
                // Default hands the filtering choice back to the grid's own default.
                layout.Override.AllowRowFiltering = DefaultableBoolean.Default;
            }

            // All band-0 columns start hidden with no Tag, and only columns listed by the view are
            // shown again. The Tag marks a column already configured in this pass, so a key listed
            // twice is configured only once.
            foreach (UltraGridColumn column in base.DisplayLayout.Bands[0].Columns)
            {
                column.Hidden = true;
                column.Tag = null;
            }

            // position rises once per configured column, so visible order follows the view's list,
            // skipping keys that are missing or repeated.
            int position = 0;
            System.Type expansionType = typeof(GridRecord.ExpansionValue);
            foreach (ColumnInfo info in this.dropTarget.GetColumns())
            {
                try
                {
                    // Any exception while configuring a column is swallowed and the loop moves to
                    // the next column. Settings already applied to that column stay in place.
                    UltraGridColumn gridColumn = this.DisplayLayout.Bands[0].Columns[info.GetKey()];
                    if (gridColumn == null || gridColumn.Tag != null)
                    {
                        continue;
                    }

                    // update date/time editors
                    if (gridColumn.Editor is DateTimeEditor)
                    {
                        // Date/time columns get CustomDateTimeEditor, a fixed input mask, and the
                        // current culture's short date pattern as display format.
                        gridColumn.Editor = new CustomDateTimeEditor();
                        gridColumn.MaskInput = StringDecoder.DecodeString("||||||||||");
                        gridColumn.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    }

                    // Columns whose data type is an ExpansionValue filter with a
                    // RecordFilterComparer.
                    if (expansionType.IsAssignableFrom(gridColumn.DataType))
                    {
                        gridColumn.RowFilterComparer = new GridRecord.RecordFilterComparer(true);
                    }

                    // section for rendering/visibility
                    if (info.IsVisible())
                    {
                        gridColumn.Hidden = false;
                    }
                    else
                    {
                        gridColumn.Hidden = true;
                    }

                    if (info.IsMultiLine())
                    {
                        // One multi-line column is enough to turn on autoSizeRows for the whole
                        // grid.
                        autoSizeRows = true;
                    }

                    gridColumn.Header.VisiblePosition = position++;
                    gridColumn.Tag = info;

                    // custom header lables if necessary
                    if (info.GetCaption() != null)
                    {
                        gridColumn.Header.Caption = info.GetCaption();
                    }

                    // DPI aware grid sizing
                    int minWidth = info.ScaleWidth(info.GetMinWidth(), size.Width);
                    int maxWidth = info.ScaleWidth(info.GetMaxWidth(), size.Width);

                    // column width bind problem (resets max width to silly default sometimes)
                    gridColumn.MinWidth = 0; // reset
                    gridColumn.MaxWidth = maxWidth; // this sets a max for both the width and the min (due to that odd bug)
                    gridColumn.MinWidth = minWidth; // now update it correctly
                    // A view width of zero or less leaves the grid's own width.
                    if (info.GetWidth() > 0)
                    {
                        gridColumn.Width = info.ScaleWidth(info.GetWidth(), size.Width);
                    }

                    // section for field validation
                    if (info.HasValueList())
                    {
                        // The value list key is the view's list name plus a fixed suffix.
                        // GetOrCreateValueList returns the list for that key, which is then filled
                        // by name from ClipboardState.
                        string valueListKey = string.Concat(info.GetValueListName(), StringDecoder.DecodeString("\u000C\u0016"));
                        Infragistics.Win.ValueList valueList = this.GetOrCreateValueList(valueListKey, layout);
                        ClipboardState.FillValueList(info.GetValueListName(), valueList);
                        gridColumn.ValueList = valueList;
                    }

                    // representation of hyperlinks
                    if (info.IsHyperlink())
                    {
                        // Hyperlink columns edit on click and are recorded with AddColumnKey. The
                        // set was cleared by ClearColumnKeys above.
                        gridColumn.AutoEdit = true;
                        this.AddColumnKey(gridColumn.Key);
                    }

                    if (info.GetStyle() != Infragistics.Win.UltraWinGrid.ColumnStyle.Default)
                    {
                        gridColumn.Style = info.GetStyle();
                    }

                    if (info.HasDropDownList())
                    {
                        gridColumn.AutoEdit = true;
                        // Drop-down columns edit on click, and their value list is filled through
                        // PopulateValueList with autoEditColumns.
                        this.PopulateValueList(gridColumn, this.autoEditColumns);
                    }

                    // custom cell formatting
                    if (info.IsMultiLine())
                    {
                        gridColumn.CellMultiLine = DefaultableBoolean.True;
                    }
                    else
                    {
                        gridColumn.CellMultiLine = DefaultableBoolean.Default;
                    }

                    // section for provisioning filters
                    layout.Bands[0].ColumnFilters[info.GetKey()].FilterConditions.Clear();
                    // The column's filter conditions were cleared just above, so after every
                    // layout pass they match the view's definition exactly instead of being
                    // merged.
                    foreach (ColumnInfo.FilterCondition condition in info.GetFilterConditions())
                    {
                        layout.Bands[0].ColumnFilters[info.GetKey()].FilterConditions.Add(condition.GetOperator(), condition.GetValue());
                    }
                    layout.Bands[0].ColumnFilters[info.GetKey()].LogicalOperator = info.GetLogicalOperator();
                    gridColumn.AllowRowFiltering = info.GetAllowRowFiltering();

                    // section for provisioning validation metadata
                    gridColumn.MinValue = info.GetMinValue();
                    gridColumn.MaxValue = info.GetMaxValue();
                    gridColumn.Nullable = info.GetNullable();
                    gridColumn.NullText = info.GetNullText();

                }
                #region Ignored Exceptions
                catch (System.Exception)
                {
                }
                #endregion // Ignored Exceptions
            }

            // ResizeAllColumns fits the columns to the grid width. Otherwise the widths set above
            // are kept as they are.
            if (this.dropTarget.GetAutoFitColumns())
            {
                layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            }
            else
            {
                layout.AutoFitStyle = AutoFitStyle.None;
            }

            layout.Override.HeaderClickAction = this.dropTarget.GetHeaderClickAction();
            // Clearing sorted columns also removes group-by columns. It only happens when
            // resetSorting is true, as passed by OnInitializeLayout.
            if (resetSorting)
            {
                layout.Bands[0].SortedColumns.Clear();    // one time reset only
            }

            // implement grouping
            if (this.dropTarget.GetGroupingEnabled())
            {
                // Group-by box visibility depends only on GetShowGroupByBox, in both branches.
                layout.GroupByBox.Hidden = true;
                if (this.dropTarget.GetShowGroupByBox())
                {
                    layout.GroupByBox.Hidden = false;
                }

                try
                {
                    // Each group-by key that exists in band 0 and is not already sorted is added
                    // as an ascending group-by sort column. Any failure here leaves grouping
                    // partly applied.
                    layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                    foreach (string groupByKey in this.dropTarget.GetGroupByColumns())
                    {
                        if (layout.Bands[0].Columns.Exists(groupByKey) && !layout.Bands[0].SortedColumns.Exists(groupByKey))
                        {
                            layout.Bands[0].SortedColumns.Add(groupByKey, false, true);
                        }
                    }

                    // expand all group rows on initial grid load
                    this.ExpandAllGroupRows();
                }
                #region Ignored Exceptions
                catch
                {
                    ;
                }
                #endregion Ignored Exceptions
            }
            else
            {
                layout.GroupByBox.Hidden = true;
                if (this.dropTarget.GetShowGroupByBox())
                {
                    layout.GroupByBox.Hidden = false;
                }
            }

            // Widths of visible columns are applied again, after AutoFitStyle and grouping have
            // been changed. A column that cannot be found or sized is skipped.
            foreach (ColumnInfo info in this.dropTarget.GetColumns())
            {
                try
                {
                    UltraGridColumn gridColumn = this.DisplayLayout.Bands[0].Columns[info.GetKey()];
                    if (info.IsVisible() && info.GetWidth() > 0)
                    {
                        int width = info.ScaleWidth(info.GetWidth(), size.Width);
                        gridColumn.Width = width;
                    }
                }
                #region Ignored Exceptions
                catch (System.Exception)
                {
                }
                #endregion Ignored Exceptions
            }
        }

        // raise the event that lets users know the layout was reinitialized
        this.OnLayoutReInitialized(new InitializeLayoutEventArgs(layout));
    }

    /// <summary>
    /// Print layouts get the same row-selector appearance as InitializeBandLayout sets on screen,
    /// plus a row-selector width from GetRowHeightForCount. For parent-child records the print rows
    /// go through UpdateFilteredRows. The base class runs last, after these settings are in place.
    /// </summary>
    protected override void OnInitializePrint(Infragistics.Win.UltraWinGrid.CancelablePrintEventArgs e)
    {
        // set the appearances
        e.PrintLayout.Override.RowSelectorAppearance.ImageAlpha = Alpha.Opaque;
        e.PrintLayout.Override.RowSelectorAppearance.TextHAlign = HAlign.Center;
        e.PrintLayout.Override.RowSelectorAppearance.TextVAlign = VAlign.Middle;
        e.PrintLayout.Override.RowSelectorAppearance.FontData.Name = StringDecoder.DecodeString("\u001B(3;6");
        e.PrintLayout.Override.RowSelectorAppearance.FontData.SizeInPoints = 7.25f;
        e.PrintLayout.Override.RowSelectorWidth = this.GetRowHeightForCount();


        if (this.SupportsParentChildRecords())
        {
            this.UpdateFilteredRows(e.PrintLayout.Rows);
        }

        base.OnInitializePrint(e);
    }
    #endregion //Infragistics Event Overrides

    /// <summary>
    /// Print preview adds nothing of its own and goes straight to the base class.
    /// </summary>
    protected override void OnInitializePrintPreview(Infragistics.Win.UltraWinGrid.CancelablePrintPreviewEventArgs e)
    {
        base.OnInitializePrintPreview(e);
    }
} //eclass
