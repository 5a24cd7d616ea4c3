using System;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// The calendar of the week pages (AppointmentCalendarForm and the pages built on it): the
/// calendar control over the page's week scheduler, with the time style of the page, the toolbars
/// its menus come from, and the drag and drop operation (a block being placed) in progress.
/// </summary>
public class CalendarView : CalendarControl
{
	// The time bar shows one row an hour.
	private const int MinutesPerRow = 60;
	private UltraToolbarsManager toolbars;
	private object dragDropOperation;

	/// <summary>Takes the toolbars the calendar's menus come from.</summary>
	public void Initialize(UltraToolbarsManager toolbarsManager)
	{
		toolbars = toolbarsManager;
	}

	public UltraToolbarsManager GetToolbarsManager()
	{
		return toolbars;
	}

	/// <summary>Colours the hours of the days.</summary>
	public void ApplyTimeStyle(Color color)
	{
		timeBar.BackColor = color;
	}

	/// <summary>The times shown changed: the days are laid out again (and, with invalidate, redrawn).</summary>
	public void TimeChanged(bool invalidate)
	{
		if (eventStore != null)
			RebuildLayout(invalidate);
	}

	public bool CanCut()
	{
		return eventStore != null && eventStore.HasSelection;
	}

	public bool CanCopy()
	{
		return eventStore != null && eventStore.HasSelection;
	}

	/// <summary>The minutes a row of the time bar stands for.</summary>
	public int GetTimeScale()
	{
		return MinutesPerRow;
	}

	/// <summary>Marks the calendar changed (the time chart shown changed): it is laid out and redrawn.</summary>
	public void SetModified(bool modified)
	{
		if (modified)
			TimeChanged(true);
	}

	/// <summary>Starts placing the given block by drag and drop.</summary>
	public void BeginDragDropOperation(object block)
	{
		dragDropOperation = block;
	}

	/// <summary>True while a block is being placed.</summary>
	public bool InProgress()
	{
		return dragDropOperation != null;
	}

	/// <summary>Gives up the block being placed.</summary>
	public void EndCurrentDragDropOperation()
	{
		dragDropOperation = null;
		Invalidate(true);
	}

	/// <summary>The block was placed: the operation ends and, with rebuild, the days are laid out again.</summary>
	public void CompleteDragDropUpdate(bool rebuild)
	{
		dragDropOperation = null;
		TimeChanged(rebuild);
	}
}
