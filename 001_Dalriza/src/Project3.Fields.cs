using System;
using System.Collections;
using Dalriza;
using Dalriza.Achieve.PTA;

// The state a project keeps beside its row (Project3.cs): its dirty flag and shared data, the
// version of the computed schedule states, and the fields of the shared data itself.
public partial class Project3
{
	private bool isDirty;
	private SharedRecordData sharedRecordCache;
	private static int scheduleVersion;
	private static Hashtable ancestorCache;

	/// <summary>Whether the new goal is being added to the to-do list (the goals view sets it off on a new goal; nothing in the tree reads it yet).</summary>
	public bool InAddTodoList { get; set; }

	/// <summary>The priority as the grids show and take it.</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
		set { this.Priority = RecordBase.ParsePriority(value); }
	}

	/// <summary>The number of the project's open tasks (CachedTaskCount), as the week schedule shows it.</summary>
	public virtual string ActiveTaskCountText
	{
		get { return this.CachedTaskCount.ToString(); }
	}

	/// <summary>The view context of the project's database (null when the project has none).</summary>
	protected ViewContext Scoreboard
	{
		get
		{
			PlannerDatabase database = this.Database;
			return database != null ? database.ViewContext : null;
		}
	}

	/// <summary>True when the project has notes.</summary>
	public virtual bool HasNotes
	{
		get { return this.Notes.Length > 0; }
	}

	/// <summary>True when the project is one of this project's sub-projects, at any depth.</summary>
	public bool IsDescendant(Project3 project)
	{
		for (Project3 parent = project != null ? project.ParentProject : null; parent != null; parent = parent.ParentProject)
		{
			if (parent.ProjectId == this.ProjectId)
				return true;
		}
		return false;
	}

	protected partial class SharedRecordData
	{
		private bool flagValue;
		private long longValue;
		private int intValue;
		private short[] shortValues;
		private int countValue;
		private TaskScheduleStatus taskScheduleValue;
		private bool sharedScheduleFlag;
		private bool updatedFlag;
		private bool deletedFlag;
		private bool completedFlag;
		private ProjectGoal goalValue;
		private ProjectScheduleStatus scheduleValue;
		private int versionValue;
		private DefaultableBoolean defaultableValue;
		private DateTime modifiedDate;
		private int modifiedCounter;
	}
}
