using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.EFL;
using Dalriza.Achieve.CRM;


namespace Dalriza.Achieve.BRANOLIO
{
	#region GoalReviewSchedule enumeration

	/// <summary>
	/// GoalReviewSchedule defines an enumeration of all goal review schedules.
	/// </summary>
	public enum GoalReviewSchedule
	{
		/// <summary>
		/// None is 0, so a default-initialized value means no review schedule.
		/// </summary>
		None,
		Daily,
		Weekly
	}

	#endregion

	#region DreamGoalStatus enumeration

	/// <summary>
	/// DreamGoalStatus defines an enumeration of all dream and goal statuses.
	/// </summary>
	public enum DreamGoalStatus
	{
		/// <summary>
		/// Values are implicit, from New = 0 to Cancelled = 5.
		/// </summary>
		[LocalizedDescription("New")]
		New,
		[LocalizedDescription("Pending")]
		Pending,
		[LocalizedDescription("Active")]
		Active,
		[LocalizedDescription("Postponed")]
		Postponed,
		[LocalizedDescription("Completed")]
		Completed,
		[LocalizedDescription("Cancelled")]
		Cancelled
	}

	#endregion

	#region GoalActionType enumeration

	/// <summary>
	/// GoalActionType defines an enumeration of all goal action types.
	/// </summary>
	public enum GoalActionType
	{
		/// <summary>
		/// Named values run 0–3, and Other is pinned to 100 so that values added later stay below
		/// it.
		/// </summary>
		[LocalizedDescription("Skill Development")]
		SkillDevelopment,
		[LocalizedDescription("Trait Development")]
		TraitDevelopment,
		[LocalizedDescription("Habit Development")]
		HabitDevelopment,
		[LocalizedDescription("Habit Change")]
		HabitChange,
		[LocalizedDescription("Other")]
		Other = 100
	}

	#endregion

	#region GoalActionTrackingStyle enumeration

	/// <summary>
	/// GoalActionTrackingStyle defines an enumeration of all goal action tracking styles.
	/// </summary>
	public enum GoalActionTrackingStyle
	{
		/// <summary>
		/// Values are implicit, from Performed = 0 to InstanceContribution = 3.
		/// </summary>
		[LocalizedDescription("Performed")]
		Performed,
		[LocalizedDescription("Cumulative Contribution")]
		CumulativeContribution,
		[LocalizedDescription("Total Contribution")]
		TotalContribution,
		[LocalizedDescription("Instance Contribution")]
		InstanceContribution
	}

	#endregion

	#region ActionTrackVariable enumeration

	/// <summary>
	/// ActionTrackVariable defines an enumeration of action tracking variable types.
	/// </summary>
	public enum ActionTrackVariable
	{
		/// <summary>
		/// Values are implicit; Number is 0.
		/// </summary>
		[LocalizedDescription("Number")]
		Number,
		[LocalizedDescription("Currency")]
		Currency,
		[LocalizedDescription("Weight")]
		Weight,
		[LocalizedDescription("Days")]
		Days,
		[LocalizedDescription("Hours")]
		Hours,
		[LocalizedDescription("Minutes")]
		Minutes
	}

	#endregion

	#region GoalObstacleType enumeration

	/// <summary>
	/// GoalObstacleType defines an enumeration of all goal obstacle types.
	/// </summary>
	public enum GoalObstacleType
	{
		/// <summary>
		/// The values are not in declaration order. LackOfMoney through LackOfTrait are 0–5,
		/// External = 8, WeakArea = 6, BadHabit = 7 (following WeakArea), LimitingBelief = 10 and
		/// Other = 100. No member has 9.
		/// </summary>
		[LocalizedDescription("Lack of Money")]
		LackOfMoney,
		[LocalizedDescription("Lack of Time")]
		LackOfTime,
		[LocalizedDescription("Lack of Knowledge")]
		LackOfKnowledge,
		[LocalizedDescription("Lack of Skill")]
		LackOfSkill,
		[LocalizedDescription("Lack of Talent")]
		LackOfTalent,
		[LocalizedDescription("Lack of Trait")]
		LackOfTrait,
		[LocalizedDescription("External")]
		External = 8,
		[LocalizedDescription("Weak Area")]
		WeakArea = 6,
		[LocalizedDescription("Bad Habit")]
		BadHabit,
		[LocalizedDescription("Limiting Belief")]
		LimitingBelief = 10,
		[LocalizedDescription("Other")]
		Other = 100
	}

	#endregion

	#region GoalResourceType enumeration

	/// <summary>
	/// GoalResourceType defines an enumeration of all goal resource types.
	/// </summary>
	public enum GoalResourceType
	{
		/// <summary>
		/// The first five members share names and values (0–4) with TeamRoleType. The others run
		/// 5–9, and Other is 100.
		/// </summary>
		[LocalizedDescription("Mentor")]
		Mentor,
		[LocalizedDescription("Worker")]
		Worker,
		[LocalizedDescription("Talent")]
		Talent,
		[LocalizedDescription("Support")]
		Support,
		[LocalizedDescription("Partner")]
		Partner,
		[LocalizedDescription("Strong Area")]
		StrongArea,
		[LocalizedDescription("Skill")]
		Skill,
		[LocalizedDescription("Trait")]
		Trait,
		[LocalizedDescription("Habit")]
		Habit,
		[LocalizedDescription("Knowledge")]
		Knowledge,
		[LocalizedDescription("Other")]
		Other = 100
	}

	#endregion

	#region GoalRewardType enumeration

	/// <summary>
	/// GoalRewardType defines an enumeration of all goal reward types.
	/// </summary>
	public enum GoalRewardType
	{
		/// <summary>
		/// The label "GoalCompletion" has no space, unlike the other labels.
		/// </summary>
		[LocalizedDescription("Step Completion")]
		StepCompletion,
		[LocalizedDescription("Action")]
		Action,
		[LocalizedDescription("Bonus")]
		Bonus,
		[LocalizedDescription("GoalCompletion")]
		GoalCompletion
	}

	#endregion

	#region GoalRewardFrequency enumeration

	/// <summary>
	/// GoalRewardFrequency defines an enumeration of all goal reward frequencies.
	/// </summary>
	public enum GoalRewardFrequency
	{
		/// <summary>
		/// Normal is 0 and is the default.
		/// </summary>
		[LocalizedDescription("Normal")]
		Normal,
		[LocalizedDescription("Frequent")]
		Frequent,
		[LocalizedDescription("Infrequent")]
		Infrequent
	}

	#endregion

	#region ImprovementOpportunityStatus enumeration

	/// <summary>
	/// ImprovementOpportunityStatus defines an enumeration of all improvement opportunity statuses.
	/// </summary>
	public enum ImprovementOpportunityStatus
	{
		/// <summary>
		/// NotStarted is 0 and is the default.
		/// </summary>
		[LocalizedDescription("Not Started")]
		NotStarted,
		[LocalizedDescription("Ongoing")]
		Ongoing,
		[LocalizedDescription("Completed")]
		Completed
	}

	#endregion

	#region MetricTrackingEntryType enumeration

	/// <summary>
	/// MetricTrackingEntryType defines an enumeration of all metric tracking entry types.
	/// </summary>
	public enum MetricTrackingEntryType
	{
		/// <summary>
		/// Only NewTotal has a ViewFilter label. Values are Cumulative = 0, NewTotal = 1 and
		/// Instance = 2, the same positions as MetricType.
		/// </summary>
		Cumulative,
		[LocalizedDescription("New Total")]
		NewTotal,
		Instance
	}

	#endregion

	#region MetricType enumeration

	/// <summary>
	/// MetricType defines an enumeration of all metric types.
	/// </summary>
	public enum MetricType
	{
		/// <summary>
		/// Values are Cumulative = 0, Total = 1 and Instance = 2.
		/// </summary>
		Cumulative,
		Total,
		Instance
	}

	#endregion

	#region MetricOwnerType enumeration

	/// <summary>
	/// MetricOwnerType defines an enumeration of all metric ownere types.
	/// </summary>
	public enum MetricOwnerType
	{
		/// <summary>
		/// None is 0, so a default value means the metric has no owner.
		/// </summary>
		None,
		Goal,
		Dream
	}

	#endregion

	#region MetricScheduleStatus enumeration

	/// <summary>
	/// MetricScheduleStatus defines an enumeration of all metric schedule status that contains
	/// two values:
	/// <list type="OnSchedule">Actual values are on schedule compared to target values</list>
	/// <list type="Overdue">Actual values not met to target values.</list>
	/// </summary>
	public enum MetricScheduleStatus
	{
		/// <summary>
		/// OnSchedule is 0 and is the default.
		/// </summary>
		[LocalizedDescription("On Schedule")]
		OnSchedule,
		[LocalizedDescription("Overdue")]
		Overdue
	}

	#endregion

	#region MetricContributionTargetType enumeration

	/// <summary>
	/// MetricContributionTargetType defines an enumeration of all metric contribution target types.
	/// </summary>
	public enum MetricContributionTargetType
	{
		/// <summary>
		/// Only ByWeekday has a label; None is 0.
		/// </summary>
		None,
		Default,
		[LocalizedDescription("By Weekday")]
		ByWeekday,
		Automatic
	}

	#endregion

	#region MetricContributionTargetAutoIncreaseType enumeration

	/// <summary>
	/// MetricContributionTargetAutoIncreaseType defines an enumeration of all metric contribution target auto-increase types.
	/// </summary>
	public enum MetricContributionTargetAutoIncreaseType
	{
		/// <summary>
		/// None is 0, which means no automatic increase.
		/// </summary>
		None,
		Percentage,
		Amount
	}

	#endregion

	#region AutoContributionTargetIncreaseFrom enumeration

	/// <summary>
	/// AutoContributionTargetIncreaseFrom defines an enumeration of all auto-contribution target increase from type.
	/// </summary>
	public enum AutoContributionTargetIncreaseFrom
	{
		/// <summary>
		/// LastContributionTarget is 0 and is the default.
		/// </summary>
		[LocalizedDescription("Last Contribution Target")]
		LastContributionTarget,
		[LocalizedDescription("Last Actual Contribution")]
		LastActualContribution
	}

	#endregion

	#region MotivationType enumeration

	/// <summary>
	/// MotivationType defines an enumeration of all motivation types.
	/// </summary>
	public enum MotivationType
	{
		/// <summary>
		/// Values are implicit, from WantAndDontHave = 0 to DontWantAndDontHave = 3.
		/// </summary>
		[LocalizedDescription("Want and Don't Have")]
		WantAndDontHave,
		[LocalizedDescription("Don't Want and Have")]
		DontWantAndHave,
		[LocalizedDescription("Want and Have")]
		WantAndHave,
		[LocalizedDescription("Don't Want and Don't Have")]
		DontWantAndDontHave
	}

	#endregion
}
