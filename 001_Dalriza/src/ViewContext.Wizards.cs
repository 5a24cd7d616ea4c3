using System.Collections;

/// <summary>
/// What the planning wizards ask of the model: the column layouts of the grids by view id, the
/// project the capture wizard works on, and a refresh of the views once a wizard has saved.
/// </summary>
public partial class ViewContext
{
	private Hashtable recordViews = new Hashtable();
	private Project3 currentProject;

	/// <summary>The column layout of the grids of the view (made when first asked for, then kept with the changes the grids write back).</summary>
	public DropTarget GetRecordView(long viewId)
	{
		DropTarget view = recordViews[viewId] as DropTarget;
		if (view == null)
		{
			view = new DropTarget();
			recordViews[viewId] = view;
		}
		return view;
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

	/// <summary>Tells the views that the data has changed (not while updates are suspended).</summary>
	public void UpdateAllViews()
	{
		if (!IsUpdateSuspended())
			settings.RaiseChanged();
	}
}
