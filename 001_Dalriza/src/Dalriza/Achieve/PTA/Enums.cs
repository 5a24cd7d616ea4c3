using System;

namespace Dalriza.Achieve.PTA
{
	#region DateConstraintType enumeration

	[Flags]
	public enum DateConstraintType
	{
		None					= 0,
		Forward					= 0x1,
		Backward				= 0x2
	}

	#endregion

	#region ProjectScheduleStatus enumeration

	public enum ProjectScheduleStatus					
	{
		[ViewFilter("On Schedule")]	OnSchedule,
		[ViewFilter("Close to Deadline")]	CloseToDeadline,
		[ViewFilter("Behind Schedule")]	BehindSchedule,
		[ViewFilter("Ongoing")]	Ongoing,
		[ViewFilter("Completed")]	Completed,
		[ViewFilter("Need to Start")]	NeedToStart,
		[ViewFilter("Postponed")]	Postponed,
		[ViewFilter("Waiting")]	Waiting,
		[ViewFilter("Due Soon")]	DueSoon,
		[ViewFilter("Not Scheduled")]	NotScheduled,
		[ViewFilter("Overdue")]	Overdue,
		[ViewFilter("No Slack")]	NoSlack,
		[ViewFilter("Due Today")]	DueToday,
		[ViewFilter("Due Tomorrow")]	DueTomorrow,
	}

	#endregion

	#region TaskScheduleStatus enumeration

	public enum TaskScheduleStatus					
	{
		[ViewFilter("On Schedule")]	OnSchedule,
		[ViewFilter("Close to Deadline")]	CloseToDeadline,
		[ViewFilter("Behind Schedule")]	BehindSchedule,
		[ViewFilter("Ongoing")]	Ongoing,
		[ViewFilter("Completed")]	Completed,
		[ViewFilter("Need to Start")]	NeedToStart,
		[ViewFilter("Postponed")]	Postponed,
		[ViewFilter("Waiting")]	Waiting,
		[ViewFilter("Due Soon")]	DueSoon,
		[ViewFilter("Not Scheduled")]	NotScheduled,
		[ViewFilter("Overdue")]	Overdue,
		[ViewFilter("No Slack")]	NoSlack,
		[ViewFilter("Due Today")]	DueToday,
		[ViewFilter("Due Tomorrow")]	DueTomorrow,
	}

	#endregion

	#region ProjectSensitivity enumeration

	public enum ProjectSensitivity						
	{
		[ViewFilter("Private")]	Private,
		[ViewFilter("Personal")]	Personal,
		[ViewFilter("Normal")]	Normal,
		[ViewFilter("Confidential")]	Confidentail
	}

	#endregion

	#region TaskSensitivity enumeration

	public enum TaskSensitivity						
	{
		[ViewFilter("Private")]	Private,
		[ViewFilter("Personal")]	Personal,
		[ViewFilter("Normal")]	Normal,
		[ViewFilter("Confidential")]	Confidentail
	}

	#endregion

	#region ProjectGoalType enumeration

	public enum ProjectGoalType						
	{
		[ViewFilter("Project")]	Project,
		[ViewFilter("Goal")]	Goal,
		[ViewFilter("Dream")]	Dream
	}

	#endregion
	
	#region ProjectConstraintType enumeration

	public enum ProjectConstraintType					
	{
		[ViewFilter("As Soon as Possible")]	AsSoonAsPossible,
		[ViewFilter("As Late as Possible")]	AsLateAsPossible,
		[ViewFilter("Finish No Earlier Than")]	FinishNoEarlierThan,
		[ViewFilter("Finish No Later Than")]	FinishNoLaterThan,
		[ViewFilter("Start No Earlier Than")]	StartNoEarlierThan,
		[ViewFilter("Start No Later Than")]	StartNoLaterThan,
		[ViewFilter("Must Start On")]	MustStartOn,
		[ViewFilter("Must End On")]	MustEndOn
	}

	#endregion
	
	#region TaskConstraintType enumeration

	public enum TaskConstraintType					
	{
		[ViewFilter("As Soon as Possible")]	AsSoonAsPossible,
		[ViewFilter("As Late as Possible")]	AsLateAsPossible,
		[ViewFilter("Finish No Earlier")]	FinishNoEarlier,
		[ViewFilter("Finish No Later")]		FinishNoLater,
		[ViewFilter("Start No Earlier")]	StartNoEarlier,
		[ViewFilter("Start No Later")]		StartNoLater,
		[ViewFilter("Must Start On")]	MustStartOn,
		[ViewFilter("Must End On")]	MustEndOn
	}

	#endregion
	
	#region ProjectStakeholderType enumeration

	public enum ProjectStakeholderType					
	{
		[ViewFilter("Other")]	Other,
		[ViewFilter("Owner")]	Owner,
		[ViewFilter("Sponsor")]	Sponsor,
		[ViewFilter("Customer")]	Customer,
		[ViewFilter("Supplier")]	Supplier,
		[ViewFilter("Indirect")]	Indirect,
		[ViewFilter("Investor")]	Investor
	}

	#endregion
	
	#region DeadlineLeadTimeSource enumeration
	//---------------------------------------------------------
    public enum DeadlineLeadTimeSource
    {
		None						= 0,
        [ViewFilter("From Project")]FromProject					= 1,
        [ViewFilter("From Parent")]FromParent						= 2
    }

	#endregion
	
	#region ProjectStatus enumeration

	public enum ProjectStatus
	{
		[ViewFilter("Not Started")]		NotStarted,
		[ViewFilter("In Progress")]		InProgress,
		[ViewFilter("Waiting")]			Waiting,
		[ViewFilter("Completed")]		Completed,
		[ViewFilter("Postponed")]		Postponed,
		[ViewFilter("Delegated")]		Delegated,
		[ViewFilter("Should Delegate")]	ShouldDelegate,
		[ViewFilter("Cancelled")]		Cancelled,
		[ViewFilter("Proposed")]		Proposed,
	}

	#endregion
	
	#region TaskStatus enumeration

	public enum TaskStatus
	{
		[ViewFilter("Not Started")]		NotStarted,
		[ViewFilter("In Progress")]		InProgress,
		[ViewFilter("Waiting")]			Waiting,
		[ViewFilter("Completed")]		Completed,
		[ViewFilter("Postponed")]		Postponed,
		[ViewFilter("Delegated")]		Delegated,
		[ViewFilter("ShouldDelegate")]	ShouldDelegate,
		[ViewFilter("Cancelled")]		Cancelled,
		[ViewFilter("Proposed")]		Proposed
	}

	#endregion

	#region	TaskChooserDateFilterType enumeration

	public enum TaskChooserDateFilterType
	{
		[ViewFilter("None")]					None,
		[ViewFilter("Group By Deadline")]		GroupByDeadline = 8,
		[ViewFilter("Current")]					Current = 1,
		[ViewFilter("Overdue")]					Overdue,
		[ViewFilter("Behind Schedule")]			BehindSchedule,
		[ViewFilter("Due Soon")]				DueSoon,
		[ViewFilter("Next Seven Days")]			NextSevenDays,
		[ViewFilter("Next 14 Days")]			Next14Days,
		[ViewFilter("Next 30 Days")]			Next30Days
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

	public enum GoalRange
	{
		[ViewFilter("Week")]					Week,
		[ViewFilter("Month")]					Month,
		[ViewFilter("Quarter")]					Quarter,
		[ViewFilter("Six Months")]				SixMonths,
		[ViewFilter("1-Year")]					Year1,
		[ViewFilter("3-Years")]					Year3,
		[ViewFilter("5-Years")]					Year5,
		[ViewFilter("10-Years")]				Year10,
		[ViewFilter("Lifetime")]				Lifetime
	}

	#endregion
}
