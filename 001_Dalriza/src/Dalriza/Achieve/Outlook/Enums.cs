/*
 * Defines the options for Outlook synchronisation: how a conflict is settled, how a project name
 * or a priority is added to a task's name, the sync stages, and which priorities a task export
 * keeps. Most members carry a LocalizedDescription text.
 */
using System;

namespace Dalriza.Achieve.Outlook
{
	#region OutlookSyncConflictResolution enumeration

	public enum OutlookSyncConflictResolution
	{
		[LocalizedDescription("Use Achieve Planner Data")]		UseAchievePlannerData,
		[LocalizedDescription("Use Outlook Data")]				UseOutlookData,
		[LocalizedDescription("Flag and Ignore")]					FlagAndIgnore,
		[LocalizedDescription("Manual")]							Manual
	}

	#endregion

	#region Project/Task Encoding Type enums

	public enum ProjectNameEncodingType
	{
		[LocalizedDescription("Don't Add")]						NoEncoding = 0,
		/// <summary>
		/// Each description shows the resulting layout, for example BeforeBracket gives "[Project]
		/// Task", while NoEncoding 0 adds nothing.
		/// </summary>
		[LocalizedDescription("<Project> Task")]					BeforeAngle = 1,
		[LocalizedDescription("Task <Project>")]					AfterAngle = 2,
		[LocalizedDescription("[Project] Task")]					BeforeBracket = 3,
		[LocalizedDescription("Task [Project]")]					AfterBracket = 4
	}

	public enum PriorityNameEncodingType
	{
		[LocalizedDescription("Don't Add")]						NoEncoding = 0,
		[LocalizedDescription("(A1) Task")]						BeforeParen = 1,
		[LocalizedDescription("Task (A1)")]						AfterParen = 2,
		[LocalizedDescription("A1 - Task")]						BeforeDash = 3,
		[LocalizedDescription("Task - A1")]						AfterDash = 4
	}

	#endregion

	#region OutlookSyncState enumeration

	/// <summary>
	/// Stages number from Initial 0 to SyncContacts 8 in declared order.
	/// </summary>
	public enum OutlookSyncState
	{
		Initial,
		Connecting,
		ExamineFolders,
		CreateViews,
		ImportEmail,
		SyncAppointments,
		SyncTasks,
		SyncProjects,
		SyncContacts
	}

	#endregion

	#region TaskExportPriorityFilter enumeration

	public enum TaskExportPriorityFilter
	{
		[LocalizedDescription("All Priorities")]					AllTasks = 0,
		[LocalizedDescription("Only A's")]						OnlyAs = 1,
		[LocalizedDescription("Only A's & B's")]					OnlyABs = 2,
		[LocalizedDescription("")]								OnlyABCs = 3
	}

	#endregion
}
