/*
 * Keyboard and mouse handling for a grid of records built on UltraGrid, turning keys, clicks and
 * row updates into grid actions and record inserts or deletes. OnKeyDown handles each key; Enter,
 * Tab and Insert can add a record and set suppressKeyPress, so OnKeyPress swallows the carriage
 * return that follows until OnKeyUp clears the flag. Escape takes back an untouched PendingRecord,
 * and OnAfterRowUpdate clears PendingRecord once the row is written, so only an uncommitted record
 * can be withdrawn. OnClick starts a timer, and a click on a child control before it ticks raises
 * OnDoubleClick. The row-update hooks share pendingForceRefresh, PendingRowResize and the error
 * flags, and they collect value list items for columnKeys.
 */
using System;

public partial class RecordGrid : Infragistics.Win.UltraWinGrid.UltraGrid
{
	/// <summary>
	/// Custom handling runs only for keys not yet handled; a handled key goes straight to base.
	/// During the switch and the base call, CellClickAction is set to RowSelect, and the saved
	/// action is put back after base.OnKeyDown.
	/// </summary>
	protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
	{
		if (!e.Handled)
		{
			if (this.PendingRecord != null && !this.PendingRecord.IsValid)	// check for discarded records
			{
				// A pending record that is no longer valid is dropped here, so no case below
				// inserts after it or deletes it.
				this.PendingRecord = null;
			}
			Infragistics.Win.UltraWinGrid.CellClickAction previousClickAction = base.DisplayLayout.Override.CellClickAction;
			base.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Back:
					// Backspace on a cell that is not being edited clears the value and then
					// enters edit mode. The key is marked handled, so it does not also reach base.
					if (this.HasActiveCell() &&
						!base.ActiveCell.IsInEditMode)
					{
						this.ClearCellValue(base.ActiveCell, true);

						e.Handled = true;
						if (e.KeyCode == System.Windows.Forms.Keys.Back)
						{
							base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						}
					}

					break;

				case System.Windows.Forms.Keys.Tab:
					// Tab from the last cell (CellLast state), without Shift and with a pending
					// record, adds another record instead of leaving the row. It becomes a sibling
					// under the pending record's parent when the data manager supports
					// parent-child relations; otherwise it goes through AddRecord.
					if (this.GetAutoScrollEnabled() &&
						this.PendingRecord != null &&
						!e.Shift &&
						(base.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.CellLast) != 0)
					{
						if (this.dataManager != null && this.dataManager.SupportsParentChildRelationships)
						{
							this.InsertRecord(this.PendingRecord.ParentRecord, null, true);
						}
						else
						{
							this.AddRecord(null);
						}

						this.suppressKeyPress = true;

						e.Handled = true;
					}

					// Tab is left to base when it is already handled, when tab navigation leaves
					// the control from the last cell, when there is no active cell, or when that
					// cell is not being edited. Only an editing cell has Tab turned into NextCell,
					// or PrevCell with Shift.
					if (e.Handled || base.DisplayLayout.TabNavigation == Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell && (base.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.CellLast) != 0 || !this.HasActiveCell() || !base.ActiveCell.IsInEditMode)
					{
						break;
					}

					e.Handled = true;
					if (e.Shift)
					{
						base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
					}
					else
					{
						base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
					}

					break;

				case System.Windows.Forms.Keys.Return:
					// canContinue turns false when the cell is still in edit mode after
					// ExitEditMode. No record is then inserted or committed for this keystroke.
					bool canContinue = true;
					GridRecord lastRecord = null;

					if (this.GetAutoScrollEnabled() && base.ActiveRow != null)
					{
						GridRecord activeRowRecord = this.GetRecordForRow(base.ActiveRow);
						// lastRecord is set only when the active row is the last in its parent
						// collection. For example, with 5 rows and the active row at IndexOf 4, 4
						// equals Count - 1, so that row's record counts as last.
						if (lastRecord == null && base.ActiveRow.ParentCollection.IndexOf(base.ActiveRow) == base.ActiveRow.ParentCollection.Count - 1)
						{
							lastRecord = activeRowRecord;
						}
					}

					// Plain Enter with no modifiers, on a pending or last record, inserts a new
					// record and keeps the active column key; a read-only grid adds none.
					if (this.GetAutoScrollEnabled() && !base.ReadOnly &&
						(this.PendingRecord != null || lastRecord != null) &&
						!e.Shift &&
						!e.Control &&
						!e.Alt)
					{
						// The pending record is preferred as the anchor, with lastRecord as the
						// fallback. An insert needs an active cell: with only a row active, the
						// key is still marked handled but nothing is added.
						GridRecord insertAfter = this.PendingRecord;
						e.Handled = true;

						if (this.HasActiveCell())
						{
							if (base.ActiveCell.IsInEditMode)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

								if (base.ActiveCell.IsInEditMode)
								{
									canContinue = false;
								}
							}

							if (insertAfter == null)
							{
								insertAfter = lastRecord;
							}

							this.suppressKeyPress = true;

							if (canContinue)
							{
								// With parent-child data the new record goes under the anchor's
								// parent record, so it stays at the same level; otherwise it is
								// inserted with no parent.
								if (this.dataManager != null && this.dataManager.SupportsParentChildRelationships && insertAfter != null)
								{
									this.InsertRecord(insertAfter.ParentRecord, base.ActiveCell.Column.Key, true);
								}
								else
								{
									this.InsertRecord(null, base.ActiveCell.Column.Key, true);
								}
							}
						}
					}
					else if (!e.Control && !e.Shift && this.HasActiveCell())
					{
						// Enter without Ctrl or Shift (Alt is allowed here) leaves edit mode and
						// moves one cell down. The move is skipped while the cell stays in edit
						// mode, but the key is still handled.
						if (base.ActiveCell.IsInEditMode)
						{
							base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
						}

						if (!base.ActiveCell.IsInEditMode)
						{
							base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
						}

						e.Handled = true;
					}

					// Ctrl+Enter commits a changed row and then raises RowActionRequested with the
					// Keyboard action. If leaving edit mode fails, the key is swallowed and
					// neither step runs.
					if (e.Control && !e.Handled)
					{
						e.Handled = true;

						if (this.HasActiveCell())
						{
							if (base.ActiveCell.IsInEditMode)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

								if (base.ActiveCell.IsInEditMode)
								{
									canContinue = false;
								}
							}

							if (canContinue)
							{
								if (base.ActiveCell.Row != null && base.ActiveCell.Row.DataChanged)
								{
									this.CommitRow(base.ActiveCell.Row, true);
								}

								this.RaiseRowActionRequested(new RowOpenEventArgs(base.ActiveCell.Row, RowOpenEventArgs.RowOpenAction.Keyboard));
							}
						}
					}

					break;

				case System.Windows.Forms.Keys.Up:
					{
						// previousRow records where the move started; it is compared at the end to
						// find a handled key that left the active row unchanged.
						Infragistics.Win.UltraWinGrid.UltraGridRow previousRow = base.ActiveRow;
						if (e.Shift)
						{
							if (this.HasActiveCell())
							{
								if (base.ActiveCell.IsInEditMode)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
								}
								if (!base.ActiveCell.IsInEditMode)
								{
									// Shift+Up leaves edit mode first and moves with the
									// three-argument PerformAction overload; with no active cell
									// it moves by whole row.
									this.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell, true, false);
								}
							}
							else
							{
								this.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveRow, true, false);
							}
							e.Handled = true;
						}
						else if (this.HasActiveCell())
						{
							// Without Shift, Up moves to the cell above unless the cell is being
							// edited; Alt forces the move even then. An editing cell goes to
							// HandleCellUpKey and e.Handled stays false, so base receives the key.
							if (!base.ActiveCell.IsInEditMode || e.Alt)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
								this.SyncActiveSelection();
								e.Handled = true;
							}
							else
							{
								this.HandleCellUpKey(base.ActiveCell, e);
							}
						}
						else if (base.ActiveRow != null)
						{
							// With a row but no active cell, a data row first gets its first cell
							// activated and then moves up from there. A group-by row simply moves
							// to the row above.
							if (!this.IsGroupByRow(base.ActiveRow))
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstCellInRow);
								this.SyncActiveSelection();
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
								e.Handled = true;
							}
							else
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveRow);
								e.Handled = true;
							}
						}
						else
						{
							this.SelectFirstCell();
							e.Handled = true;
						}

						// A handled Up that stays on the same row, such as one that finds nothing
						// above, commits that row.
						if (e.Handled && base.ActiveRow == previousRow && base.ActiveRow != null)
						{
							this.CommitRow(base.ActiveRow, true);
						}
						break;
					}

				case System.Windows.Forms.Keys.Down:
					{
						// Down mirrors Up. One difference is that the plain cell branch does not
						// call SyncActiveSelection after BelowCell.
						Infragistics.Win.UltraWinGrid.UltraGridRow previousRow = base.ActiveRow;
						if (e.Shift)
						{
							if (this.HasActiveCell())
							{
								if (base.ActiveCell.IsInEditMode)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
								}
								if (!base.ActiveCell.IsInEditMode)
								{
									this.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, true, false);
								}
							}
							else
							{
								this.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow, true, false);
							}
							e.Handled = true;
						}
						else if (this.HasActiveCell())
						{
							if (!base.ActiveCell.IsInEditMode || e.Alt)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
								e.Handled = true;
							}
							else
							{
								this.HandleCellDownKey(base.ActiveCell, e);
							}
						}
						else if (base.ActiveRow != null)
						{
							if (!this.IsGroupByRow(base.ActiveRow))
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstCellInRow);
								this.SyncActiveSelection();
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
							}
							else
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
							}
							e.Handled = true;
						}
						else
						{
							this.SelectFirstCell();
							e.Handled = true;
						}

						if (e.Handled && base.ActiveRow == previousRow && base.ActiveRow != null)
						{
							this.CommitRow(base.ActiveRow, true);
						}
						break;
					}

				case System.Windows.Forms.Keys.Left:
					{
						// atFirstCell comes from the grid's CellFirst state flag; it decides
						// whether Left moves within the row or climbs to the parent.
						bool atFirstCell = false;
						if ((base.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.CellFirst) != 0)
						{
							atFirstCell = true;
						}

						if (this.HasActiveCell())
						{
							// Alt+Left moves to the previous cell. At the first cell it only
							// leaves edit mode, and in both cases the key is handled.
							if (e.Alt)
							{
								if (!atFirstCell)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
								}
								else if (base.ActiveCell.IsInEditMode)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
								}
								e.Handled = true;
							}
							else if (!base.ActiveCell.IsInEditMode)
							{
								// On a cell not being edited, Ctrl+Left or Left at the first cell
								// climbs to the parent. SelectParentRow is tried first, then the
								// row's ParentRow is selected directly, and a beep sounds when
								// neither exists. A plain Left in mid-row goes to base.
								if (e.Control || atFirstCell)
								{
									if (!this.SelectParentRow(base.ActiveCell.Row))
									{
										if (base.ActiveCell.Row.ParentRow != null)
										{
											this.SelectRow(base.ActiveCell.Row.ParentRow);
										}
										else
										{
											AlertService.Beep();
										}
									}
									e.Handled = true;
								}
							}
							else if (!atFirstCell && base.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
								e.Handled = true;
							}
						}
						else if (base.ActiveRow != null)
						{
							if (e.Control)
							{
								if (!this.SelectParentRow(base.ActiveRow))
								{
									if (base.ActiveRow.ParentRow != null)
									{
										this.SelectRow(base.ActiveRow.ParentRow);
									}
									else
									{
										AlertService.Beep();
									}
								}
								e.Handled = true;
							}
							else if (!this.IsGroupByRow(base.ActiveRow))
							{
								// Left on a data row with no active cell activates the last cell
								// and then steps back once, so it lands one cell left of the last.
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.LastCellInRow);
								this.SyncActiveSelection();
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
								e.Handled = true;
							}
						}
						else
						{
							this.SelectFirstCell();
							e.Handled = true;
						}
						break;
					}

				case System.Windows.Forms.Keys.Right:
					{
						// atLastCell comes from the CellLast state flag. Right has no parent
						// navigation, and on a cell not being edited it only swallows the key at
						// the last cell, so focus stays in the row.
						bool atLastCell = false;
						if ((base.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.CellLast) != 0)
						{
							atLastCell = true;
						}

						if (this.HasActiveCell())
						{
							if (e.Alt)
							{
								if (!atLastCell)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
								}
								else if (base.ActiveCell.IsInEditMode)
								{
									base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
								}
								e.Handled = true;
							}
							else if (!base.ActiveCell.IsInEditMode)
							{
								if (atLastCell)
								{
									e.Handled = true;
								}
							}
							else if (!atLastCell && base.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
							{
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
								e.Handled = true;
							}
						}
						else if (base.ActiveRow != null)
						{
							if (!this.IsGroupByRow(base.ActiveRow))
							{
								// Right on a data row with no active cell activates the first cell
								// and then steps once, so it lands on the second cell.
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstCellInRow);
								this.SyncActiveSelection();
								base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
								e.Handled = true;
							}
						}
						else
						{
							this.SelectFirstCell();
							e.Handled = true;
						}
						break;
					}

				case System.Windows.Forms.Keys.Escape:
					if (this.PendingRecord != null)
					{
						// The record to compare comes from the active cell's row. When no cell is
						// active it comes from the active row, unless that row is a group-by row.
						GridRecord activeRecord = null;
						Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = null;
						if (this.HasActiveCell())
						{
							activeRecord = this.GetRecordForRow(base.ActiveCell.Row);
							activeRow = base.ActiveCell.Row;
						}
						else
						{
							if (base.ActiveRow != null && !this.IsGroupByRow(base.ActiveRow))
							{
								activeRecord = this.GetRecordForRow(base.ActiveRow);
								activeRow = base.ActiveRow;
							}
						}

						if (activeRecord != null && activeRow != null && this.PendingRecord.Matches(activeRecord))
						{
							// An untouched new record is taken back: the insert added it to the data, so
							// it is deleted. It is removed between BeginUpdate and EndUpdate so that the
							// grid repaints once.
							if (!activeRow.DataChanged)
							{
								if (this.HasActiveCell())
								{
									if (base.ActiveCell.IsInEditMode)
									{
										base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
									}
								}

								this.BeginUpdate();

								try
								{
									this.RaiseNavigated(new BindingInfo(this.PendingRecord));

									// Checked again because the Navigated handlers can change or
									// invalidate PendingRecord. Once the record is gone, data left without
									// changes needs no save (the insert marked it changed).
									if (this.PendingRecord != null && this.PendingRecord.IsValid)
									{
										IRecordTable table = this.PendingRecord.DatabaseTable;
										this.PendingRecord.DeleteRecord(false, true);
										if (table != null && table.Table.DataSet != null && !table.Table.DataSet.HasChanges())
										{
											table.Database.ClearDirty();
										}
									}

									this.PendingRecord = null;
								}
								finally
								{
									base.EndUpdate();
								}

								e.Handled = true;
							}
							else
							{
								// For a record that has changes, Escape is swallowed only when no
								// cell is being edited; an editing cell passes the key to base.
								if (base.ActiveCell == null || !base.ActiveCell.IsInEditMode)
								{
									e.Handled = true;
								}
							}
						}
					}

					// Whatever happened above, any other pending records are cancelled on every
					// Escape.
					if (this.HasPendingRecords())
					{
						this.CancelPendingRecords();
					}

					break;

				case System.Windows.Forms.Keys.Delete:
					{
						bool rowSelected = false;
						bool cellEditing = false;
						bool cellActive = false;

						// rowSelected needs an active row that is both selected and visible. That
						// case takes priority over clearing a single cell.
						if (base.ActiveRow != null && base.ActiveRow.Selected && !base.ActiveRow.Hidden)
						{
							rowSelected = true;
						}

						if (this.HasActiveCell())
						{
							if (base.ActiveCell.IsInEditMode)
							{
								cellEditing = true;
							}
							else
							{
								cellActive = true;
							}
						}

						if (rowSelected)
						{
							if (cellEditing)
							{
								break;
							}

							// A selected row raises Expanded and marks Delete handled, unless a
							// cell is being edited; then base gets the key.
							e.Handled = true;

							this.RaiseExpanded(System.EventArgs.Empty);

							break;
						}
						else
						{
							if (!cellActive)
							{
								break;
							}

							// With no selected row, Delete clears the active cell's value and then
							// enters edit mode, as Backspace does.
							this.ClearCellValue(base.ActiveCell, true);
							e.Handled = true;
							if (cellEditing)
							{
								break;
							}

							base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						}

						break;
					}

				case System.Windows.Forms.Keys.Apps:
					// The Apps key raises CellChanged; right-click in OnMouseUp makes the same
					// call.
					this.RaiseCellChanged(System.EventArgs.Empty);
					e.Handled = true;
					break;

				case System.Windows.Forms.Keys.Home:
					if (!e.Control)
					{
						break;
					}

					// Ctrl+Home goes to the first cell in the grid and also resets the scroll
					// position. Ctrl+End below does not reset scrolling. Plain Home and End go to
					// base.
					base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstCellInGrid);
					this.SyncActiveSelection();
					this.ResetScroll();
					e.Handled = true;
					break;

				case System.Windows.Forms.Keys.End:
					if (!e.Control)
					{
						break;
					}

					base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.LastCellInGrid);
					this.SyncActiveSelection();
					e.Handled = true;
					break;

				case System.Windows.Forms.Keys.PageUp:
					if (e.Shift)
					{
						break;
					}

					// PageUp without Shift jumps via MoveToPreviousRow; the key counts as handled
					// only when that returns true, otherwise base pages normally.
					e.Handled = this.MoveToPreviousRow();
					break;

				case System.Windows.Forms.Keys.PageDown:
					if (e.Shift)
					{
						break;
					}

					e.Handled = this.MoveToNextRow();
					break;

				case System.Windows.Forms.Keys.Space:
					// Space on a cell not being edited toggles expansion when the value is an
					// ExpansionValue; the key is handled either way, and OnKeyPress does the rest.
					// With no such cell, Space flips a group-by row's Expanded state but leaves
					// the key unhandled.
					if (this.HasActiveCell() && !base.ActiveCell.IsInEditMode)
					{
						if (base.ActiveCell.Value is GridRecord.ExpansionValue)
						{
							this.ToggleRowExpansion(base.ActiveCell.Row);
						}

						e.Handled = true;
					}
					else
					{
						if (base.ActiveRow == null || !this.IsGroupByRow(base.ActiveRow))
						{
							break;
						}

						Infragistics.Win.UltraWinGrid.UltraGridGroupByRow groupByRow = (Infragistics.Win.UltraWinGrid.UltraGridGroupByRow)base.ActiveRow;

						groupByRow.Expanded = !groupByRow.Expanded;
					}

					break;

				case System.Windows.Forms.Keys.Insert:
					{
						bool canInsert = true;

						// Shift+Insert in an editing cell, without Ctrl, is left entirely to base.
						if (this.HasActiveCell() && base.ActiveCell.IsInEditMode && e.Shift && !e.Control)
						{
							canInsert = false;
						}

						if (!canInsert)
						{
							break;
						}

						// Insert adds records by modifier: Ctrl+Shift creates a new record, Ctrl
						// adds a sub-record, Alt adds a sub-record with the flag set, Shift
						// inserts above, and none inserts below. Each one sets suppressKeyPress.
						if (e.Control)
						{
							if (e.Shift)
							{
								this.CreateNewRecord();
							}
							else
							{
								this.InsertSubRecord(false);
							}
						}
						else if (e.Alt)
						{
							this.InsertSubRecord(true);
						}
						else if (e.Shift)
						{
							this.InsertRecordAbove(true, false);
						}
						else
						{
							this.InsertRecordBelow(true, false);
						}

						this.suppressKeyPress = true;

						e.Handled = true;
					}
					break;

				case System.Windows.Forms.Keys.F2:
					if (e.Control && e.Shift)
					{
						// Ctrl+Shift+F2 rebuilds the layout, then Refresh and Update repaint it at
						// once.
						this.RebuildLayout(true);
						this.Refresh();
						base.Update();
						e.Handled = true;
					}
					break;
			}

			// base.OnKeyDown is called for every key, handled or not, before the click action is
			// restored.
			base.OnKeyDown(e);

			base.DisplayLayout.Override.CellClickAction = previousClickAction;
		}
		else
		{
			base.OnKeyDown(e);
		}
	}

	protected void HandleCellUpKey(Infragistics.Win.UltraWinGrid.UltraGridCell cell, System.Windows.Forms.KeyEventArgs e)
	{
	}

	protected void HandleCellDownKey(Infragistics.Win.UltraWinGrid.UltraGridCell cell, System.Windows.Forms.KeyEventArgs e)
	{
	}

	/// <summary>
	/// Moves up by up to six visible rows in the same collection, keeping the active column. The
	/// loop starts one below position, so the row just above the active row is never counted. For
	/// example, from index 10 with all rows visible it visits 8 down to 3 and lands on index 3.
	/// From index 1 the loop never runs, the active row is activated again, and true is returned. A
	/// child row whose position is 0 returns false.
	/// </summary>
	protected bool MoveToPreviousRow()
	{
		Infragistics.Win.UltraWinGrid.UltraGridColumn activeColumn = null;
		if (this.HasActiveCell())
		{
			activeColumn = base.ActiveCell.Column;
		}
		if (base.ActiveRow == null)
		{
			return false;
		}

		int position = System.Math.Max(0, base.ActiveRow.Index - 1);
		int visibleCount = 0;
		if (position == 0 && base.ActiveRow.ParentRow != null)
		{
			return false;
		}

		Infragistics.Win.UltraWinGrid.UltraGridRow targetRow = base.ActiveRow;
		Infragistics.Win.UltraWinGrid.RowsCollection rows = targetRow.ParentCollection;
		Infragistics.Win.UltraWinGrid.UltraGridRow candidate = rows[position];
		if (candidate == null)
		{
			return false;
		}

		while (candidate != null && position > 0 && visibleCount < 6)
		{
			position--;
			candidate = rows[position];
			if (candidate != null && !candidate.HiddenResolved)
			{
				visibleCount++;
				targetRow = candidate;
			}
		}

		if (targetRow == null)
		{
			return false;
		}
		// The same column is activated in the target row when a cell was active; otherwise the
		// whole row is selected.
		if (activeColumn != null)
		{
			this.ActivateCell(targetRow.Cells[activeColumn]);
		}
		else
		{
			this.SelectRow(targetRow);
		}
		return true;
	}

	/// <summary>
	/// Mirrors MoveToPreviousRow downward, clamping position to Count - 1. With 20 rows and the
	/// active row at index 3, position starts at 4, the loop visits 5 through 10, and the target is
	/// index 10. A child row whose next position is the last one returns false.
	/// </summary>
	protected bool MoveToNextRow()
	{
		Infragistics.Win.UltraWinGrid.UltraGridColumn activeColumn = null;
		if (this.HasActiveCell())
		{
			activeColumn = base.ActiveCell.Column;
		}
		if (base.ActiveRow == null)
		{
			return false;
		}

		int visibleCount = 0;
		Infragistics.Win.UltraWinGrid.UltraGridRow targetRow = base.ActiveRow;
		Infragistics.Win.UltraWinGrid.RowsCollection rows = base.ActiveRow.ParentCollection;
		int rowCount = rows.Count;
		int position = System.Math.Min(rowCount - 1, targetRow.Index + 1);
		if (position == rowCount - 1 && base.ActiveRow.ParentRow != null)
		{
			return false;
		}

		Infragistics.Win.UltraWinGrid.UltraGridRow candidate = rows[position];
		if (candidate == null)
		{
			return false;
		}

		while (candidate != null && position < rowCount - 1 && visibleCount < 6)
		{
			position++;
			candidate = rows[position];
			if (candidate != null && !candidate.HiddenResolved)
			{
				visibleCount++;
				targetRow = candidate;
			}
		}

		if (targetRow == null)
		{
			return false;
		}
		if (activeColumn != null)
		{
			this.ActivateCell(targetRow.Cells[activeColumn]);
		}
		else
		{
			this.SelectRow(targetRow);
		}
		return true;
	}

	protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
	{
		// A carriage return that follows an insert done in OnKeyDown is swallowed, so it does not
		// act on the new record. The flag stays set until OnKeyUp.
		if (e.KeyChar == '\r' && this.suppressKeyPress)
		{
			e.Handled = true;
		}
		else if (this.HasActiveCell() && !base.ActiveCell.IsInEditMode && !base.ActiveCell.Column.IsReadOnly && !char.IsControl(e.KeyChar))
		{
			// Space is special here: on an ExpansionValue it is swallowed (OnKeyDown already
			// toggled it), a bool cell is inverted, and a DropDownList cell opens its list.
			if (e.KeyChar == ' ' && this.HasActiveCell() && !base.ActiveCell.IsInEditMode)
			{
				if (base.ActiveCell.Value is GridRecord.ExpansionValue)
				{
					e.Handled = true;
				}
				else if (base.ActiveCell.Value is bool)
				{
					base.ActiveCell.Value = !(bool)base.ActiveCell.Value;
					e.Handled = true;
				}
				else if (base.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
				{
					base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditModeAndDropdown);
					e.Handled = true;
				}
			}

			if (!e.Handled)
			{
				// Exceptions from entering edit mode are ignored; the IsInEditMode check below
				// finds out whether it worked.
				try
				{
					if (this.HasActiveCell())
					{
						base.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
					}
				}
				catch (System.Exception)
				{
				}

				if (this.HasActiveCell() && base.ActiveCell.IsInEditMode)
				{
					// The editor is taken from the column or, failing that, from an EditorControl
					// that provides one.
					Infragistics.Win.EmbeddableEditorBase editor = base.ActiveCell.Column.Editor;
					if (editor == null && base.ActiveCell.Column.EditorControl is Infragistics.Win.IProvidesEmbeddableEditor)
					{
						editor = ((Infragistics.Win.IProvidesEmbeddableEditor)base.ActiveCell.Column.EditorControl).Editor;
					}
					if (editor != null && editor.SupportsSelectableText)
					{
						try
						{
							// A DateTimeEditor is not given the character, so e.Handled stays
							// false and base handles it. A NotSupportedException from SelText also
							// leaves the key to base.
							if (!(editor is Infragistics.Win.DateTimeEditor))
							{
								base.ActiveCell.SelText = new string(e.KeyChar, 1);
								e.Handled = true;
							}
						}
						catch (System.NotSupportedException)
						{
						}
					}
				}
			}
		}
		base.OnKeyPress(e);
	}

	protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
	{
		base.OnKeyUp(e);
		// Clearing the flag on key release limits the swallowed carriage return to the keystroke
		// that caused the insert.
		this.suppressKeyPress = false;
	}

	protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
	{
		bool handled = false;
		System.Drawing.Point location = new System.Drawing.Point(e.X, e.Y);
		Infragistics.Win.UIElement element = base.DisplayLayout.UIElement.ElementFromPoint(location);
		// A click on an ExpandIndicatorElement toggles the row but still reaches base, because
		// handled stays false. A hit on an outline cell's indicator toggles and keeps the click
		// from base.
		if (element is ExpandIndicatorElement)
		{
			Infragistics.Win.UltraWinGrid.UltraGridCell cell = (Infragistics.Win.UltraWinGrid.UltraGridCell)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
			if (cell != null && cell.Row != null)
			{
				this.ToggleRowExpansion(cell.Row);
			}
		}
		else if (element != null)
		{
			OutlineCellElement outlineElement = element.GetAncestor(typeof(OutlineCellElement)) as OutlineCellElement;
			if (outlineElement != null && outlineElement.IsIndicatorHit(location))
			{
				Infragistics.Win.UltraWinGrid.UltraGridCell cell = (Infragistics.Win.UltraWinGrid.UltraGridCell)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
				if (cell != null && cell.Row != null)
				{
					this.ToggleRowExpansion(cell.Row);
					handled = true;
				}
			}
		}
		if (!handled)
		{
			base.OnMouseDown(e);
		}
	}

	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		// After base runs, a right click activates the cell under the pointer, or selects its row
		// when there is no cell. Exceptions are ignored, and showMenu then stays true.
		base.OnMouseUp(e);
		if (e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			bool showMenu = true;
			System.Drawing.Point location = new System.Drawing.Point(e.X, e.Y);
			Infragistics.Win.UIElement element = base.DisplayLayout.UIElement.ElementFromPoint(location);
			try
			{
				if (element != null)
				{
					Infragistics.Win.UltraWinGrid.UltraGridCell cell = (Infragistics.Win.UltraWinGrid.UltraGridCell)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell));
					if (cell != null && !cell.Disposed)
					{
						if (cell.IsInEditMode)
						{
							// A cell already being edited suppresses the CellChanged call, so the
							// right click does not move away from the edit.
							showMenu = false;
						}
						else
						{
							this.ActivateCell(cell);
						}
					}
					else
					{
						Infragistics.Win.UltraWinGrid.UltraGridRow row = (Infragistics.Win.UltraWinGrid.UltraGridRow)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
						if (row != null && !row.Disposed)
						{
							this.SelectRow(row);
						}
					}
				}
			}
			catch
			{
			}
			if (showMenu)
			{
				this.RaiseCellChanged(System.EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Each click starts a timer lasting one system double-click interval. Clicks on child controls
	/// that arrive before it ticks count as double-clicks. A new timer replaces the field after
	/// the old one is stopped and disposed.
	/// </summary>
	protected override void OnClick(System.EventArgs e)
	{
		base.OnClick(e);
		this.clickPending = true;
		if (this.doubleClickTimer != null)
		{
			this.doubleClickTimer.Stop();
			this.doubleClickTimer.Dispose();
		}
		this.doubleClickTimer = new System.Windows.Forms.Timer();
		this.doubleClickTimer.Tick += new System.EventHandler(this.HandleDoubleClickTimerTick);
		this.doubleClickTimer.Interval = System.Windows.Forms.SystemInformation.DoubleClickTime;
		this.doubleClickTimer.Start();
		this.lastClickLocation = System.Windows.Forms.Cursor.Position;
	}

	/// <summary>
	/// Hooked to child controls' Click in OnControlAdded. A click while clickPending ends the timer
	/// window and counts as a double-click when it falls within half the system DoubleClickSize of
	/// lastClickLocation on each axis; with a 4 by 4 size, each axis allows 2 pixels.
	/// </summary>
	protected void HandleClickForDoubleClick(object sender, System.EventArgs e)
	{
		System.Drawing.Point position = System.Windows.Forms.Cursor.Position;
		if (this.clickPending)
		{
			if (this.doubleClickTimer != null)
			{
				try
				{
					this.doubleClickTimer.Stop();
				}
				catch
				{
				}
			}
			this.doubleClickTimer = null;
			this.clickPending = false;
			int deltaX = System.Math.Abs(position.X - this.lastClickLocation.X);
			int deltaY = System.Math.Abs(position.Y - this.lastClickLocation.Y);
			System.Drawing.Size doubleClickSize = System.Windows.Forms.SystemInformation.DoubleClickSize;
			if (deltaX <= doubleClickSize.Width / 2 && deltaY <= doubleClickSize.Height / 2)
			{
				this.OnDoubleClick(new System.EventArgs());
			}
		}
	}

	protected void HandleControlDoubleClick(object sender, System.EventArgs e)
	{
		// Double-clicks on child controls are forwarded, so they reach the grid's own handling.
		this.OnDoubleClick(e);
	}

	protected void HandleDoubleClickTimerTick(object sender, System.EventArgs e)
	{
		// Ticking ends the double-click window, so a later child click no longer pairs with the
		// first one.
		this.clickPending = false;
		if (this.doubleClickTimer != null)
		{
			try
			{
				this.doubleClickTimer.Stop();
				this.doubleClickTimer.Dispose();
			}
			catch
			{
			}
		}
		this.doubleClickTimer = null;
	}

	protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e)
	{
		e.Control.Click += new System.EventHandler(this.HandleClickForDoubleClick);
		e.Control.DoubleClick += new System.EventHandler(this.HandleControlDoubleClick);
	}

	protected override void OnControlRemoved(System.Windows.Forms.ControlEventArgs e)
	{
		// New delegates for the same method and target compare equal, so these removals undo the
		// handlers added in OnControlAdded.
		e.Control.Click -= new System.EventHandler(this.HandleClickForDoubleClick);
		e.Control.DoubleClick -= new System.EventHandler(this.HandleControlDoubleClick);
	}

	protected override void OnDoubleClick(System.EventArgs e)
	{
		// Where the double-click was: a dialog the DoubleClick handlers show (a tab's risk, belief, ...)
		// leaves the pointer on its OK button, which is no place of this double-click.
		System.Drawing.Point location = System.Windows.Forms.Cursor.Position;
		base.OnDoubleClick(e);
		// Clearing the click state here stops a following child click from raising a second
		// double-click.
		this.clickPending = false;
		if (this.doubleClickTimer != null)
		{
			if (this.doubleClickTimer.Enabled)
			{
				try
				{
					this.doubleClickTimer.Stop();
					this.doubleClickTimer.Dispose();
				}
				catch
				{
				}
			}
			this.doubleClickTimer = null;
		}
		// Cursor.Position is in screen coordinates, and the hit test uses client coordinates like
		// the e.X and e.Y of the mouse handlers.
		location = base.PointToClient(location);
		Infragistics.Win.UIElement element = base.DisplayLayout.UIElement.ElementFromPoint(location);
		if (element != null)
		{
			Infragistics.Win.UltraWinGrid.RowUIElement rowElement = element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.RowUIElement)) as Infragistics.Win.UltraWinGrid.RowUIElement;
			// With deleteEnabled, a double-click on a row raises RowActionRequested with the
			// DoubleClick action and stops there. Otherwise a hit on a
			// RowColRegionIntersectionUIElement creates a new record.
			if (this.deleteEnabled && rowElement != null && rowElement.Row != null)
			{
				this.RaiseRowActionRequested(new RowOpenEventArgs(rowElement.Row, RowOpenEventArgs.RowOpenAction.DoubleClick));
				return;
			}
			if (element is Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement)
			{
				this.CreateNewRecord();
			}
		}
	}

	protected override void OnInitializeRow(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
	{
		base.OnInitializeRow(e);
		this.ApplyRowAppearance(e.Row);
		GridRecord record = this.GetRecordForRow(e.Row);
		if (record != null)
		{
			// The highest record Index seen is tracked, and the row selector width is recomputed
			// only when it grows. For example, a stored maximum of 99 and a record at 100 set it
			// to 100 and recompute the width.
			int maxIndex = System.Math.Max(this.GetMaxRowIndex(), record.Index);
			if (maxIndex != this.GetMaxRowIndex())
			{
				this.SetMaxRowIndex(maxIndex);
				base.DisplayLayout.Override.RowSelectorWidth = this.GetRowHeightForCount();
			}
		}
		// Value list items for columnKeys are gathered only on a row's first initialization, and
		// not while printing or while selection events are suppressed.
		if (!this.GetSuppressSelectionEvents() && !this.IsPrinting && !e.ReInitialize && this.columnKeys.Count > 0)
		{
			foreach (string key in this.columnKeys)
			{
				if (e.Row.Cells.Exists(key))
				{
					Infragistics.Win.UltraWinGrid.UltraGridCell cell = e.Row.Cells[key];
					if (cell.Column != null)
					{
						this.AddValueListItem(cell.Column, cell.Value, cell.Text);
					}
				}
			}
		}
	}

	protected override void OnBeforeRowUpdate(Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
	{
		// pendingForceRefresh stays set from here until OnAfterRowUpdate or OnAfterCellActivate
		// clears it.
		this.pendingForceRefresh = true;
		base.OnBeforeRowUpdate(e);
		if (this.IsGroupByRow(e.Row) || e.Row.IsFilterRow)
		{
			return;
		}
		// When the drop target is active with AutoFree or AutoFixed row sizing, a changed cell in
		// any auto-sized column flags PendingRowResize. OnAfterRowUpdate then restyles every row,
		// and OnAfterCellActivate reloads the layout.
		if (this.dropTarget != null && this.dropTarget.IsActive())
		{
			if (this.dropTarget.GetRowSizing() == Infragistics.Win.UltraWinGrid.RowSizing.AutoFree || this.dropTarget.GetRowSizing() == Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed)
			{
				foreach (ColumnInfo column in this.dropTarget.GetColumns())
				{
					if (column.IsAutoSized() && e.Row.Cells.HasCell(column.GetKey()) && e.Row.Cells[column.GetKey()].DataChanged)
					{
						this.PendingRowResize = true;
						break;
					}
				}
			}
		}
	}

	protected override void OnAfterRowUpdate(Infragistics.Win.UltraWinGrid.RowEventArgs e)
	{
		this.pendingForceRefresh = false;
		this.cellDataErrorPending = false;
		this.errorPending = false;
		base.OnAfterRowUpdate(e);
		// autoSizeRows resizes just the written row; PendingRowResize then chooses between
		// restyling all rows and only this one.
		if (this.autoSizeRows)
		{
			e.Row.PerformAutoSize();
		}
		if (this.PendingRowResize)
		{
			this.ApplyRowsAppearance(base.Rows);
		}
		else
		{
			this.ApplyRowAppearance(e.Row);
		}
		// Once its row is written, the record is no longer pending, so Escape no longer deletes
		// it. While isUpdating is set, PendingRecord is kept, and compactMode skips the
		// StateChanged notice.
		if (this.PendingRecord != null && !this.isUpdating)
		{
			this.PendingRecord = null;
			if (!this.compactMode)
			{
				this.RaiseStateChanged();
			}
		}
		GridRecord record = this.GetRecordForRow(e.Row);
		if (record != null && this.columnKeys.Count > 0)
		{
			// Value list items are refreshed from the saved values; an exception for one cell
			// skips only that cell.
			foreach (string key in this.columnKeys)
			{
				if (e.Row.Cells.Exists(key))
				{
					try
					{
						Infragistics.Win.UltraWinGrid.UltraGridCell cell = e.Row.Cells[key];
						if (cell.Column != null)
						{
							this.AddValueListItem(cell.Column, cell.Value, cell.Text);
						}
					}
					catch
					{
					}
				}
			}
		}
		this.UpdateEditState(false);
	}

	protected override void OnAfterCellUpdate(Infragistics.Win.UltraWinGrid.CellEventArgs e)
	{
		base.OnAfterCellUpdate(e);
		// The whole row is redrawn after one cell changes, so the display of its other cells is
		// refreshed too.
		e.Cell.Row.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.RefreshDisplay);
	}

	protected override void OnAfterCellActivate()
	{
		this.cellDataErrorPending = false;
		this.errorPending = false;
		this.pendingForceRefresh = false;
		// A deferred resize from OnBeforeRowUpdate is applied here by reloading the layout, and
		// the flag is reset first.
		if (this.PendingRowResize)
		{
			this.PendingRowResize = false;
			this.ReloadLayout();
		}
		if (this.HasActiveCell())
		{
			// A sizable column raises ViewStateChanged carrying its key; any other column, or no
			// active cell, raises Refreshed. base.OnAfterCellActivate runs after these.
			ColumnInfo columnInfo = base.ActiveCell.Column.Tag as ColumnInfo;
			if (columnInfo != null && columnInfo.IsSizable())
			{
				this.RaiseViewStateChanged(new CellSizingEventArgs(columnInfo.GetKey()));
			}
			else
			{
				this.RaiseRefreshed(System.EventArgs.Empty);
			}
		}
		else
		{
			this.RaiseRefreshed(System.EventArgs.Empty);
		}
		base.OnAfterCellActivate();
	}
}
