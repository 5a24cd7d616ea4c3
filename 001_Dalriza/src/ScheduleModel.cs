using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Dalriza.Record;


/// <summary>
/// Mission control model
/// </summary>
public partial class ScheduleModel
{
	//
	// Events

	/// <summary>
	/// Fires before the data is refreshed.
	/// </summary>
	public event CancelEventHandler Refreshing;

	//
	// Private members

	/// <summary>
	/// The view context.
	/// </summary>
	private ViewContext context;

	/// <summary>
	/// The model state.
	/// </summary>
	private TaskRecordList state;

	/// <summary>
	/// Dictionary used to access a record item by its id.
	/// </summary>
	private Hashtable idIndex;

	/// <summary>
	/// Array of record items currently in the mission control.
	/// </summary>
	private ArrayList items;

	/// <summary>
	/// List of all created record lists.
	/// </summary>
	private ArrayList allItems;

	/// <summary>
	/// The mission control preferences.
	/// </summary>
	private FilterSettings prefs;

	/// <summary>
	/// The calendar store.
	/// </summary>
	private CalendarStore calendars;

	/// <summary>
	/// Time when the model was last refreshed.
	/// </summary>
	private DateTime refreshTime = DateTime.MinValue;

	/// <summary>
	/// The status items being used.
	/// </summary>
	private ArrayList statusItems;

	/// <summary>
	/// Whether the model has been updated.
	/// </summary>
	private bool updated;

	/// <summary>
	/// Timer used to refresh time from score count up.
	/// </summary>
	private Timer timer;

	/// <summary>
	/// To be added to the time spent to count for time from score count up for the WIP items
	/// </summary>
	private TimeSpan timeToBeAdded;

	/// <summary>
	/// The time of one score count up.
	/// </summary>
	private TimeSpan tsScoreCountUp;

	/// <summary>
	/// Elapsed count up time.
	/// </summary>
	private TimeSpan countUpElapsed;

	/// <summary>
	/// Accumulated score count ups.
	/// </summary>
	private int scoreCountUps;

	/// <summary>
	/// Whether a score count up has been performed.
	/// </summary>
	private bool scoreCountUpPerformed;

	/// <summary>
	/// Number of count ups.
	/// </summary>
	private int countUps;

	/// <summary>
	/// whether the Model is refreshing constantly or just to update the time from score countup for WIP items.
	/// </summary>
	private bool refreshing;

	/// <summary>
	/// The active level.
	/// </summary>
	private int activeLevel;

	/// <summary>
	/// The number of levels.
	/// </summary>
	private int levelCount;

	/// <summary>
	/// Whether the model is suspended.
	/// </summary>
	private bool suspended;

	//
	// Public methods

	/// <summary>
	/// Changes the rate of update for the model.
	/// </summary>
	/// <param name="status">Sets the status rate.</param>
	public void SetRefreshInterval( bool status )
	{
		if ( timer != null )
		{
			if ( status )
			{
				// The interval is written only when it differs, since setting Interval on a
				// Windows Forms timer restarts its countdown. A true status gives a 1 second
				// refresh, false gives 4 seconds.
				if ( timer.Interval != 1000 )
				{
					timer.Interval = 1000;
				}
			}
			else
			{
				if ( timer.Interval != 4000 )
				{
					timer.Interval = 4000;
				}
			}
		}
	}

	/// <summary>
	/// Advances the score count up.
	/// </summary>
	public bool Tick()
	{
		if ( prefs.ScoreCountUpUsed && prefs.IsScoreCountUpTimerRunning )
		{
			// Each tick adds one count-up period to the time on work in progress, but only while
			// the count-up is in use and its timer runs. The count-up counters advance on every
			// tick, e.g. after 3 ticks scoreCountUps is 15 and countUps is 3.
			timeToBeAdded = timeToBeAdded.Add( tsScoreCountUp );
		}

		scoreCountUpPerformed = true;
		scoreCountUps += 5;
		countUps++;
		return true;
	}

	/// <summary>
	/// Creates a record list over the items of the model.
	/// </summary>
	/// <returns>The record list.</returns>
	public ProjectRecordList CreateView()
	{
		ProjectRecordList view = new ProjectRecordList();
		view.Init( items, false );
		// Every view created is kept in allItems.
		allItems.Add( view );

		return view;
	}

	/// <summary>
	/// Calculates the score of an item based on priority and type.
	/// </summary>
	public double GetPriorityFactor( int priority, bool isProject, int level, ref int specificPriority )
	{
		PriorityRange pr = RecordBase.GetPriorityRange( priority );
		bool isSpecified = RecordBase.IsSpecial( priority );
		int value = (int)RecordBase.GetPriorityRank( priority );

		// specificPriority only grows. Callers pass it by ref through the whole project and area
		// chain, so it ends as the highest specified priority seen.
		if ( pr != PriorityRange.Unprioritized )
		{
			specificPriority = Math.Max( specificPriority, priority );
		}

		// Starts at 1 so the result is a product of factors. With an unspecified range only the
		// priority component applies, and the special or rank component is skipped.
		double value2 = 1;
		value2 *= prefs.GetPriorityComponent( pr );

		if ( pr != PriorityRange.Unprioritized )
		{
			if ( isSpecified )
			{
				value2 *= prefs.GetSpecialComponent( isSpecified );
			}
			else
			{
				value2 *= prefs.GetRankComponent( value, isProject );
			}
		}

		return value2;
	}

	/// <summary>
	/// Calculates the score for a project.
	/// </summary>
	public double GetProjectFactor( Project3 project, ref int level, ref bool hasFocus, ref int specificPriority )
	{
		double projectScore = 1;

		if ( project == null )
		{
			return projectScore;
		}

		ArrayList levels = new ArrayList( 15 );

		// Walks from the project up through its parents and stops at the first invalid one, so
		// ancestors above a break are never scored. Every valid parent still raises
		// specificPriority and can set hasFocus, even when it is left out of the scoring list.
		for ( Project3 parent = project; parent != null; parent = parent.ParentProject )
		{
			if ( !parent.IsValid )
			{
				break;
			}

			int priority = parent.Priority;

			if ( RecordBase.GetPriorityRange( priority ) != PriorityRange.Unprioritized )
			{
				specificPriority = Math.Max( specificPriority, priority );
			}

			if ( parent.Focus )
			{
				hasFocus = true;
			}

			// Goals and dreams above the project count toward the score only when the options
			// include them. They still affect specificPriority and hasFocus above.
			if ( parent.ProjectType == Dalriza.Achieve.PTA.ProjectGoalType.Project || Options.IncludeTeamProjects() )
			{
				levels.Add( parent );
			}
		}

		// The chain was collected from the project upward, so reversing it puts the outermost
		// parent first. Level 0 is then the top-level project and level counts down the tree, e.g.
		// parent, child, grandchild get levels 0, 1, 2.
		levels.Reverse();
		level = 0;
		foreach ( Project3 parent in levels )
		{
			projectScore *= GetPriorityFactor( parent.Priority, true, level, ref specificPriority );
			level++;
		}

		ResultArea area = project.ResultArea;
		// The result area factor uses the area of the starting project only, not the areas of its
		// parents.
		projectScore *= GetResultAreaFactor( area, ref specificPriority );

		return projectScore;
	}

	/// <summary>
	/// Get the priority of a Result Area
	/// </summary>
	public double GetResultAreaFactor( ResultArea area, ref int specificPriority )
	{
		double areaScore = 1;

		while ( area != null )
		{
			if ( !area.IsValid )
			{
				break;
			}

			int priority = area.Priority;
			if ( RecordBase.GetPriorityRange( priority ) != PriorityRange.Unprioritized )
			{
				specificPriority = Math.Max( specificPriority, priority );
			}

			// Either the priority of each area or its importance feeds the score, never both. The
			// walk multiplies one factor for every valid area up to the root.
			if ( prefs.UseActivePriorities )
			{
				areaScore *= GetPriorityFactor( priority, true, 0, ref specificPriority );
			}
			else
			{
				areaScore *= prefs.GetImportanceComponent( area.Importance );
			}

			area = area.ParentResultArea;
		}

		return areaScore;
	}

	/// <summary>
	/// Gets all the ancestors of an item.
	/// </summary>
	public ArrayList GetAncestors( TaskChooserEntry item )
	{
		ArrayList ancestors = new ArrayList( 15 );
		while ( item != null )
		{
			try
			{
				// The cast throws when ParentId holds no Guid, e.g. a null for a top-level item.
				// The catch ends the walk there and keeps the ancestors found so far.
				Guid parentId = (Guid)item.ParentId;

				TaskChooserEntry parent = FindEntry( parentId );
				if ( parent != null )
				{
					ancestors.Add( parent );
				}

				item = parent;
			}
			catch
			{
				break;
			}
		}

		// Ancestors are gathered nearest first, so reversing returns them root first.
		ancestors.Reverse();
		return ancestors;
	}

	/// <summary>
	/// Updates the top items of the items (for example WIP).
	/// </summary>
	protected ArrayList OrderHierarchy( ArrayList items )
	{
		if ( prefs.ShowSelfTaskList && prefs.ShowTasks )
		{
			// Works on a copy because OrderChildren appends to items while this loop runs, and
			// enumerating the live list would fail.
			TaskChooserEntry[] items2 = new TaskChooserEntry[items.Count];
			items.CopyTo( items2 );

			Hashtable subItemsHash = new Hashtable();
			foreach ( TaskChooserEntry item in idIndex.Values )
			{
				if ( item.HasPotentialParentInCollection() )
				{
					// The bucket is created before the selectability check, so a parent can map to
					// an empty list.
					ArrayList subItems = (ArrayList)subItemsHash[item.ParentId];
					if ( subItems == null )
					{
						subItems = new ArrayList();
						subItemsHash[item.ParentId] = subItems;
					}

					// Only children that pass the filter get ordered. Others just keep the bucket
					// present.
					if ( item.IsSelectableAsChildEntry( prefs, context ) )
					{
						subItems.Add( item );
					}
				}
			}

			foreach ( TaskChooserEntry item in items2 )
			{
				OrderChildren( item, items, subItemsHash );
			}
		}

		return items;
	}

	/// <summary>
	/// Replaces one item with children of that item to make a new list
	/// </summary>
	protected void OrderChildren( TaskChooserEntry item, ArrayList newItems, Hashtable subItemsHash )
	{
		ArrayList subItems = (ArrayList)subItemsHash[item.Id];
		if ( subItems != null )
		{
			foreach ( TaskChooserEntry i in subItems )
			{
				// Scores are refreshed before sorting so the comparer sees current values.
				i.RefreshScore();
			}

			TaskChooserEntry.TaskChooserComparer comparer = new TaskChooserEntry.TaskChooserComparer( prefs );
			subItems.Sort( comparer );

			// In this mode only the best child by the comparer is followed at each level, which
			// gives a single chain down the tree.
			if ( prefs.ShowOnlyHighestPriority )
			{
				if ( subItems.Count > 0 )
				{
					TaskChooserEntry sub = (TaskChooserEntry)subItems[0];
					// The Contains check keeps an entry from being added twice when it is already
					// in the list or was reached by another path. It also stops the recursion
					// looping on a cyclic parent chain.
					if ( !newItems.Contains( sub ) )
					{
						newItems.Add( sub );
						OrderChildren( sub, newItems, subItemsHash );
					}
				}
			}
			else
			{
				foreach ( TaskChooserEntry sub in subItems )
				{
					if ( !newItems.Contains( sub ) )
					{
						newItems.Add( sub );
						OrderChildren( sub, newItems, subItemsHash );
					}
				}
			}
		}
	}

	/// <summary>
	/// Gets an item by its id.
	/// </summary>
	protected TaskChooserEntry FindEntry( Guid id )
	{
		return (TaskChooserEntry)idIndex[id];
	}

	/// <summary>
	/// Ensures one item exists within the model.
	/// </summary>
	protected TaskChooserEntry GetProjectEntry( Project3 item, int levels )
	{
		if ( item.IsValid )
		{
			TaskChooserEntry existingItem = FindEntry( item.ProjectId );

			if ( existingItem == null )
			{
				existingItem = new ProjectGridRecord( this, item );
				// The new entry is indexed by its own Id, which FindEntry looks up as the project
				// or task id.
				idIndex[existingItem.Id] = existingItem;
			}

			// SortRank is overwritten on each call, even for an existing entry.
			existingItem.SortRank = levels;

			return existingItem;
		}

		return null;
	}

	/// <summary>
	/// Ensures one item exists within the model.
	/// </summary>
	protected TaskChooserEntry GetTaskEntry( TaskRecord item, int levels )
	{
		if ( item.IsValid )
		{
			TaskChooserEntry existingItem = FindEntry( item.TaskId );

			if ( existingItem == null )
			{
				existingItem = new TaskEntry( this, item );
				idIndex[existingItem.Id] = existingItem;
			}

			existingItem.SortRank = levels;

			return existingItem;
		}

		return null;
	}

	/// <summary>
	/// Removes an item from the model.
	/// </summary>
	protected void RemoveEntry( TaskChooserEntry item )
	{
		if ( item.IsValid )
		{
			idIndex.Remove( item.Id );
			items.Remove( item );
		}
		else
		{
			// An invalid entry's Id is not used as the key. The index is searched by reference for
			// the first matching value instead. Breaking right after Remove avoids enumerating the
			// Hashtable after it has changed.
			foreach ( DictionaryEntry entry in idIndex )
			{
				if ( item == entry.Value )
				{
					idIndex.Remove( entry.Key );
					break;
				}
			}

			items.Remove( item );
		}
	}

	/// <summary>
	/// Fires after the model is updated.
	/// </summary>
	protected virtual void OnModelUpdated( ResultAreaForm2 args )
	{
		if ( ModelUpdated != null )
		{
			ModelUpdated( this, args );
		}
	}

	/// <summary>
	/// Fires before the data is refreshed.
	/// </summary>
	protected virtual void OnRefreshing( CancelEventArgs args )
	{
		if ( Refreshing != null )
		{
			Refreshing( this, args );
		}
	}

	/// <summary>
	/// The mission control preferences.
	/// </summary>
	public FilterSettings Options
	{
		get { return prefs; }
		set
		{
			prefs = value;
			// Assigning new options rebuilds every entry at once.
			RebuildAll();
		}
	}

	/// <summary>
	/// The grand total score.
	/// </summary>
	public double GrandTotalScore
	{
		get { return prefs.GrandTotalScore; }
	}

	/// <summary>
	/// The total most important WIP score.
	/// </summary>
	public double TotalMostImportantWIPScore
	{
		get { return prefs.TotalMostImportantWIPScore; }
	}

	/// <summary>
	/// checks whether the Model is refreshing continuously or just to update the time since count up for WIP items.
	/// </summary>
	public bool IsRefreshing
	{
		get { return refreshing; }
		set { refreshing = value; }
	}

	/// <summary>
	/// The active level.
	/// </summary>
	public int ActiveLevel
	{
		get { return activeLevel; }
		set { activeLevel = value; }
	}

	/// <summary>
	/// The number of levels.
	/// </summary>
	public int LevelCount
	{
		get { return levelCount; }
		set { levelCount = value; }
	}

	/// <summary>
	/// Checks whether the model has been updated.
	/// </summary>
	public bool ModelChanged
	{
		get { return updated; }
	}

	//
	// Private methods

	private void prefs_Saved( object sender, EventArgs e )
	{
		// A save rebuilds only when a core update has been seen since the flag was last cleared.
		if ( updated )
		{
			RebuildAll( true );
		}
	}

	private void core_Updated( object sender, ResultAreaForm2 e )
	{
		// The flag is set before the event fires, so handlers already see ModelChanged as true.
		updated = true;
		OnModelUpdated( e );
	}
}
