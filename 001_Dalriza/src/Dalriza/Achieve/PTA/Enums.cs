/*
 * Declares the enumerations for projects and tasks: schedule status, sensitivity, goal type, date
 * constraints, stakeholder roles, lead-time source, status, date filters, resource assignment
 * filters and goal ranges. Most members carry a LocalizedDescription text. Each project version is
 * paired with a task version whose members come in the same order, so matching members share a
 * number. Only DateConstraintType is marked as a bit set.
 */
using System;

namespace Dalriza.Achieve.PTA
{
	#region DateConstraintType enumeration

	/// <summary>
	/// Forward is bit 1 and Backward is bit 2, so Forward | Backward is 3 and each can be tested on
	/// its own with HasFlag; None 0 means neither is set.
	/// </summary>
	[Flags]
	public enum DateConstraintType
	{
		None					= 0,
		Forward					= 0x1,
		Backward				= 0x2
	}

	#endregion

	#region ProjectScheduleStatus enumeration

	/// <summary>
	/// Members take the values 0 to 13 in order, for example Overdue is 10. TaskScheduleStatus uses
	/// the same order, so one number means the same status in both, and OnSchedule 0 is the default
	/// of an unset field.
	/// </summary>
	public enum ProjectScheduleStatus					
	{
		[LocalizedDescription("On Schedule")]	OnSchedule,
		[LocalizedDescription("Close to Deadline")]	CloseToDeadline,
		[LocalizedDescription("Behind Schedule")]	BehindSchedule,
		[LocalizedDescription("Ongoing")]	Ongoing,
		[LocalizedDescription("Completed")]	Completed,
		[LocalizedDescription("Need to Start")]	NeedToStart,
		[LocalizedDescription("Postponed")]	Postponed,
		[LocalizedDescription("Waiting")]	Waiting,
		[LocalizedDescription("Due Soon")]	DueSoon,
		[LocalizedDescription("Not Scheduled")]	NotScheduled,
		[LocalizedDescription("Overdue")]	Overdue,
		[LocalizedDescription("No Slack")]	NoSlack,
		[LocalizedDescription("Due Today")]	DueToday,
		[LocalizedDescription("Due Tomorrow")]	DueTomorrow,
	}

	#endregion

	#region TaskScheduleStatus enumeration

	public enum TaskScheduleStatus					
	{
		[LocalizedDescription("On Schedule")]	OnSchedule,
		[LocalizedDescription("Close to Deadline")]	CloseToDeadline,
		[LocalizedDescription("Behind Schedule")]	BehindSchedule,
		[LocalizedDescription("Ongoing")]	Ongoing,
		[LocalizedDescription("Completed")]	Completed,
		[LocalizedDescription("Need to Start")]	NeedToStart,
		[LocalizedDescription("Postponed")]	Postponed,
		[LocalizedDescription("Waiting")]	Waiting,
		[LocalizedDescription("Due Soon")]	DueSoon,
		[LocalizedDescription("Not Scheduled")]	NotScheduled,
		[LocalizedDescription("Overdue")]	Overdue,
		[LocalizedDescription("No Slack")]	NoSlack,
		[LocalizedDescription("Due Today")]	DueToday,
		[LocalizedDescription("Due Tomorrow")]	DueTomorrow,
	}

	#endregion

	#region ProjectSensitivity enumeration

	/// <summary>
	/// Normal is 2 here and in TaskSensitivity, since both list the four levels in the same order.
	/// </summary>
	public enum ProjectSensitivity						
	{
		[LocalizedDescription("Private")]	Private,
		[LocalizedDescription("Personal")]	Personal,
		[LocalizedDescription("Normal")]	Normal,
		[LocalizedDescription("Confidential")]	Confidentail
	}

	#endregion

	#region TaskSensitivity enumeration

	public enum TaskSensitivity						
	{
		[LocalizedDescription("Private")]	Private,
		[LocalizedDescription("Personal")]	Personal,
		[LocalizedDescription("Normal")]	Normal,
		[LocalizedDescription("Confidential")]	Confidentail
	}

	#endregion

	#region ProjectGoalType enumeration

	public enum ProjectGoalType						
	{
		[LocalizedDescription("Project")]	Project,
		[LocalizedDescription("Goal")]	Goal,
		[LocalizedDescription("Dream")]	Dream
	}

	#endregion
	
	#region ProjectConstraintType enumeration

	/// <summary>
	/// Values 0–7 line up with TaskConstraintType even though the task names drop the word Than;
	/// for example, FinishNoEarlierThan and FinishNoEarlier are both 2.
	/// </summary>
	public enum ProjectConstraintType					
	{
		[LocalizedDescription("As Soon as Possible")]	AsSoonAsPossible,
		[LocalizedDescription("As Late as Possible")]	AsLateAsPossible,
		[LocalizedDescription("Finish No Earlier Than")]	FinishNoEarlierThan,
		[LocalizedDescription("Finish No Later Than")]	FinishNoLaterThan,
		[LocalizedDescription("Start No Earlier Than")]	StartNoEarlierThan,
		[LocalizedDescription("Start No Later Than")]	StartNoLaterThan,
		[LocalizedDescription("Must Start On")]	MustStartOn,
		[LocalizedDescription("Must End On")]	MustEndOn
	}

	#endregion
	
	#region TaskConstraintType enumeration

	public enum TaskConstraintType					
	{
		[LocalizedDescription("As Soon as Possible")]	AsSoonAsPossible,
		[LocalizedDescription("As Late as Possible")]	AsLateAsPossible,
		[LocalizedDescription("Finish No Earlier")]	FinishNoEarlier,
		[LocalizedDescription("Finish No Later")]		FinishNoLater,
		[LocalizedDescription("Start No Earlier")]	StartNoEarlier,
		[LocalizedDescription("Start No Later")]		StartNoLater,
		[LocalizedDescription("Must Start On")]	MustStartOn,
		[LocalizedDescription("Must End On")]	MustEndOn
	}

	#endregion
	
	#region ProjectStakeholderType enumeration

	/// <summary>
	/// Other comes first, so it is the value 0 that an unset ProjectStakeholderType field holds.
	/// </summary>
	public enum ProjectStakeholderType					
	{
		[LocalizedDescription("Other")]	Other,
		[LocalizedDescription("Owner")]	Owner,
		[LocalizedDescription("Sponsor")]	Sponsor,
		[LocalizedDescription("Customer")]	Customer,
		[LocalizedDescription("Supplier")]	Supplier,
		[LocalizedDescription("Indirect")]	Indirect,
		[LocalizedDescription("Investor")]	Investor
	}

	#endregion
	
	#region DeadlineLeadTimeSource enumeration
	//---------------------------------------------------------
    public enum DeadlineLeadTimeSource
    {
		/// <summary>
		/// None has no description, while FromProject 1 and FromParent 2 carry display texts.
		/// </summary>
		None						= 0,
        [LocalizedDescription("From Project")]FromProject					= 1,
        [LocalizedDescription("From Parent")]FromParent						= 2
    }

	#endregion
	
	#region ProjectStatus enumeration

	/// <summary>
	/// Completed is 3 and Cancelled is 7, the same numbers as in TaskStatus, because both enums
	/// list the nine states in one order.
	/// </summary>
	public enum ProjectStatus
	{
		[LocalizedDescription("Not Started")]		NotStarted,
		[LocalizedDescription("In Progress")]		InProgress,
		[LocalizedDescription("Waiting")]			Waiting,
		[LocalizedDescription("Completed")]		Completed,
		[LocalizedDescription("Postponed")]		Postponed,
		[LocalizedDescription("Delegated")]		Delegated,
		[LocalizedDescription("Should Delegate")]	ShouldDelegate,
		[LocalizedDescription("Cancelled")]		Cancelled,
		[LocalizedDescription("Proposed")]		Proposed,
	}

	#endregion
	
	#region TaskStatus enumeration

	public enum TaskStatus
	{
		[LocalizedDescription("Not Started")]		NotStarted,
		[LocalizedDescription("In Progress")]		InProgress,
		[LocalizedDescription("Waiting")]			Waiting,
		[LocalizedDescription("Completed")]		Completed,
		[LocalizedDescription("Postponed")]		Postponed,
		[LocalizedDescription("Delegated")]		Delegated,
		[LocalizedDescription("ShouldDelegate")]	ShouldDelegate,
		[LocalizedDescription("Cancelled")]		Cancelled,
		[LocalizedDescription("Proposed")]		Proposed
	}

	#endregion

	#region	TaskChooserDateFilterType enumeration

	public enum TaskChooserDateFilterType
	{
		[LocalizedDescription("None")]					None,
		/// <summary>
		/// GroupByDeadline is declared second but set to 8. Current restarts the count at 1, so
		/// Overdue 2 through Next30Days 7 follow and no two members share a value.
		/// </summary>
		[LocalizedDescription("Group By Deadline")]		GroupByDeadline = 8,
		[LocalizedDescription("Current")]					Current = 1,
		[LocalizedDescription("Overdue")]					Overdue,
		[LocalizedDescription("Behind Schedule")]			BehindSchedule,
		[LocalizedDescription("Due Soon")]				DueSoon,
		[LocalizedDescription("Next Seven Days")]			NextSevenDays,
		[LocalizedDescription("Next 14 Days")]			Next14Days,
		[LocalizedDescription("Next 30 Days")]			Next30Days
	}

	#endregion
	
	#region ProjectWorkResourceAssignmentFilter

	//-------------------------------------------------------------
	public enum ProjectWorkResourceAssignmentFilter
	{
		None									= 0,
		ConstrainedOnly							= 1,
		UnconstrainedOnly						= 2,
	}
	#endregion

	#region GoalRange enumeration

	/// <summary>
	/// Ranges run from Week 0 to Lifetime 8 in order of growing span, so a larger value always
	/// means a longer range.
	/// </summary>
	public enum GoalRange
	{
		[LocalizedDescription("Week")]					Week,
		[LocalizedDescription("Month")]					Month,
		[LocalizedDescription("Quarter")]					Quarter,
		[LocalizedDescription("Six Months")]				SixMonths,
		[LocalizedDescription("1-Year")]					Year1,
		[LocalizedDescription("3-Years")]					Year3,
		[LocalizedDescription("5-Years")]					Year5,
		[LocalizedDescription("10-Years")]				Year10,
		[LocalizedDescription("Lifetime")]				Lifetime
	}

	#endregion
}
