using System;
using System.Collections;
using System.Text.RegularExpressions;
using Dalriza.Achieve.Model;

/// <summary>
/// What the planning wizards ask of the model: the column layouts of the grids by view id, the
/// project the capture wizard works on, the default result areas the getting started wizard adds
/// or removes, and a refresh of the views once a wizard has saved.
/// </summary>
public partial class ViewContext
{
	private Hashtable recordViews = new Hashtable();
	private Project3 currentProject;

	/// <summary>
	/// The column layout kept for the grids of the view; the tree holds no definition of the views,
	/// so a view none is kept for is the plain one: the fields of the grid's records.
	/// </summary>
	public DropTarget GetRecordView(long viewId)
	{
		DropTarget view = recordViews[viewId] as DropTarget;
		return view != null ? view : DropTarget.ForRecordFields();
	}

	/// <summary>The project being worked on; with create, a new project of the data when there is none yet.</summary>
	public Project3 GetCurrentProject(bool create)
	{
		if (currentProject == null && create && GetDatabase() != null)
		{
			Project3 project = new Project3(GetDatabase());
			project.BeginEdit();
			project.EndEdit(true);
			currentProject = project;
		}
		return currentProject;
	}

	/// <summary>The name a default result area has in the data: the words of its name apart ("HealthAndFitness": "Health And Fitness").</summary>
	public static string GetDefaultResultAreaName(DefaultResultAreas area)
	{
		return Regex.Replace(area.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
	}

	private ResultArea FindResultArea(string name)
	{
		foreach (ResultArea resultArea in new ResultAreaCollection(GetDatabase(), null))
		{
			if (string.Equals(resultArea.Name, name, StringComparison.OrdinalIgnoreCase))
				return resultArea;
		}
		return null;
	}

	/// <summary>True when the data holds a result area with the default area's name.</summary>
	public bool IsDefaultResultArea(DefaultResultAreas area)
	{
		return FindResultArea(GetDefaultResultAreaName(area)) != null;
	}

	/// <summary>Adds a result area with the default area's name, unless the data holds one.</summary>
	public void AddDefaultResultArea(DefaultResultAreas area)
	{
		string name = GetDefaultResultAreaName(area);
		if (FindResultArea(name) != null)
			return;
		ResultArea resultArea = new ResultArea(GetDatabase());
		resultArea.BeginEdit();
		resultArea.Name = name;
		resultArea.EndEdit(true);
	}

	/// <summary>Deletes the result area with the default area's name, if the data holds one.</summary>
	public void RemoveDefaultResultArea(DefaultResultAreas area)
	{
		ResultArea resultArea = FindResultArea(GetDefaultResultAreaName(area));
		if (resultArea != null)
			resultArea.DeleteRecord(false, false);
	}

	/// <summary>Raised by UpdateAllViews: each open view (ChildView.ModelUpdateEventHandler) is told the level of the change (ModelUpdateArgs.Hint).</summary>
	public event StoreUpdateHandler Updated;

	/// <summary>Tells the views that the data has changed (not while updates are suspended).</summary>
	public void UpdateAllViews()
	{
		UpdateAllViews(null, DocumentChangeLevel.Model);
	}

	/// <summary>Tells the views but the sender that the data has changed at the level.</summary>
	public void UpdateAllViews(object sender, DocumentChangeLevel level)
	{
		if (IsUpdateSuspended())
			return;
		settings.RaiseChanged();
		if (Updated != null)
			Updated(sender, new ModelUpdateArgs(level));
	}

	/// <summary>Raised by SaveViewData: each open view (ChildView.SaveViewDataToDocument) stores what it holds into the data.</summary>
	public event System.EventHandler SaveViewDataRequested;

	/// <summary>Asks the views to store what they hold into the data before it is saved (or asked about).</summary>
	public void SaveViewData()
	{
		if (SaveViewDataRequested != null)
			SaveViewDataRequested(this, System.EventArgs.Empty);
	}
}
