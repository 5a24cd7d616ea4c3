using System;
using System.Collections;
using System.ComponentModel;

/// <summary>
/// The rebuild of the task chooser's model: it scores the entries, ranks them by the options and
/// orders the sub-entries under their parents.
/// </summary>
public partial class ScheduleModel
{
	/// <summary>Fires after the data under the model changed.</summary>
	public event EventHandler<ResultAreaForm2> ModelUpdated;

	/// <summary>A model over the open tasks of the context's data (none without data), ranked by options.</summary>
	public ScheduleModel( ViewContext context, FilterSettings options )
	{
		this.context = context;
		this.prefs = options;
		this.idIndex = new Hashtable();
		this.items = new ArrayList();
		this.allItems = new ArrayList();
		PlannerDatabase database = context != null ? context.GetDatabase() : null;
		if ( database != null )
		{
			this.state = new TaskRecordList( database, null );
		}
	}

	/// <summary>Rebuilds the entries and shows them in every view the model made.</summary>
	public void SetSaveState( bool force )
	{
		RebuildAll( force );
		foreach ( ProjectRecordList view in allItems )
		{
			view.Init( items, true );
		}
	}

	/// <summary>Drops every entry so the next rebuild makes them anew.</summary>
	public void RebuildEntries()
	{
		if ( idIndex != null )
		{
			idIndex.Clear();
		}
	}

	/// <summary>Takes back the last count-up period of Tick.</summary>
	public void StepBack()
	{
		if ( countUps > 0 )
		{
			countUps--;
			scoreCountUps -= 5;
			if ( prefs.ScoreCountUpUsed && prefs.IsScoreCountUpTimerRunning && timeToBeAdded >= tsScoreCountUp )
			{
				timeToBeAdded = timeToBeAdded.Subtract( tsScoreCountUp );
			}
		}
	}

	/// <summary>The entries of the branch of an entry: its ancestors, root first, then the entry.</summary>
	public ArrayList GetBranchEntries( TaskChooserEntry entry )
	{
		ArrayList branch = GetAncestors( entry );
		branch.Add( entry );
		return branch;
	}

	public void RebuildAll()
	{
		RebuildAll( false );
	}

	/// <summary>
	/// Makes an entry for each open task of the model's task list, scores every entry and lists the
	/// selectable top-level ones best first (at most MaximumEntries), each followed by its
	/// sub-entries. Without force a suspended model or a cancelled refresh leaves the list as it is.
	/// </summary>
	public void RebuildAll( bool force )
	{
		if ( prefs == null || ( suspended && !force ) )
		{
			return;
		}
		CancelEventArgs args = new CancelEventArgs();
		OnRefreshing( args );
		if ( args.Cancel && !force )
		{
			return;
		}
		if ( idIndex == null )
		{
			idIndex = new Hashtable();
		}
		if ( items == null )
		{
			items = new ArrayList();
		}
		if ( allItems == null )
		{
			allItems = new ArrayList();
		}
		if ( state != null )
		{
			foreach ( TaskRecord task in state )
			{
				if ( task.IsValid && !task.IsCompleted )
				{
					GetTaskEntry( task, 0 );
				}
			}
		}
		ArrayList top = new ArrayList();
		foreach ( TaskChooserEntry entry in idIndex.Values )
		{
			entry.RefreshScore();
			bool child = prefs.ShowSelfTaskList && prefs.ShowTasks && entry.HasPotentialParentInCollection() && idIndex.ContainsKey( entry.ParentId );
			if ( !child && entry.IsSelectable( prefs, context ) )
			{
				top.Add( entry );
			}
		}
		top.Sort( new TaskChooserEntry.TaskChooserComparer( prefs ) );
		if ( top.Count > prefs.MaximumEntries )
		{
			top.RemoveRange( prefs.MaximumEntries, top.Count - prefs.MaximumEntries );
		}
		items.Clear();
		items.AddRange( OrderHierarchy( top ) );
		refreshTime = DateTime.Now;
		updated = false;
	}
}
