using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using EfxStd;
using EfxStd.Errors;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.EFL;
using Dalriza.Achieve.Guidance;
using Dalriza.Achieve.MainForm;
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
		[ViewFilter("New")]
		New,
		[ViewFilter("Pending")]
		Pending,
		[ViewFilter("Active")]
		Active,
		[ViewFilter("Postponed")]
		Postponed,
		[ViewFilter("Completed")]
		Completed,
		[ViewFilter("Cancelled")]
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
		[ViewFilter("Skill Development")]
		SkillDevelopment,
		[ViewFilter("Trait Development")]
		TraitDevelopment,
		[ViewFilter("Habit Development")]
		HabitDevelopment,
		[ViewFilter("Habit Change")]
		HabitChange,
		[ViewFilter("Other")]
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
		[ViewFilter("Performed")]
		Performed,
		[ViewFilter("Cumulative Contribution")]
		CumulativeContribution,
		[ViewFilter("Total Contribution")]
		TotalContribution,
		[ViewFilter("Instance Contribution")]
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
		[ViewFilter("Number")]
		Number,
		[ViewFilter("Currency")]
		Currency,
		[ViewFilter("Weight")]
		Weight,
		[ViewFilter("Days")]
		Days,
		[ViewFilter("Hours")]
		Hours,
		[ViewFilter("Minutes")]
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
		[ViewFilter("Lack of Money")]
		LackOfMoney,
		[ViewFilter("Lack of Time")]
		LackOfTime,
		[ViewFilter("Lack of Knowledge")]
		LackOfKnowledge,
		[ViewFilter("Lack of Skill")]
		LackOfSkill,
		[ViewFilter("Lack of Talent")]
		LackOfTalent,
		[ViewFilter("Lack of Trait")]
		LackOfTrait,
		[ViewFilter("External")]
		External = 8,
		[ViewFilter("Weak Area")]
		WeakArea = 6,
		[ViewFilter("Bad Habit")]
		BadHabit,
		[ViewFilter("Limiting Belief")]
		LimitingBelief = 10,
		[ViewFilter("Other")]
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
		[ViewFilter("Mentor")]
		Mentor,
		[ViewFilter("Worker")]
		Worker,
		[ViewFilter("Talent")]
		Talent,
		[ViewFilter("Support")]
		Support,
		[ViewFilter("Partner")]
		Partner,
		[ViewFilter("Strong Area")]
		StrongArea,
		[ViewFilter("Skill")]
		Skill,
		[ViewFilter("Trait")]
		Trait,
		[ViewFilter("Habit")]
		Habit,
		[ViewFilter("Knowledge")]
		Knowledge,
		[ViewFilter("Other")]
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
		[ViewFilter("Step Completion")]
		StepCompletion,
		[ViewFilter("Action")]
		Action,
		[ViewFilter("Bonus")]
		Bonus,
		[ViewFilter("GoalCompletion")]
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
		[ViewFilter("Normal")]
		Normal,
		[ViewFilter("Frequent")]
		Frequent,
		[ViewFilter("Infrequent")]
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
		[ViewFilter("Not Started")]
		NotStarted,
		[ViewFilter("Ongoing")]
		Ongoing,
		[ViewFilter("Completed")]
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
		[ViewFilter("New Total")]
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
		[ViewFilter("On Schedule")]
		OnSchedule,
		[ViewFilter("Overdue")]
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
		[ViewFilter("By Weekday")]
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
		[ViewFilter("Last Contribution Target")]
		LastContributionTarget,
		[ViewFilter("Last Actual Contribution")]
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
		[ViewFilter("Want and Don't Have")]
		WantAndDontHave,
		[ViewFilter("Don't Want and Have")]
		DontWantAndHave,
		[ViewFilter("Want and Have")]
		WantAndHave,
		[ViewFilter("Don't Want and Don't Have")]
		DontWantAndDontHave
	}

	#endregion
}
