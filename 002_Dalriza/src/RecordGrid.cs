using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Dalriza.Record;

/// <summary>
/// An <see cref="UltraGrid"/> subclass
/// </summary>
public partial class RecordGrid : Infragistics.Win.UltraWinGrid.UltraGrid
{
	/// <summary>
	/// Expand records above the specified outline level and collapse the others
	/// </summary>
	/// <param name="nLevel">The outline level to disclose</param>
	/// <param name="bWantUndo">Whether to record the expansion state for each row</param>
	/// <returns>A record of the changes</returns>
	public ExpansionBatch ExpandToLevel( int nLevel, bool bWantUndo )
	{
		nLevel = Math.Max(1, Math.Min(9, nLevel));

		CompositeAction bundle = null;
		if ( bWantUndo )
			bundle = new CompositeAction("" + nLevel.ToString());

		if ( this.Store() != null && this.SupportsParentChildRecords() )
		{
			ArrayList rows = new ArrayList( this.Store() ); // to avoid concurrent exceptions
			foreach ( GridRecord cr in rows )
			{
				if ( cr.GetOutlineLevel(true) + 1 < nLevel )
				{
					if ( !cr.GetExpansionState() )
					{
						ExpansionBatch action = cr.SetExpansionState(true, bWantUndo);
						if ( bWantUndo && action != null )
							bundle.AddAction(action);
					}
				}
				else if ( cr.GetOutlineLevel(true) + 1 >= nLevel )
				{
					if ( cr.GetExpansionState() )
					{
						ExpansionBatch action = cr.SetExpansionState(false, bWantUndo);
						if ( bWantUndo && action != null )
							bundle.AddAction(action);
					}
				}
			}
		}

		return bundle;
	}

	/// <summary>
	/// Outdents the current selection and its children
	/// </summary>
	/// <param name="bundle">The undo bundle</param>
	public void Outdent( CompositeAction bundle )
	{
		ArrayList selectedCRsWithChildren = this.SelectedRecordsWithChildren( true );
		UltraGridRow currentRow = this.ActiveRow;
		if ( this.SupportsParentChildRecords() && selectedCRsWithChildren.Count > 0 )
		{
			this.PerformAction(UltraGridAction.ExitEditMode);
			if ( currentRow != null && currentRow.DataChanged )
				this.UpdateRow(currentRow, false);

			foreach ( GridRecord crToEdit in selectedCRsWithChildren )
			{
				if ( crToEdit != null && crToEdit.CanOutdent )
					crToEdit.Outdent(bundle);
			}
			this.ApplyDocumentExpandedMode(true, true, true, true, false);
		}
	}

	/// <summary>
	/// Indents the active record to be a child of the record above it
	/// </summary>
	/// <param name="bundle">The undo bundle</param>
	public void Indent( CompositeAction bundle )
	{
		UltraGridRow currentRow = this.ActiveRow;
		GridRecord crToIndent = this.GetRecord(currentRow);
		if ( this.SupportsParentChildRecords() && crToIndent != null && currentRow != null && !currentRow.Hidden )
		{
			GridRecord crIndentUnder = this.FindPreviousSibling(crToIndent, currentRow, crToIndent.ParentId);

			// find a record to move the selected record(s) under
			GridRecord crMoveTo = this.FindPreviousSibling(crToIndent, currentRow, (crIndentUnder != null) ? crIndentUnder.RecordId : (object)GridRecord.TopLevelId);

			if ( crIndentUnder != null )
			{
				this.PerformAction(UltraGridAction.ExitEditMode);
				if ( currentRow != null && currentRow.DataChanged )
					this.UpdateRow(currentRow, false);

				// set the parentId to that record's id
				if ( bundle != null )
				{
					ParentChangeAction parentIdAction = new ParentChangeAction(crToIndent);
					bundle.AddAction(parentIdAction);
				}

				crToIndent.SetParent(crIndentUnder);

				// move the selected record/s directly under this
				if ( crMoveTo != null )
					crMoveTo.MoveUnder(crToIndent, bundle);

				this.ApplyDocumentExpandedMode(true, true, true, true, false);
			}
		} 
	}

	/// <summary>
	/// Move the active record up one record
	/// </summary>
	/// <param name="bundle">The undo bundle</param>
	public void MoveRowUp( CompositeAction bundle )
	{
		UltraGridRow currentRow = this.ActiveRow;
		GridRecord crToMove = this.GetRecord(currentRow);
		if ( this.IsRecordMode() && crToMove != null && currentRow != null && !currentRow.Hidden )
		{
			GridRecord crAbove = this.FindPreviousSibling(crToMove, currentRow, crToMove.ParentId);
			if ( crAbove != null )
			{
				this.PerformAction(UltraGridAction.ExitEditMode);
				if ( currentRow != null && currentRow.DataChanged )
					this.UpdateRow(currentRow, false);

				crToMove.MoveUp(crAbove, bundle);
				this.ApplyDocumentExpandedMode(true, true, true, true, false);
			}
		}
	}

	/// <summary>
	/// Move the active record down one record
	/// </summary>
	/// <param name="bundle">The undo bundle</param>
	public void MoveRowDown( CompositeAction bundle )
	{
		UltraGridRow currentRow = this.ActiveRow;
		GridRecord crToMove = this.GetRecord(currentRow);
		if ( this.IsRecordMode() && crToMove != null && currentRow != null && !currentRow.Hidden )
		{
			GridRecord crBelow = this.FindNextSibling(crToMove, currentRow, crToMove.ParentId);
			if ( crBelow != null )
			{
				this.PerformAction(UltraGridAction.ExitEditMode);
				if ( currentRow != null && currentRow.DataChanged )
					this.UpdateRow(currentRow, false);

				crToMove.MoveDown(crBelow, bundle);
				this.ApplyDocumentExpandedMode(true, true, true, true, false);
			}
		}
	}

	/// <summary>
	/// Find a column filter for the 'all bands' column of the specified key
	/// </summary>
	/// <param name="key"></param>
	/// <returns></returns>
	public ColumnFilter FindColumnFilter( string key )
	{
		if ( this.DisplayLayout.Bands[0].ColumnFilters.Exists(key) )
			return this.DisplayLayout.Bands[0].ColumnFilters[key];
		
		return null;
	}

	/// <summary>
	/// Sets the specified row hierarchy to use the values of the parent hierarchy
	/// </summary>
	/// <param name="parent">The parent row</param>
	/// <param name="sourceRows">The rows to update</param>
	public void ApplyGroupByValues( UltraGridRow parent, ArrayList sourceRows )
	{
		if ( parent != null )
		{
			foreach ( UltraGridRow row in sourceRows )
				this.ApplyGroupByValuesToRow( parent, row );
		}
	}

	/// <summary>
	/// Sets the specified row hierarchy to use the values of the parent hierarchy
	/// </summary>
	/// <param name="parent">The parent row</param>
	/// <param name="source">The row to update</param>
	public void ApplyGroupByValuesToRow( UltraGridRow parent, UltraGridRow source )
	{
		if ( parent != null && source != null )
		{
			for ( UltraGridRow parentTest = parent; parentTest != null; parentTest = parentTest.ParentRow )
			{
				UltraGridGroupByRow groupByRow = parentTest as UltraGridGroupByRow;
				if ( groupByRow != null && !groupByRow.Column.IsReadOnly && source.Cells.Exists(groupByRow.Column.Key) )
				{
					UltraGridCell dest = source.Cells[groupByRow.Column.Key];
					dest.Value = groupByRow.Value;
				}
			}

			if ( source.DataChanged )
				this.UpdateRow(source, true);
		}
	}

	/// <summary>
	/// Replace a pattern in the grid text and its captions
	/// </summary>
	/// <param name="pattern">Regular expression pattern</param>
	/// <param name="replacement">Replacement string</param>
	public void ReplaceInText( string pattern, string replacement )
	{
		Regex rex = new Regex(pattern);
		if ( !StringUtil.IsNullOrWhiteSpace(this.Text) && rex.IsMatch(this.Text) )
			this.Text = rex.Replace(this.Text, replacement);

		if ( !StringUtil.IsNullOrWhiteSpace(this.FocusedCaption()) && rex.IsMatch(this.FocusedCaption()) )
			this.FocusedCaption(rex.Replace(this.FocusedCaption(), replacement));

		if ( !StringUtil.IsNullOrWhiteSpace(this.UnfocusedCaption()) && rex.IsMatch(this.UnfocusedCaption()) )
			this.UnfocusedCaption(rex.Replace(this.UnfocusedCaption(), replacement));
	}

	/// <summary>
	/// Make the grid empty
	/// </summary>
	public void ClearText()
	{
		focusedCaptionText = string.Empty;
		savedFooter = string.Empty;
		this.Text = string.Empty;
	}

	/// <summary>
	/// Scroll to the passed record
	/// </summary>
	/// <param name="record"></param>
	public void ScrollToRecord(GridRecord record)
	{
		UltraGridRow row = RowCollFindRecordRow(record, Rows, true);
		if ( row != null )
		{
			ActiveRow = row;
			if ( this.ActiveRowScrollRegion != null )
				this.ActiveRowScrollRegion.ScrollRowIntoView(row);
		}
	}

	/// <summary>
	/// Scroll to topmost row
	/// </summary>
	public void ScrollToFirstRow()
	{
		try
		{
			if ( Rows.Count > 0 )
			{
				SelectRow(Rows[0]);
				if ( this.ActiveRow != null && this.ActiveRowScrollRegion != null )
					this.ActiveRowScrollRegion.ScrollRowIntoView(this.ActiveRow);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Select the closest visible row, climbing through the record parents
	/// </summary>
	/// <param name="uiRow"></param>
	public void EnsureRowVisible(UltraGridRow uiRow)
	{
		while(uiRow != null) 
		{
			GridRecord row = GetRecord(uiRow);
			if(row != null)
			{
				uiRow = null;
				object oParent = row.ParentId;
				if(!GridRecord.IsATopLevelId(oParent))
				{
					uiRow = RowCollFindRecordRow(oParent, Rows, true);
				}
			}

			if(uiRow != null && !uiRow.Hidden)
				break;
			if(row == null)
				uiRow = uiRow.ParentRow;
		}

		if(uiRow == null)
			ScrollToFirstRow();
		else
			SelectRow(uiRow);
	}

	/// <summary>
	/// Raise a row action for each of the selected rows in the grid
	/// </summary>
	public void SelectCurrentRows()
	{
		ArrayList selectedRows = new ArrayList();

		if(this.Selected.Cells.Count > 0)
		{
			foreach(UltraGridCell cell in this.Selected.Cells)
				if(!selectedRows.Contains(cell.Row))
					selectedRows.Add(cell.Row);
		}
		else if(this.Selected.Rows.Count > 0)
			foreach(UltraGridRow row in this.Selected.Rows)
				selectedRows.Add(row);
		else if(ActiveRow != null && !ActiveRow.Hidden)
			selectedRows.Add(ActiveRow);
		
		foreach(UltraGridRow row in selectedRows)
			RaiseRowActionRequested(new RowOpenEventArgs(row, RowOpenEventArgs.RowOpenAction.Command));
	}


	/// <summary>
	/// Find the specified text in the grid
	/// </summary>
	/// <param name="text"></param>
	/// <param name="matchCase"></param>
	/// <param name="startFromTop">Whether to start at the top of the grid</param>
	/// <param name="findNext">Whether to continue from the cell after the active cell</param>
	/// <returns></returns>
	public bool FindAndActivateCell(string text, bool matchCase, bool startFromTop, bool findNext)
	{
		UltraGridCell match = FindCell(text, matchCase, startFromTop, findNext);
		if(match != null)
		{
			// expand to show the cell and select it
			ExpandHiddenParents(match.Row);
			ActivateCell(match);
		}
		return match != null;
	}

	/// <summary>
	/// Find the specified text in the grid and return the first cell found
	/// </summary>
	/// <param name="text"></param>
	/// <param name="matchCase"></param>
	/// <param name="startFromTop">Whether to search from the top row first</param>
	/// <param name="findNext">Whether to continue from the cell after the active cell</param>
	/// <returns></returns>
	public UltraGridCell FindCell(string text, bool matchCase, bool startFromTop, bool findNext)
	{
		UltraGridCell match = null;
		Regex rex = new Regex(System.Text.RegularExpressions.Regex.Escape(text), matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
		ArrayList columnsToSearch = GetVisibleColumnKeys(DisplayLayout.Bands[0]);

		if(startFromTop)
		{
			if(Rows.Count > 0)
				match = FindCellInRows(Rows[0], columnsToSearch);
		}
		else
		{
			match = ActiveCell;
			if(findNext && match != null)
				match = FindNextCell(match, columnsToSearch);
			else if(match == null)
			{
				if(ActiveRow != null && !ActiveRow.Hidden)
					match = FindCellInRows(ActiveRow, columnsToSearch);
				
				if(match == null && Rows.Count > 0)
					match = FindCellInRows(Rows[0], columnsToSearch);
			}
		}

		while(match != null)
		{
			if(MatchesPattern(match, rex))
				return match;

			match = FindNextCell(match, columnsToSearch);
		}

		return match;
	}

	/// <summary>
	/// Select the parent row of a record
	/// </summary>
	/// <param name="row">The record</param>
	/// <returns>True iff a parent is found and selected</returns>
	public bool SelectParentRow( UltraGridRow row )
	{
		bool parentFound = false;
		
		if ( this.SupportsParentChildRecords() )
		{
			UltraGridCell cell = ActiveCell;
			GridRecord rec = GetRecord(row);
			if(rec != null)
			{
				object oParent = rec.ParentId;
				if(!GridRecord.IsATopLevelId(oParent))
				{
					UltraGridRow parent = RowCollFindRecordRow(oParent, Rows, true);
					if ( parent != null )
					{
						parentFound = true;
						if ( cell != null && parent.Cells.Exists(cell.Column.Key) )
							ActivateCell(parent.Cells[cell.Column]);
						else
							SelectRow(parent);
					}
				}
			}
		}

		return parentFound;
	}

	/// <summary>
	/// Activates the specified cell by first selecting the cell so that the active cell appears
	/// as expected.
	/// </summary>
	/// <param name="cell"></param>
	public void ActivateCell(UltraGridCell cell)
	{
		Selected.Cells.Clear();
		ActiveCell = cell;
		cell.Selected = true;
	}

	/// <summary>
	/// Activates the specified row by first selecting the row so that the active row appears
	/// as expected.
	/// </summary>
	/// <param name="row"></param>
	public void SelectRow(UltraGridRow row)
	{
		Selected.Cells.Clear();
		Selected.Columns.Clear();
		Selected.Rows.Clear();

		if ( row != null )
		{
			ActiveRow = row;
			row.Selected = true;

			if ( !IsGroupByRow(row) )
				PerformAction(UltraGridAction.ActivateCell);

			ExpandHiddenParents(row);
		}
	}

	/// <summary>
	/// Expand parent rows of a hidden row until it is visible
	/// </summary>
	/// <param name="row">The row to show</param>
	public void ExpandHiddenParents( UltraGridRow row )
	{
		if ( row.Hidden )
		{
			GridRecord record = this.GetRecord(row);
			if ( record != null && collapsedRecords.Contains(record.RecordId) )
			{
				record.ExpandAllParents(true);
				this.ApplyDocumentExpandedMode(false);
			}
		}
	}

	/// <summary>
	/// Scroll to the top and synchronize the scroll position
	/// </summary>
	public void ResetScroll()
	{
		if ( this.ActiveRowScrollRegion != null && Rows.Count > 0 )
			this.ActiveRowScrollRegion.FirstRow = Rows[0]; // force scroll to the top first

		if ( scrollHelper != null )
			scrollHelper.SynchronizeHTMLWithTextBox(true);
	}

	/// <summary>
	/// Resets the row selector width, letting it naturally resize
	/// to a reasonable size
	/// </summary>
	public void ResetRowSelectorWidth()
	{
		DisplayLayout.Override.ResetRowSelectorWidth();
	}

	/// <summary>
	/// Find the next row
	/// </summary>
	/// <param name="row"></param>
	/// <returns></returns>
	public UltraGridRow GetNextVisibleRow(UltraGridRow row)
	{
		if(IsGroupByRow(row))
		{
			UltraGridGroupByRow gbr = (UltraGridGroupByRow)row;
			if(gbr.Rows.Count > 0)
			{
				row = gbr.Rows[0];
				if(!row.Hidden) // found new row
					return row;
				if ( this.SupportsParentChildRecords() )
				{
					GridRecord record = this.GetRecord(row);
					if ( record != null && collapsedRecords.Contains(record.RecordId) )
					{
						// hidden, but displayed
						return row;
					}
				}
			}
		}

		while(row != null)
		{
			// out of that group, so walk up
			int nNext = row.Index + 1;
			int nRows = row.ParentCollection.Count;
			if ( nNext < nRows )
			{
				for ( ; nNext < nRows; ++nNext )
				{
					UltraGridRow rowAfter = row.ParentCollection[nNext];
					if ( !rowAfter.Hidden ) // found one
						return rowAfter;

					if ( this.SupportsParentChildRecords() )
					{
						GridRecord record = this.GetRecord(rowAfter);
						if ( record != null && collapsedRecords.Contains(record.RecordId) )
						{
							// hidden, but displayed
							return rowAfter;
						}
					}
				}
			}
			row = row.ParentRow; // climb up tree
			
			// see if we found a parent
			if ( row != null && !this.IsGroupByRow(row) )
			{
				if ( !row.Hidden ) // found one
				{
						return row;
				}

				if ( this.SupportsParentChildRecords() )
				{
					GridRecord record = this.GetRecord(row);
					if ( record != null && collapsedRecords.Contains(record.RecordId) )
					{
						// hidden, but displayed
						return row;
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Estimate a size from the number of rows
	/// </summary>
	/// <returns></returns>
	public int GetRowHeightForCount()
	{
		if(GetShowRecordNumbers())
		{
			if(GetMaxRowIndex() > 9999) return 50;
			if(GetMaxRowIndex() > 999) return 40;
			if(GetMaxRowIndex() > 99) return 30;
			return 20;
		}
		else
			return 20;
	}

	/// <summary>
	/// Find the record of the closest preceding row to the specified row (or null)
	/// on the same hierarchy level, optionally related to the specified record
	/// </summary>
	/// <param name="parentRecord">An optional record that the sibling must be related to</param>
	/// <param name="row">The row</param>
	/// <param name="parentId">The parent id to match (or null)</param>
	/// <returns></returns>
	public GridRecord FindPreviousSibling(GridRecord parentRecord, UltraGridRow row, object parentId)
	{
		return GetRecord(FindPreviousSiblingRow(parentRecord, row, parentId));
	}

	/// <summary>
	/// Find the closest preceding row to the specified row (or null)
	/// on the same hierarchy level, optionally related to the specified record
	/// </summary>
	/// <param name="parentRecord">An optional record that the sibling must be related to</param>
	/// <param name="row">The ultra grid row</param>
	/// <param name="parentId">The parent id to match (or null)</param>
	/// <returns></returns>
	public UltraGridRow FindPreviousSiblingRow( GridRecord parentRecord, UltraGridRow row, object parentId )
	{
		for ( int nRow = row.Index - 1; nRow >= 0; --nRow )
		{
			UltraGridRow siblingRow = row.ParentCollection[nRow];
			GridRecord sibling = GetRecord(siblingRow);
			if ( sibling != null )
			{
				if ( parentId == null || parentId.Equals(sibling.ParentId) )
				{
					if ( parentRecord == null || parentRecord.IsRelated(sibling) )
					{
						return siblingRow;
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Find the record of the closest following row to the specified row (or null)
	/// on the same hierarchy level, optionally related to the specified record
	/// </summary>
	/// <param name="parentRecord">An optional record that the sibling must be related to</param>
	/// <param name="row">The row</param>
	/// <param name="parentId">The parent id to match (or null)</param>
	/// <returns></returns>
	public GridRecord FindNextSibling(GridRecord parentRecord, UltraGridRow row, object parentId)
	{
		return GetRecord(FindNextSiblingRow(parentRecord, row, parentId));
	}

	/// <summary>
	/// Find the closest following row to the specified row (or null)
	/// on the same hierarchy level, optionally related to the specified record
	/// </summary>
	/// <param name="parentRecord">An optional record that the sibling must be related to</param>
	/// <param name="row">The ultra grid row</param>
	/// <param name="parentId">The parent id to match (or null)</param>
	/// <returns></returns>
	public UltraGridRow FindNextSiblingRow(GridRecord parentRecord, UltraGridRow row, object parentId)
	{
		int nRows = row.ParentCollection.Count;
		for ( int nRow = row.Index + 1; nRow < nRows; ++nRow )
		{
			UltraGridRow siblingRow = row.ParentCollection[nRow];
			GridRecord sibling = GetRecord(siblingRow);
			if ( sibling != null )
			{
				if ( parentId == null || parentId.Equals(sibling.ParentId) )
				{
					if ( parentRecord == null || parentRecord.IsRelated(sibling) )
					{
						return siblingRow;
					}
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Expand all rows unless updates are suspended
	/// </summary>
	/// <param name="recursive">Whether to expand descendant rows too</param>
	public void ExpandAllRows( bool recursive )
	{
		if ( !this.IsUpdateSuspended() )
			this.Rows.ExpandAll(recursive);
	}

	/// <summary>
	/// Refresh the sort of a group-by view
	/// </summary>
	/// <param name="refresh">Whether to refresh the display afterwards</param>
	public void RefreshViewSort( bool refresh )
	{
		if ( this.DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy )
		{
			this.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
			if ( refresh )
				this.RefreshDisplay();
		}
	}

	/// <summary>
	/// Set (or remove) the image for the specified key
	/// </summary>
	/// <param name="nLevel">The key to add an image for</param>
	/// <param name="image">The image (or null to remove the specified key)</param>
	public void SetImageForKey(short nLevel, Image image)
	{	
		if ( image == null )
		{
			if ( this.imageMap != null )
				imageMap.Remove(nLevel);
		}
		else
		{
			if ( imageMap == null )
				imageMap = new Hashtable();

			imageMap[nLevel] = image;
		}
	}

	/// <summary>
	/// Get the image for the specified key
	/// </summary>
	/// <param name="nLevel">The key for which to retrieve the image</param>
	/// <returns>The image (or null)</returns>
	public Image GetImageForKey(short nLevel)
	{
		if ( this.imageMap != null )
			return (Image)imageMap[nLevel];

		return null;
	}

	/// <summary>
	/// Set the font name and size of the grid
	/// </summary>
	/// <param name="userDefinedFontName"></param>
	/// <param name="nPointSize"></param>
	public void SetFontNameAndSize(string userDefinedFontName, float nPointSize)
	{
		bool changed = false;
		if ( this.DisplayLayout.Appearance.FontData.Name != userDefinedFontName )
		{
			this.DisplayLayout.Appearance.FontData.Name = userDefinedFontName;
			changed = true;
		}

		if ( this.DisplayLayout.Appearance.FontData.SizeInPoints != nPointSize )
		{
			this.DisplayLayout.Appearance.FontData.SizeInPoints = nPointSize;
			changed = true;
		}

		if ( changed )
		{
			this.cachedRowSize = SizeF.Empty; // recalc

			this.InitializeBandLayout(DisplayLayout, false);
		}
	}

	/// <summary>
	/// Reset the font of the grid to the default
	/// </summary>
	public void ResetFontSettings()
	{
		if ( this.DisplayLayout.Appearance.FontData.NonDefaultSettings != 0 )
		{
			this.cachedRowSize = SizeF.Empty; // recalc

			this.DisplayLayout.Appearance.FontData.Reset();

			this.InitializeBandLayout(DisplayLayout, false);
		}
	}

	/// <summary>
	/// Commit the grid data and update the store
	/// </summary>
	public void CommitData()
	{
		if ( isUpdating )
			return;

		isUpdating = true;
		try
		{
			try
			{
				UpdateData();
			}
			catch {}

			if ( this.Store() != null )
				this.Store().UpdateDescendentsVisibility();

		}
		finally
		{
			isUpdating = false;
		}
	}

	/// <summary>
	/// Clear the pending changes flag
	/// </summary>
	public void ResetPendingState()
	{
		hasPendingChanges = false;
	}

	/// <summary>
	/// Show the filter row or not
	/// </summary>
	/// <param name="show">Whether the filter row should be shown or not</param>
	public void ToggleFilterRow( bool show )
	{
		if ( show )
		{
			DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;

			DisplayLayout.Override.FilterOperatorDefaultValue= FilterOperatorDefaultValue.Contains;
			DisplayLayout.Override.FilterRowAppearance.BackColor= Color.LightYellow;
			UltraGridRow row = this.Rows.FilterRow;
			if ( row != null )
			{
				UltraGridCell currentCell = ActiveCell;
				if ( currentCell != null )
				{
					UltraGridCell filterCell = row.Cells[currentCell.Column];
					if ( filterCell != null )
					{
						ActivateCell(filterCell);

						PerformAction(UltraGridAction.EnterEditMode);
					}
				}
				else
					SelectRow(row);
			}
		}
		else
			DisplayLayout.Override.FilterUIType = FilterUIType.HeaderIcons;
	}

	/// <summary>
	/// Apply the document expanded mode if it is pending
	/// </summary>
	/// <param name="showOutline">Whether to expand or collapse the records</param>
	public void ApplyPendingSelection( bool showOutline )
	{
		if ( filterRowPending )
		{
			filterRowPending = false;
			ApplyDocumentExpandedMode(showOutline, true, true, true, false);
		}
	}

	/// <summary>
	/// Copy the value of the first selected cell of each column to the other selected cells of that column
	/// </summary>
	public void PropagateSelectedCellValues()
	{
		this.Selected.Cells.Sort();
		ArrayList cells = new ArrayList(Selected.Cells);

		// group selected cells according to their column
		Hashtable htColumns = new Hashtable();
		foreach ( UltraGridCell cell in cells )
		{
			ArrayList cellsForColumn = (ArrayList)htColumns[cell.Column.Key];
			if ( cellsForColumn == null )
			{
				cellsForColumn = new ArrayList();
				htColumns[cell.Column.Key] = cellsForColumn;
			}
			cellsForColumn.Add(cell);
		}

		foreach ( ArrayList cellsForColumn in htColumns.Values )
		{
			int nColumnCells = cellsForColumn.Count;
			if ( nColumnCells > 1 )
			{
				// set other values to the value of the first cell
				UltraGridCell src = (UltraGridCell)cellsForColumn[0];
				if ( !src.Column.IsReadOnly )
				{
					for ( int i = 1; i < nColumnCells; ++i )
					{
						UltraGridCell cell = (UltraGridCell)cellsForColumn[i];
						try
						{
							cell.Value = src.Value;
						}
						catch
						{}
					}
				}
			}
		}
	}

	/// <summary>
	/// Refill the value lists of the columns that hold user names
	/// </summary>
	public void RebuildValueLists()
	{
		ColumnInfo column;
		ValueList vl;
		foreach ( UltraGridColumn gc in DisplayLayout.Bands[0].Columns )
		{
			column = gc.Tag as ColumnInfo;
			if ( column != null && column.HasUserNames() )
			{
				vl = gc.ValueList as ValueList;
				if ( vl != null )
					vl.ValueListItems.Clear();

				foreach ( String name in autoEditColumns )
					AddValueListItem(gc, name, name);
			}
		}
	}

	/// <summary>
	/// Set the text of the active cell in edit mode, or of the selected cells
	/// </summary>
	/// <param name="text"></param>
	public void ApplyValueToSelectedCells( string text )
	{
		bool applyToSelection = true;
		if ( this.HasActiveCell() && this.ActiveCell.IsInEditMode )
		{
			this.SetActiveCellText(text);
			applyToSelection = false;
		}

		if ( applyToSelection )
		{
			if ( this.Selected.Cells.Count > 0 )
			{
				ArrayList cells = new ArrayList(this.Selected.Cells);
				foreach ( UltraGridCell cell in cells )
					this.SetCellValue(cell, text);
			}
			else
				this.SetActiveCellText(text);
		}
	}

	/// <summary>
	/// Apply the stored column filters to the grid
	/// </summary>
	/// <param name="clearExisting">Whether to clear the existing filters first</param>
	public void ApplyColumnFilters( bool clearExisting )
	{
		if ( clearExisting )
		{
			this.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			this.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;
		}

		ColumnFilter filter;
		foreach ( ColumnInfo info in dropTarget.GetColumns() )
		{
			if ( info.GetFilterConditions().Count > 0 && this.DisplayLayout.Bands[0].ColumnFilters.Exists(info.GetKey()) )
			{
				filter = this.DisplayLayout.Bands[0].ColumnFilters[info.GetKey()];
				filter.FilterConditions.Clear();
				foreach ( ColumnInfo.FilterCondition condition in info.GetFilterConditions() )
					filter.FilterConditions.Add(condition.GetOperator(), condition.GetValue());

				filter.LogicalOperator = info.GetLogicalOperator();
			}
		}
	}

	/// <summary>
	/// Replace the items of a column's value list
	/// </summary>
	/// <param name="column">The column in question</param>
	/// <param name="items">The values to add</param>
	public void SetValueListItems(UltraGridColumn column, ArrayList items)
	{
		if ( column == null || items == null )
			return;

		ValueList vl = this.GetColumnValueList(column);
		if ( vl != null )
			vl.ValueListItems.Clear();

		foreach ( object item in items )
		{
			if ( item != null )
				AddValueListItem(column, item, item.ToString());
		}
	}

	/// <summary>
	/// Add a specified user choice to the value list of a column
	/// </summary>
	/// <param name="column">The column in question</param>
	/// <param name="value">The value associated with the item</param>
	/// <param name="text">The text description of the item</param>
	public void AddValueListItem(UltraGridColumn column, object value, string text)
	{
		if ( value == null && (text == null || text.Length == 0) )
			return; // empty

		if ( !column.AutoEdit )
			column.AutoEdit = true;

		ValueList vl = this.GetColumnValueList(column);
		if ( vl != null )
		{
			// check existing choices to skip duplicates
			bool found = false;
			foreach ( ValueListItem vli in vl.ValueListItems )
			{
				if ( value != null && value.Equals(vli.DataValue) )
				{
					found = true;
					break;
				}
				else if ( text != null && text == vli.DisplayText )
				{
					found = true;
					break;
				}
			}

			if ( !found )
				vl.ValueListItems.Add(value, text);
		}
	}

	/// <summary>
	/// Get the column information for a column of the grid
	/// </summary>
	/// <param name="column"></param>
	/// <returns></returns>
	public static ColumnInfo GetColumnTag(UltraGridColumn column)
	{
		return column.Tag as ColumnInfo;
	}

	/// <summary>
	/// Override to PerformAction
	/// </summary>
	/// <param name="action"></param>
	/// <param name="enterEditIfNeeded"></param>
	/// <param name="exitEditIfNeeded"></param>
	/// <returns></returns>
	public override bool PerformAction(UltraGridAction action, bool enterEditIfNeeded, bool exitEditIfNeeded)
	{
		try
		{
			return base.PerformAction(action, enterEditIfNeeded, exitEditIfNeeded);
		}
		catch ( ObjectDisposedException )
		{
			return false;
		}
	}

	/// <summary>
	/// Set the value of a cell from text
	/// </summary>
	/// <param name="cell"></param>
	/// <param name="text"></param>
	protected void SetCellValue(UltraGridCell cell, string text)
	{
		try
		{
			if ( cell.Value is GridRecord.ExpansionValue )
			{
				GridRecord.ExpansionValue ct = (GridRecord.ExpansionValue)cell.Value;
				ct.Name = text;
				cell.Value = ct;
			}
			else if ( cell.Column.DataType == typeof(DateTime) )
			{
				bool success = true;
				object dt = CustomDateTimeEditor.DateInputFilter.ParseDateValue(text, ref success);
				if ( success )
					cell.Value = dt;
			}
			else
				cell.Value = text;
		}
		catch {}
	}

	/// <summary>
	/// Override to resize
	/// </summary>
	/// <param name="e"></param>
	protected override void OnResize(EventArgs e)
	{
		if ( Visible )
			base.OnResize(e);
	}

	/// <summary>
	/// Insert a record relative to the active row
	/// </summary>
	/// <param name="keepColumn">Whether to keep the active column for the new record</param>
	/// <param name="mode">Where to insert the record</param>
	/// <param name="force">Whether to insert regardless of the grid state (a read-only grid adds none)</param>
	/// <param name="expand">Whether to expand the parent of the new record</param>
	protected void InsertRecord(bool keepColumn, RecordGridInsertMode mode, bool force, bool expand)
	{
		// A read-only grid shows its records and adds none (a blank record no one can name).
		if ( ReadOnly )
		{
			AlertService.Beep();
			return;
		}

		if ( force || this.GetAutoScrollEnabled() )
		{
			if ( this.Store() != null )
			{
				if ( ActiveRow == null || IsGroupByRow(ActiveRow) || ActiveRow.IsFilterRow || ActiveRow.Hidden )
					mode = RecordGridInsertMode.InsertAtEnd;

				GridRecord current = null;
				string columnKey = null;
				if ( ActiveRow != null )
					current = GetRecord(ActiveRow);

				if ( keepColumn && this.HasActiveCell() )
					columnKey = ActiveCell.Column.Key;

				if ( this.HasActiveCell() && ActiveCell.IsInEditMode )
				{
					PerformAction(UltraGridAction.ExitEditMode);

					// A value its cell refuses keeps the cell in edit mode: nothing is inserted.
					if ( ActiveCell.IsInEditMode )
						return;
				}

				insertMode = mode;
				if ( this.SupportsParentChildRecords() )
				{
					if ( mode == RecordGridInsertMode.InsertAsChild )
					{
						InsertRecord(current, columnKey, expand);
						return;
					}

					if ( mode == 0 )
					{
						InsertRecord(null, columnKey, true);
						return;
					}

					InsertRecord(current != null ? current.ParentRecord : null, columnKey, expand);
					return;
				}

				InsertRecord(null, columnKey, true);
			}
		}
		else
		{
			insertMode = mode;
			RaiseFilterChanged(EventArgs.Empty);
		}
	}

	/// <summary>
	/// Find the group-by row of the specified column and value
	/// </summary>
	/// <param name="rows">The rows to search</param>
	/// <param name="columnKey">The key of the grouping column</param>
	/// <param name="value">The grouping value</param>
	/// <returns>The group-by row (or null)</returns>
	protected UltraGridGroupByRow FindGroupByRow(RowsCollection rows, string columnKey, object value)
	{
		foreach ( UltraGridRow row in rows )
		{
			if ( IsGroupByRow(row) )
			{
				UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)row;
				if ( groupByRow.Column.Key == columnKey )
				{
					if ( (value == null && (groupByRow.Value == null || groupByRow.Value is DBNull)) || (value != null && value.Equals(groupByRow.Value)) )
						return groupByRow;
				}

				UltraGridGroupByRow found = FindGroupByRow(groupByRow.Rows, columnKey, value);
				if ( found != null )
					return found;
			}
		}

		return null;
	}

	/// <summary>
	/// Find the row at the specified index, or the nearest one if it is hidden
	/// </summary>
	/// <param name="rows">The rows to search</param>
	/// <param name="index">The preferred index</param>
	/// <param name="visibleOnly">Whether to skip hidden rows</param>
	/// <param name="exact">Whether the row at the index was found</param>
	/// <returns>The row (or null)</returns>
	protected UltraGridRow FindNearestVisibleRow(RowsCollection rows, int index, bool visibleOnly, out bool exact)
	{
		exact = false;
		if ( rows == null )
			return null;

		if ( rows.Count > 0 )
		{
			if ( index >= 0 && index < rows.Count )
			{
				if ( !visibleOnly || !rows[index].HiddenResolved )
				{
					exact = true;
					return rows[index];
				}
			}

			index = Math.Min(index, rows.Count - 1);
			index = Math.Max(0, index);
			int nRow = index;
			for ( ; nRow < rows.Count; ++nRow )
			{
				if ( !visibleOnly || !rows[nRow].HiddenResolved )
					return rows[nRow];
			}

			if ( nRow >= rows.Count )
			{
				for ( nRow = index; nRow >= 0; --nRow )
				{
					if ( !visibleOnly || !rows[nRow].HiddenResolved )
						return rows[nRow];
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Show a row if its record is collapsed (or it has no record), and do the same for its children
	/// </summary>
	/// <param name="row"></param>
	protected void ShowRecordRow(UltraGridRow row)
	{
		GridRecord record = GetRecord(row);
		if ( record != null )
		{
			if ( collapsedRecords.ContainsKey(record.RecordId) )
				row.Hidden = false;
		}
		else
			row.Hidden = false;

		if ( IsGroupByRow(row) )
		{
			UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)row;
			foreach ( UltraGridRow child in groupByRow.Rows )
				ShowRecordRow(child);
		}
	}

	/// <summary>
	/// Show a row and all its children
	/// </summary>
	/// <param name="row"></param>
	protected void ShowAllRows(UltraGridRow row)
	{
		row.Hidden = false;
		if ( IsGroupByRow(row) )
		{
			UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)row;
			foreach ( UltraGridRow child in groupByRow.Rows )
				ShowAllRows(child);
		}
	}

	/// <summary>
	/// Check whether a row is filtered out
	/// </summary>
	/// <param name="row"></param>
	/// <returns></returns>
	protected bool CheckFilteredOut(UltraGridRow row)
	{
		bool filteredOut = row.IsFilteredOut;
		if ( IsGroupByRow(row) )
		{
			UltraGridGroupByRow groupByRow = (UltraGridGroupByRow)row;
			foreach ( UltraGridRow child in groupByRow.Rows )
				CheckFilteredOut(child);
		}

		return filteredOut;
	}

	/// <summary>
	/// Handler to reapply the document expanded mode
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	protected void HandleRefresh(object sender, EventArgs e)
	{
		this.ApplyDocumentExpandedMode(false);
	}
}
