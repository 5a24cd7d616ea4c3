using System;
using System.Collections;
using System.ComponentModel;

/// <summary>
/// What the main window asks of the data store: its data-changed handlers, the toolbar and tab
/// managers shown over the data, and the clock hot key of the model the store belongs to (whose
/// views store what they hold before an auto-save).
/// </summary>
public partial class PlannerDatabase
{
	private ArrayList dockingManagers = new ArrayList();

	public void AddDataChangedHandler(EventHandler handler)
	{
		DataChanged += handler;
	}

	public void RemoveDataChangedHandler(EventHandler handler)
	{
		DataChanged -= handler;
	}

	/// <summary>
	/// Adds a toolbar or tab manager that shows over this data (once).
	/// </summary>
	public void AddDockingManager(Component manager)
	{
		if (manager != null && !dockingManagers.Contains(manager))
			dockingManagers.Add(manager);
	}

	public ArrayList GetDockingManagers()
	{
		return dockingManagers;
	}

	/// <summary>
	/// Ties the store to the model it is the document of.
	/// </summary>
	internal void SetViewContext(ViewContext context)
	{
		_dataManager = context;
	}

	/// <summary>
	/// The views of the model first store what they hold into the data, as File > Save has them do.
	/// </summary>
	public override bool AutoSave()
	{
		if (_dataManager != null)
			_dataManager.SaveViewData();
		return base.AutoSave();
	}

	/// <summary>
	/// The key of the hot key that shows today's time (0: none).
	/// </summary>
	public int GetClockKey()
	{
		return _dataManager != null ? _dataManager.ConvertToTaskHotKey.SummonNoteHotKey : 0;
	}

	public int GetClockKeyModifiers()
	{
		return _dataManager != null ? _dataManager.ConvertToTaskHotKey.SummonNoteHotKeyModifiers : 0;
	}
}
