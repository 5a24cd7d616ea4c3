/*
 * Turns dream and goal records into a tree of Project3 records, and steps into task records, then
 * deletes the dreams and the records from the project dependency, project team role and planned
 * resource assignment readers. ImportProjects is the entry point: it resets the visited-dream
 * table, passes root goals to ImportSteps and root dreams to ImportGoals. Each dream becomes a
 * project and recursively pulls in its metrics, team roles, child dreams and root goals. Step
 * import walks step trees and creates tasks, or reparents a step's own project when
 * ReuseStepProjects is set. All state is static, so set ReuseStepProjects before calling
 * ImportProjects.
 */
using System.Collections;

using Dalriza.Record;

public partial class ProjectMigrator
{
	#region Member Variables
	/// <summary>
	/// Keys are dream IDs already made into projects, and values are always true. ImportDream adds
	/// the key before recursing, so a dream reached twice, or through a loop of parent links, is
	/// imported once.
	/// </summary>
	private static Hashtable halProjectIDList;

	#endregion
	
	#region Perform Import
	public static void ImportProjects(PlannerDatabase db)
	{
		// Reset on each run so dreams recorded by an earlier import are imported again.
		halProjectIDList = new Hashtable();

		// Both lists are read before any import, so the loop below deletes only the dreams present
		// at the start.
		ArrayList arrListGoals = db.TableOf(DataSetBase.RecordType.GoalsTable).Select(null);
		ArrayList arrListDreams = db.TableOf(DataSetBase.RecordType.DreamsTable).Select(null);
		// ImportSteps keeps only goals with neither a parent goal nor a dream; goals that belong
		// to a dream are reached through ImportDream instead.
		ImportSteps(db, arrListGoals);
		ImportGoals(db, arrListDreams);

		// Deletion waits until every dream is imported, because ImportDream queries the dreams
		// table for children.
		foreach (RecordBase dream in arrListDreams)
		{
			dream.DeleteRecord(false, true);
		}

		ArrayList arrListProjectDependencies = db.RecordManager.ProjectDependencies.ExecuteReader(null);
		foreach (RecordBase projectDependency in arrListProjectDependencies)
		{
			projectDependency.DeleteRecord(false, false);
		}

		ArrayList arrListProjectTeamRoles = db.RecordManager.ProjectTeamRoles.ExecuteReader(null);
		foreach (RecordBase projectTeamRole in arrListProjectTeamRoles)
		{
			projectTeamRole.DeleteRecord(false, false);
		}

		ArrayList arrListPlannedResourceAssignments = db.RecordManager.PlannedResourceAssignments.ExecuteReader(null);
		foreach (RecordBase plannedResourceAssignment in arrListPlannedResourceAssignments)
		{
			plannedResourceAssignment.DeleteRecord(false, false);
		}
	}

	/// <summary>
	/// Only root dreams, those without ParentDreamId, start a tree; their children are found by
	/// ImportDream's own query.
	/// </summary>
	protected static void ImportGoals(PlannerDatabase db, ArrayList arrListDreams)
	{
		foreach (DreamGoal dream in arrListDreams)
		{
			if (!RecordBase.HasValue(dream.ParentDreamId))
			{
				ImportDream(db, dream, null);
			}
		}
	}

	protected static void ImportSteps(PlannerDatabase db, ArrayList arrListGoals)
	{
		foreach (ProjectGoal goal in arrListGoals)
		{
			if (!RecordBase.HasValue(goal.ParentGoalId) && !RecordBase.HasValue(goal.DreamId))
			{
				ImportGoal(db, goal, null);
			}
		}
	}

	/// <summary>
	/// Builds one project per dream, with parentProject null for a root dream, and recurses into
	/// child dreams as subprojects.
	/// </summary>
	protected static void ImportDream(PlannerDatabase db, DreamGoal dream, Project3 parentProject)
	{
		bool lfbDreamImported = halProjectIDList.ContainsKey(dream.DreamId);

		if (lfbDreamImported)
		{
			return;
		}

		// Marked before the recursive calls so a cycle stops here rather than recursing without
		// end.
		halProjectIDList.Add(dream.DreamId, true);

		Project3 loaProject = null;
	
		loaProject = new Project3(db);
		loaProject.DontAssignToUnfiledObjectsView = false; 
		CellColorApplier.AssignNewRecordToView(db.HasParentRoot, loaProject, true);
	
		loaProject.Dream = dream;
		loaProject.ParentProject = parentProject;

		// Metrics and team are attached before children, so the new project already exists when
		// its children link to it.
		ImportDreamMetrics(db, dream, loaProject);
		ImportTeam(db, dream, loaProject);

		RecordSelectCriteria selectCriteriaGoals = new RecordSelectCriteria(true);
		// Child dreams are matched by a decoded field name equal to this DreamId.
		selectCriteriaGoals.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, dream.DreamId);

		ArrayList arrListGoals = db.TableOf(DataSetBase.RecordType.DreamsTable).Select(selectCriteriaGoals);

		if (arrListGoals != null)
		{
			foreach (DreamGoal childDream in arrListGoals)
			{
				ImportDream(db, childDream, loaProject);
			}
		}

		RecordSelectCriteria selectCriteriaSteps = new RecordSelectCriteria(true);
		selectCriteriaSteps.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, dream.DreamId);

		ArrayList arrListSteps = db.TableOf(DataSetBase.RecordType.GoalsTable).Select(selectCriteriaSteps);

		if (arrListSteps != null)
		{
			foreach (ProjectGoal goal in arrListSteps)
			{
				// Only root goals of the dream are passed on; nested goals are left to ImportGoal.
				if (!RecordBase.HasValue(goal.ParentGoalId))
				{
					ImportGoal(db, goal, loaProject);
				}
			}
		}
	}

	/// <summary>
	/// The completed flag is read once from parentProject and shared by every step of the goal.
	/// </summary>
	protected static void ImportStep(PlannerDatabase db, ProjectGoal goal, Project3 parentProject)
	{
		ArrayList arrListSteps = goal.Steps.ToArrayList();
		bool lfbCompleted = parentProject.IsCompleted;
					
		foreach (GoalStep step in arrListSteps)
		{
			if (!RecordBase.HasValue(step.ParentStepId))
			{
				ImportStep(db, step, parentProject, null, lfbCompleted);
			}
		}
	}

	/// <summary>
	/// Example with reuse off: a root step under project P becomes task T with Project set to P.
	/// Its children get a null project and T, so they become tasks under T. With reuse on and an
	/// existing step project Q, Q moves under P, and the children are imported under Q. If both
	/// parents are null, nothing is created. The recursion still runs, so descendants are also
	/// skipped.
	/// </summary>
	protected static void ImportStep(PlannerDatabase db, GoalStep step, Project3 parentProject, TaskRecord parentTaskItem, bool completed)
	{
		Project3 loaProject = null;
		TaskRecord loaTaskItem = null;

		if (parentProject != null)
		{
			loaProject = (Project3) step.Project;

			// With reuse off, the step's existing project is ignored and a task is always made.
			if (reuseStepProjects == false)
			{
				loaProject = null;
			}

			if (loaProject != null)
			{
				loaProject.ParentProject = parentProject;
			}
			else 
			{
				loaTaskItem = TaskRecord.CreateNewStep(db, step, completed);
				loaTaskItem.Project = parentProject;
			}
		}
		else if (parentTaskItem != null)
		{
			loaTaskItem = TaskRecord.CreateNewStep(db, step, completed);
			loaTaskItem.ParentTask = parentTaskItem;
		}

		foreach (GoalStep childStep in step.ChildSteps)
		{
			ImportStep(db, childStep, loaProject, loaTaskItem, completed);
		}
	}

	/// <summary>
	/// Moves matching metrics to the new project by rewriting OwnerId, so ProjectId must already be
	/// set on loaProject.
	/// </summary>
	protected static void ImportDreamMetrics(PlannerDatabase db, DreamGoal dream, Project3 loaProject)
	{
		RecordSelectCriteria selectCriteriaDreamTeam = new RecordSelectCriteria(true);
		selectCriteriaDreamTeam.AddFilter(StringDecoder.DecodeString("\u0015-4?(\u0013>"), RecordFilterOperator.Equal, dream.DreamId);

		ArrayList arrListDreamTeam = db.TableOf(DataSetBase.RecordType.MetricsTable).Select(selectCriteriaDreamTeam);

		foreach (MetricTask metricTask in arrListDreamTeam)
		{
			metricTask.OwnerId = loaProject.ProjectId;
		}			
	}
	
	/// <summary>
	/// Uses the same decoded field as ImportDreamMetrics, matched against GoalId instead of
	/// DreamId.
	/// </summary>
	protected static void ImportGoalMetrics(PlannerDatabase db, ProjectGoal goal, Project3 loaProject)
	{
		RecordSelectCriteria selectCriteriaGoalTeam = new RecordSelectCriteria(true);
		selectCriteriaGoalTeam.AddFilter(StringDecoder.DecodeString("\u0015-4?(\u0013>"), RecordFilterOperator.Equal, goal.GoalId);

		ArrayList arrListGoalTeam = db.TableOf(DataSetBase.RecordType.MetricsTable).Select(selectCriteriaGoalTeam);

		foreach (MetricTask metricTask in arrListGoalTeam)
		{
			metricTask.OwnerId = loaProject.ProjectId;
		}
	}

	/// <summary>
	/// Root roles attach to the project; nested roles are reached through the recursive overload.
	/// </summary>
	protected static void ImportTeam(PlannerDatabase db, DreamGoal dream, Project3 loaProject)
	{
		RecordSelectCriteria selectCriteriaDreamTeam = new RecordSelectCriteria(true);
		selectCriteriaDreamTeam.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, dream.DreamId);

		ArrayList arrListDreamTeam = db.TableOf(DataSetBase.RecordType.DreamTeamTable).Select(selectCriteriaDreamTeam);

		foreach (RoleDetail dreamTeam in arrListDreamTeam)
		{
			if (!RecordBase.HasValue(dreamTeam.ParentId))
			{
				ImportTeam(db, dreamTeam, loaProject, null);
			}
		}
	}

	/// <summary>
	/// A child role is linked to its parent role only, never straight to the project; only the root
	/// role gets Project set.
	/// </summary>
	protected static void ImportTeam(PlannerDatabase db, RoleDetail dreamTeam, Project3 loaProject, ProjectTeamRole parentProjectTeamRole)
	{
		ProjectTeamRole loProjectTeamRole = ProjectTeamRole.ImportFrom(db, dreamTeam);

		if (parentProjectTeamRole != null)
		{
			loProjectTeamRole.ParentProjectTeamRole = parentProjectTeamRole;
		}
		else
		{
			loProjectTeamRole.Project = loaProject;
		}

		foreach (RoleDetail childDreamTeam in dreamTeam.ChildRoles)
		{
			ImportTeam(db, childDreamTeam, loaProject, loProjectTeamRole);
		}
	}

	/// <summary>
	/// Same pattern as ImportTeam for dreams, reading goal team records filtered by GoalId.
	/// </summary>
	protected static void ImportGoalTeam(PlannerDatabase db, ProjectGoal goal, Project3 loaProject)
	{
		RecordSelectCriteria selectCriteriaGoalTeam = new RecordSelectCriteria(true);
		selectCriteriaGoalTeam.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), RecordFilterOperator.Equal, goal.GoalId);

		ArrayList arrListGoalTeam = db.TableOf(DataSetBase.RecordType.GoalTeamTable).Select(selectCriteriaGoalTeam);
		
		foreach (TeamRoleRecord goalTeam in arrListGoalTeam)
		{
			if (!RecordBase.HasValue(goalTeam.ParentId))
			{
				ImportTeam(db, goalTeam, loaProject, null);
			}
		}
	}

	protected static void ImportTeam(PlannerDatabase db, TeamRoleRecord goalTeam, Project3 loaProject, ProjectTeamRole parentProjectTeamRole)
	{
		ProjectTeamRole loProjectTeamRole = ProjectTeamRole.ImportFrom(db, goalTeam);

		if (parentProjectTeamRole != null)
		{
			loProjectTeamRole.ParentProjectTeamRole = parentProjectTeamRole;
		}
		else
		{
			loProjectTeamRole.Project = loaProject;
		}

		foreach (TeamRoleRecord childGoalTeam in goalTeam.ChildRoles)
		{
			ImportTeam(db, childGoalTeam, loaProject, loProjectTeamRole);
		}
	}
	#endregion


	#region ReuseStepProjects
    /// <summary>
    /// Static and false by default; it decides in ImportStep whether a step's existing project is
    /// kept and reparented or replaced by a new task.
    /// </summary>
    public static bool ReuseStepProjects
    {
        get { return reuseStepProjects; }
        set { reuseStepProjects = value; }
    }
    static bool reuseStepProjects = false;
    #endregion
}
