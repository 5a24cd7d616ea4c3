using System;

namespace Dalriza.Achieve.Outlook
{
	#region OutlookSyncConflictResolution enumeration

	public enum OutlookSyncConflictResolution
	{
		[ViewFilter("Use Achieve Planner Data")]		UseAchievePlannerData,
		[ViewFilter("Use Outlook Data")]				UseOutlookData,
		[ViewFilter("Flag and Ignore")]					FlagAndIgnore,
		[ViewFilter("Manual")]							Manual
	}

	#endregion

	#region Project/Task Encoding Type enums

	public enum ProjectNameEncodingType
	{
		[ViewFilter("Don't Add")]						NoEncoding = 0,
		[ViewFilter("<Project> Task")]					BeforeAngle = 1,
		[ViewFilter("Task <Project>")]					AfterAngle = 2,
		[ViewFilter("[Project] Task")]					BeforeBracket = 3,
		[ViewFilter("Task [Project]")]					AfterBracket = 4
	}

	public enum PriorityNameEncodingType
	{
		[ViewFilter("Don't Add")]						NoEncoding = 0,
		[ViewFilter("(A1) Task")]						BeforeParen = 1,
		[ViewFilter("Task (A1)")]						AfterParen = 2,
		[ViewFilter("A1 - Task")]						BeforeDash = 3,
		[ViewFilter("Task - A1")]						AfterDash = 4
	}

	#endregion

	#region OutlookSyncState enumeration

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
		[ViewFilter("All Priorities")]					AllTasks = 0,
		[ViewFilter("Only A's")]						OnlyAs = 1,
		[ViewFilter("Only A's & B's")]					OnlyABs = 2,
		[ViewFilter("")]								OnlyABCs = 3
	}

	#endregion
}
