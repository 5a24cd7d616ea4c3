/*
 * Wraps a project record as an entry in the task chooser grid. Display, editing and scoring are
 * forwarded to the wrapped project. Most members check the project's IsValid flag first and
 * otherwise fall back to a base value, an empty string, or a sentinel: 100000 for priority and
 * -100000 for the score. IsSelectable checks the filter settings against the project's type,
 * priority, child projects and open tasks. RefreshScore adds weighted factors from the owning
 * collection's options into EntryScore.
 */
using System;
using System.Collections;

using Dalriza.Record;
using Dalriza.Achieve.PTA;

using Dalriza.Achieve.PTA.TaskChooser;

// Here we extend the basic data structure to include
// some app specific caching and status indicator properties.


#region ProjectGridRecord

public class ProjectGridRecord : TaskChooserEntry
{
	/// <summary>
	/// The wrapped project, set once in the constructor and read by most members; they guard on its
	/// IsValid flag more often than on null.
	/// </summary>
	private Project3 ProjectTableEntry;

	public ProjectGridRecord(ScheduleModel on, Project3 @nc): base(on)
	{
		ProjectTableEntry = @nc;
	}
	/// <summary>
	/// Notifications are reported only while the project is valid, so an invalid project shows
	/// none.
	/// </summary>
	public override bool HasRecordGridCellNotifications {
		get {
			return (ProjectTableEntry.IsValid && ProjectTableEntry.HasRecordGridCellNotifications);
		}
	}
	/// <summary>
	/// Falls back to the base entry's notification codes when the project is invalid.
	/// </summary>
	public override short[] RecordGridCellNotifications {
		get {
			if (ProjectTableEntry.IsValid) {
				return ProjectTableEntry.RecordGridCellNotifications;
			}
			return base.RecordGridCellNotifications;
		}
	}
	/// <summary>
	/// Returns false unless the filter allows projects (ProjectOrTask) or tasks (IsMyTask). It then
	/// rejects the project if its type is not allowed, its priority is about to change, it sits in
	/// the As range without Critical and is not overdue, or a child blocks it. Example: with
	/// Critical off, a non-overdue project outside the As range, with no open child projects and
	/// one open task in As, is selectable; an open task outside As would block it.
	/// </summary>
	public override bool IsSelectable(FilterSettings on, ViewContext chooserSet)
	{
		if (on.ProjectOrTask || on.IsMyTask) {
			// check according to the settings
			if (ProjectTableEntry != null && ProjectTableEntry.IsValid) {
				// Project-type entries need ProjectOrTask; every other goal type needs IsMyTask.
				Dalriza.Achieve.PTA.ProjectGoalType goalType = ProjectTableEntry.ProjectType;
				if (goalType == Dalriza.Achieve.PTA.ProjectGoalType.Project) {
					if (!on.ProjectOrTask) {
						return false;
					}
				} else {
					if (!on.IsMyTask) {
						return false;
					}
				}
				// A pending priority change makes the entry unselectable whatever the other
				// settings are.
				if (ProjectTableEntry.PriorityWillChange(true)) {
					return false;
				}
				// Without Critical, a project whose effective priority falls in the As range is
				// skipped unless it is overdue.
				if (!(on.Critical) && RecordBase.GetPriorityRange(ProjectTableEntry.GetEffectivePriority(true, true)) == Dalriza.Record.PriorityRange.As && !(ProjectTableEntry.ScheduleStatus == Dalriza.Achieve.PTA.ProjectScheduleStatus.Overdue)) {
					return false;
				}
				// Under Critical any incomplete child project blocks selection; otherwise only
				// incomplete children not marked Future do.
				if (ProjectTableEntry.ChildProjects.Count > 0) {
					foreach (ProjectRecord childProject in ProjectTableEntry.ChildProjects) {
						if (!(childProject.IsCompleted)) {
							if (on.Critical || !(childProject.Future)) {
								return false;
							}
						}
					}
				}
				// if no tasks, then it can be selected.
				if (ProjectTableEntry.TaskCount == 0) {
					return true;
				} else {
					// Only valid, incomplete, non-action tasks count. Under Critical any such task
					// blocks selection; otherwise only tasks outside the As range do.
					foreach (TaskRecord childTask in ProjectTableEntry.Tasks) {
						if (childTask.IsValid && !(childTask.IsCompleted) && !(childTask.IsActionTask)) {
							if (on.Critical || RecordBase.GetPriorityRange(childTask.GetPriority(false, false, true)) != Dalriza.Record.PriorityRange.As) {
								return false;
							}
						}
					}
					return true;
				}
			} 
		}
		// Reached when neither ProjectOrTask nor IsMyTask is set, or when the project is null or
		// invalid.
		return false;
	}

	/// <summary>
	/// Project entries are never offered as child entries.
	/// </summary>
	public override bool IsSelectableAsChildEntry(FilterSettings on, ViewContext chooserSet)
	{
		return false;
	}
	

	/// <summary>
	/// Recomputes EntryScore from the owning collection's options. GetProjectFactor returns a
	/// priority factor and fills the goal priority, child flag and deadline flag through ref
	/// parameters, and that factor then weights each option. Example: factor 2, GeneralActionLevel
	/// 3 and GeneralGoalPriority 1 give 8, before the status, start-date and parent bonuses are
	/// added.
	/// </summary>
	public override void RefreshScore()
	{
		if (ProjectTableEntry.IsValid) {
			SetAppearanceEnabled(false);
			double score = 0.0;
			int goalPriority = 0;
			int deadlineFound = 0;
			bool hasChildren = false;
			double priorityScore = OwningCollection.GetProjectFactor(ProjectTableEntry, ref goalPriority, ref hasChildren, ref deadlineFound);
			// The factor is kept on the entry as PriorityMultiplier, and the deadline flag from
			// GetProjectFactor sets the priority value.
			PriorityMultiplier = priorityScore;
			SetPriorityValue(deadlineFound);
			score += priorityScore * OwningCollection.Options.GeneralActionLevel;
			score += priorityScore * OwningCollection.Options.GeneralGoalPriority;
			// we will give a bonus for goal status, too
			score += OwningCollection.Options.StatusScoreFactors.ComputeForProject(priorityScore, ProjectTableEntry.Status);
			// The start-date factor receives the use date, the target window, the overdue flag,
			// the remaining effort, and whether work has begun, meaning any status other than
			// NotStarted.
			System.DateTime useDate = ProjectTableEntry.GetUseDate() ;
			score += OwningCollection.Options.StartDateScoreFactors.ComputeForProject(priorityScore, useDate, ProjectTableEntry.TargetStartDate, ProjectTableEntry.TargetEndDate, ProjectTableEntry.ScheduleStatus == Dalriza.Achieve.PTA.ProjectScheduleStatus.Overdue, ProjectTableEntry.EffortLeft, (ProjectTableEntry.Status != Dalriza.Achieve.PTA.ProjectStatus.NotStarted));
			// A parent with children earns an extra bonus scaled by the same priority factor.
			if (hasChildren) {
				score += priorityScore * OwningCollection.Options.StatusScoreFactors.ParentOfActiveBranchScoreFactor;
			}
			EntryScore = score;
		} else {
			// An invalid project gets a fixed large negative score instead of a computed one.
			EntryScore = -100000 ;
		}
	}
	// Derived wrapper functions.
	public override void BeginEdit()
	{
		// The base entry is called first, then the project if it is valid; CancelEdit and EndEdit
		// follow the same order.
		base.BeginEdit();
		if (ProjectTableEntry.IsValid) {
			ProjectTableEntry.BeginEdit();
		}
	}
	public override void CancelEdit()
	{
		base.CancelEdit();
		if (ProjectTableEntry.IsValid) {
			ProjectTableEntry.CancelEdit();
		}
	}
	public override void EndEdit(bool on)
	{
		base.EndEdit(on);
		if (ProjectTableEntry.IsValid) {
			ProjectTableEntry.EndEdit(on);
		}
	}
	public override void SetExpansionState(bool on)
	{
		if (ProjectTableEntry.IsValid) {
			ProjectTableEntry.SetExpansionState(on);
		}
	}
	public override bool GetExpansionState()
	{
		// An invalid project reports itself as expanded.
		return (ProjectTableEntry.IsValid? ProjectTableEntry.GetExpansionState(): true);
	}
	public override int GetPriority()
	{
		if (ProjectTableEntry.IsValid) {
			return ProjectTableEntry.GetPriority();
		} else {
			// Sentinel priority for an invalid project; TCPriority uses the same value.
			return 100000;
		}
	}

	public override bool GetPriorityCompleted()
	{
		return ProjectTableEntry.IsValid && ProjectTableEntry.GetPriorityCompleted();
	}
	public override ArrayList GetChildRecords()
	{
		// Children come from the owning collection; without one, the entry returns an empty list.
		if (OwningCollection != null) {
			return OwningCollection.GetChildrenInCollection(this);
		} else {
			return new ArrayList(0);
		}
	}
	public override int GetOrdinal()
	{
		if (ProjectTableEntry.IsValid) {
			return ProjectTableEntry.GetOrdinal();
		} else {
			return 0;
		}
	}

	// Application specific
	
	public override void AdjustParentTreeAppearance(Infragistics.Win.UltraWinTree.UltraTreeNode on)
	{
		// Only the five late or near-deadline statuses recolor the node text with the project's
		// schedule color; other statuses leave the appearance unchanged.
		if (ProjectTableEntry != null) {
			Dalriza.Achieve.PTA.ProjectScheduleStatus c = ProjectTableEntry.ScheduleStatus;
			switch (c) {
				case Dalriza.Achieve.PTA.ProjectScheduleStatus.Overdue:
				case Dalriza.Achieve.PTA.ProjectScheduleStatus.NoSlack:
				case Dalriza.Achieve.PTA.ProjectScheduleStatus.BehindSchedule:
				case Dalriza.Achieve.PTA.ProjectScheduleStatus.CloseToDeadline:
				case Dalriza.Achieve.PTA.ProjectScheduleStatus.DueSoon: {
					on.Override.NodeAppearance.ForeColor = Project3.GetScheduleColor(c, null);
					break; }
			}
		}
	}
	public override bool IsInBranch(ArrayList on, Hashtable c)
	{
		// Branch matching goes through the shared TaskChooserEntry helper, and an invalid project
		// never matches.
		return ProjectTableEntry.IsValid && TaskChooserEntry.MatchesBranch(ProjectTableEntry, on, c);
	}

	public override RecordBase EntryRecord {
		get {
			// Returns null in place of an invalid record.
			if (!(ProjectTableEntry.IsValid)) {
				return null;
			}
			return ProjectTableEntry;
		}
	}
	public override System.Guid Id {
		get {
			// Falls back to the base entry's id when the project is invalid.
			if (!(ProjectTableEntry.IsValid)) {
				return base.Id;
			}
			return ProjectTableEntry.ProjectId;
		}
	}
	public override bool IsProject {
		get {
			return true;
		}
	}
	public override bool IsValid {
		get {
			return ProjectTableEntry.IsValid;
		}
	}
	public override bool IsOverdue {
		get {
			if (!ProjectTableEntry.IsValid) {
				return false;
			}
			return ProjectTableEntry.ScheduleStatus == Dalriza.Achieve.PTA.ProjectScheduleStatus.Overdue;
		}
	}
	public override bool IsBehindSchedule {
		get {
			if (!ProjectTableEntry.IsValid) {
				return false;
			}
			return ProjectTableEntry.ScheduleStatus == Dalriza.Achieve.PTA.ProjectScheduleStatus.BehindSchedule;
		}
	}
	public override bool ValidEffortLeft {
		get {
			// Effort left counts unless the project is waiting, postponed, delegated, cancelled or
			// proposed; an invalid project also reports true.
			if (ProjectTableEntry.IsValid) {
				switch (ProjectTableEntry.Status) {
					case Dalriza.Achieve.PTA.ProjectStatus.Waiting:
					case Dalriza.Achieve.PTA.ProjectStatus.Postponed:
					case Dalriza.Achieve.PTA.ProjectStatus.Delegated:
					case Dalriza.Achieve.PTA.ProjectStatus.Cancelled:
					case Dalriza.Achieve.PTA.ProjectStatus.Proposed: {
						return false;
					}
				}
			}
			return true;
		}
	}
	public override string ProjectName {
		get {
			if (ProjectTableEntry.IsValid) {
				return ProjectTableEntry.Name;
			} else {
				return base.ProjectName;
			}
		}
	}
	/// <summary>
	/// Setter only; the value is passed to the base as the parent record id.
	/// </summary>
	public override Object ParentId {
		set {
			SetParentRecordId(value);
		}
	}
	public override string Name {
		get {
			if (!ProjectTableEntry.IsValid) {
				return string.Empty;
			}
			return ProjectTableEntry.Name;
		}
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.Name = (string)value;
			}
		}
	}
	/// <summary>
	/// Maps each project status to the matching abbreviated state. A status with no case, or a null
	/// or invalid project, reads as NotStarted.
	/// </summary>
	public override AbbreviatedStateEnum AbbreviatedState {
		get {
			if (ProjectTableEntry != null && ProjectTableEntry.IsValid) {
				switch (ProjectTableEntry.Status) {
					case Dalriza.Achieve.PTA.ProjectStatus.Cancelled: {
						return AbbreviatedStateEnum.Cancelled;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.Completed: {
						return AbbreviatedStateEnum.Completed;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.Delegated: {
						return AbbreviatedStateEnum.Delegated;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.InProgress: {
						return AbbreviatedStateEnum.InProgress;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.NotStarted: {
						return AbbreviatedStateEnum.NotStarted;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.Postponed: {
						return AbbreviatedStateEnum.Postponed;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.Proposed: {
						return AbbreviatedStateEnum.Proposed;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.ShouldDelegate: {
						return AbbreviatedStateEnum.ShouldDelegate;
					}
					case Dalriza.Achieve.PTA.ProjectStatus.Waiting: {
						return AbbreviatedStateEnum.Waiting;
					}
				}
			}
			return AbbreviatedStateEnum.NotStarted;
		 }
		// Writes a short status code to the project's AbbreviatedStatusText rather than setting
		// its status; a value with no case leaves it unchanged.
		set {
			if (ProjectTableEntry != null && ProjectTableEntry.IsValid) {
				switch (value) {
					case AbbreviatedStateEnum.Completed: {
						ProjectTableEntry.AbbreviatedStatusText = "C";
						break;
					}
					case AbbreviatedStateEnum.Cancelled: {
						ProjectTableEntry.AbbreviatedStatusText = "CN";
						break;
					}
					case AbbreviatedStateEnum.Delegated: {
						ProjectTableEntry.AbbreviatedStatusText = "D";
						break;
					}
					case AbbreviatedStateEnum.InProgress: {
						ProjectTableEntry.AbbreviatedStatusText = "IP";
						break;
					}
					case AbbreviatedStateEnum.NotStarted: {
						ProjectTableEntry.AbbreviatedStatusText = "NS";
						break;
					}
					case AbbreviatedStateEnum.Postponed: {
						ProjectTableEntry.AbbreviatedStatusText = "P";
						break;
					}
					case AbbreviatedStateEnum.Proposed: {
						ProjectTableEntry.AbbreviatedStatusText = "PR";
						break;
					}
					case AbbreviatedStateEnum.ShouldDelegate: {
						ProjectTableEntry.AbbreviatedStatusText = "SD";
						break;
					}
					case AbbreviatedStateEnum.Waiting: {
						ProjectTableEntry.AbbreviatedStatusText = "W";
						break;
					}
				}
			}
		}
	}
	public override string PriorityText {
		get {
			if (!ProjectTableEntry.IsValid) {
				return string.Empty;
			}
			return ProjectTableEntry.PriorityText;
		}
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.PriorityText = (string)value;
			}
		}
	}

	public override string TCPriorityText {
		get {
	         if (!ProjectTableEntry.IsValid) {
				 return string.Empty;
			 }
	         return ProjectTableEntry.TCPriorityText;
	      }
	      set {
			  if (ProjectTableEntry.IsValid) {
		  		ProjectTableEntry.TCPriorityText = (string)value;
			  }
	      }
	   }

	/// <summary>
	/// Read-only; an invalid project reports the same sentinel as GetPriority.
	/// </summary>
	public override int TCPriority {
		get {
			if (!ProjectTableEntry.IsValid) {
		        return 100000;
			}
	        return ProjectTableEntry.TCPriority;
	     }
	}

	public override bool Focus {
		get {
			if (!ProjectTableEntry.IsValid) {
				return false;
			}
			return ProjectTableEntry.Focus;
		}
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.Focus = value;
			}
		}
	}

	public override string EffortLeftText {
		get {
			if (!ProjectTableEntry.IsValid) {
				return string.Empty;
			}
			return ProjectTableEntry.EffortLeftText;
		}
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.EffortLeftText = (string)value;
			}
		}
	}
	
	/// <summary>
	/// Write-only pass-through that is ignored while the project is invalid; TargetStartDate and
	/// TargetEndDate below behave the same way.
	/// </summary>
	public override System.DateTime Deadline {
	      set {
			  if (ProjectTableEntry.IsValid) {
				  ProjectTableEntry.Deadline = (System.DateTime)value;
			  }
	      }
	   }

	public override string ScheduleStatusText {
		get {
			if (!ProjectTableEntry.IsValid) {
				return string.Empty;
			}
			return ProjectTableEntry.ScheduleStatusText;
		}
	}
	/// <summary>
	/// Work or personal depending on the project's result area; with no valid result area the entry
	/// falls into AllResultAreas.
	/// </summary>
	public override TaskChooserResultAreaCategoryFilter ResultAreaCategory {
		get {
			if (ProjectTableEntry.IsValid) {
				ResultArea r = ProjectTableEntry.ResultArea;
				if (r != null && r.IsValid) {
					if (ViewContext.IsWorkResultArea(r)) {
						return TaskChooserResultAreaCategoryFilter.WorkResultAreas;
					} else {
						return TaskChooserResultAreaCategoryFilter.PersonalResultAreas;
					}
				}
			}
			return TaskChooserResultAreaCategoryFilter.AllResultAreas;
		}
	}
	public override string Keywords {
		get {
			if (!ProjectTableEntry.IsValid) {
	            return string.Empty;
			}
	         return ProjectTableEntry.Keywords;
	      }
	      set {
			  if (ProjectTableEntry.IsValid) {
	  				ProjectTableEntry.Keywords = (string)value;
			  }
	      }
	   }

	public override System.DateTime TargetStartDate {
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.TargetStartDate = (System.DateTime)value;
			}
		}
	}

	public override System.DateTime TargetEndDate {
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.TargetEndDate = (System.DateTime)value;
			}
		}
	}
	/// <summary>
	/// Hierarchy path of the project; an invalid project uses the base name.
	/// </summary>
	public override string FullProjectName {
		get {
			if (!ProjectTableEntry.IsValid) {
				return base.FullProjectName;
			}
			return ProjectTableEntry.GetHierarchyPath(false, false);
		}
	}
	
	/// <summary>
	/// Built with all three path flags set, so it differs from FullProjectName's hierarchy path.
	/// </summary>
	public override string FullProjectNameWithResultAreas {
		get {
			if (!ProjectTableEntry.IsValid) {
				return base.FullProjectNameWithResultAreas;
			}
			return ProjectTableEntry.BuildPathName(true, true, true);
		}
	}
	
	public override string AssigneeText {
		get {
			if (!ProjectTableEntry.IsValid) {
				return string.Empty;
			}
			return ProjectTableEntry.AssignedTo;
		}
		set {
			if (ProjectTableEntry.IsValid) {
				ProjectTableEntry.AssignedTo = (string)value;
			}
		}
	}

	public override bool HasDeadline {
		get {
			return ProjectTableEntry.IsValid && ProjectTableEntry.HasDeadline;
		}
	}
}
#endregion ProjectGridRecord
