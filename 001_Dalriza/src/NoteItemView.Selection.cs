using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

/// <summary>
/// The record grid's selection as the views ask for it (the records of the selected rows, a
/// record to select, a row to activate) and the ending of grouping.
/// </summary>
public partial class NoteItemView
{
	/// <summary>The records of the selected rows; unless selectedOnly, the active row's record when no row is selected.</summary>
	public ArrayList GetSelectedRecords(bool selectedOnly)
	{
		ArrayList records = new ArrayList();
		foreach (UltraGridRow row in Selected.Rows)
		{
			GridRecord record = GetRecord(row);
			if (record != null)
				records.Add(record);
		}
		if (records.Count == 0 && !selectedOnly)
		{
			GridRecord active = GetRecord(ActiveRow);
			if (active != null)
				records.Add(active);
		}
		return records;
	}

	/// <summary>The first of the selected records (see GetSelectedRecords); null when there is none.</summary>
	public GridRecord GetSelectedRecord(bool selectedOnly)
	{
		ArrayList records = GetSelectedRecords(selectedOnly);
		return records.Count > 0 ? (GridRecord)records[0] : null;
	}

	/// <summary>Selects the shown row of the record with the id (as the advanced find's View Item asks); false when no shown row has it.</summary>
	public bool SelectRowById(object id)
	{
		UltraGridRow row = id != null ? FindRow(id, Rows, true) : null;
		if (row == null || row.Hidden)
			return false;
		SelectRow(row);
		return true;
	}

	/// <summary>Makes the row the active and only selected one, opening its parents.</summary>
	public void ActivateRow(UltraGridRow row)
	{
		if (row != null)
			SelectRow(row);
	}

	/// <summary>Selects and activates the row of the record; false when the grid shows no row for it.</summary>
	public bool SelectRecord(GridRecord record)
	{
		UltraGridRow row = record != null ? FindRow(record, Rows, true) : null;
		if (row == null)
			return false;
		SelectRow(row);
		return true;
	}

	/// <summary>Opens (or closes) all rows, the group rows among them.</summary>
	public void SetGroupByRowsExpanded(bool expanded)
	{
		if (expanded)
		{
			ExpandAllGroupRows();
			return;
		}
		foreach (UltraGridRow row in Rows)
			row.Expanded = false;
	}

	public void j() { SetGroupByRowsExpanded(true); }

	public void CollapseAll() { SetGroupByRowsExpanded(false); }

	/// <summary>Ends grouping: drops the group-by columns of every band (their sort goes with them) and shows the rows ungrouped.</summary>
	public void ClearGroupBy()
	{
		foreach (UltraGridBand band in DisplayLayout.Bands)
		{
			ArrayList groupColumns = new ArrayList();
			foreach (UltraGridColumn column in band.SortedColumns)
			{
				if (column.IsGroupByColumn)
					groupColumns.Add(column.Key);
			}
			foreach (string key in groupColumns)
				band.SortedColumns.Remove(key);
		}
		if (DisplayLayout.ViewStyleBand == ViewStyleBand.OutlookGroupBy)
			DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
	}
}
