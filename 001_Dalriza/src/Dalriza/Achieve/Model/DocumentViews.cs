/*
 * Assigns a fixed long number to every document view the planner offers, from project and task
 * lists to goals, contacts, notes, metrics, task chooser and master outline views. Numbers are
 * grouped in blocks by subject, with gaps between them, and a variant of a view takes the number
 * just after its base, such as ActiveTaskStatus 100 and ActiveTaskStatusDetailed 101. Every value
 * is written out, so reordering or inserting members never shifts an existing value.
 */
using Dalriza.Record;

namespace Dalriza.Achieve.Model
{
	/// <summary>
	/// Blocks by subject: projects 11–80, tasks 100–190, result areas and guiding principles
	/// 200–220, wish lists 250–260, dreams 300–383 and goals 440–605.
	/// </summary>
	public enum DocumentViews : long
	{
		ActiveProjectStatusSimple					= 11,
		ActiveProjectStatusPlace					= 12,
		ActiveProjectSchedule						= 20,
		CompletedProjects							= 30,
		AllProjects									= 40,
		ActiveProjectDelegation						= 50,
		ActiveProjectRecurrence						= 60,
		ActiveProjectPurpose						= 70,
		ProjectPrinting								= 80,

		/// <summary>
		/// Task views sit ten apart, and a detailed or schedule variant takes the following number:
		/// 110 then 111, and 140 then 141.
		/// </summary>
		ActiveTaskStatus							= 100,
		ActiveTaskStatusDetailed					= 101,
		ActiveTaskSchedule							= 110,
		ActiveTaskScheduleDetailed					= 111,
		ActiveTaskBudget							= 120,
		CompletedTasks								= 130,
		AllTasks									= 140,
		AllTasksSchedule							= 141,
		ActiveTaskEstimation						= 150,
		ActiveTaskRecurrence						= 160,
		ActiveTaskLeadTime							= 170,
		ActiveTaskTemplate							= 180,
		TaskPrinting								= 190,

		ResultAreaSimpleList						= 200,
		GuidingPrinciplesSimpleList	   				= 210,
		ResultAreaWishList							= 220,

		WishListSimpleList							= 250,
		WishListPurpose								= 260,

		DreamAllDreams								= 300,
		DreamActiveDreams							= 301,
		DreamCompletedDreams						= 310,
		DreamPostponedDreams						= 320,
		DreamCancelledDreams						= 330,

		/// <summary>
		/// Dream sub-lists use 381–383, apart from the dream state views at 300–330.
		/// </summary>
		DreamImpactsSimpleList						= 381,
		DreamGoalsSimpleList						= 382,
		DreamTeamSimpleList							= 383,

		GoalAllGoals								= 440,
		GoalActiveGoals								= 450,
		GoalCompletedGoals							= 460,
	 	GoalPrinting 			    				= 470,

		GoalObstaclesSimpleList						= 500,
		GoalStepsSimpleList							= 510,
		GoalActionsIFSimpleList						= 520,
		GoalEmpoweringBeliefsSimpleList				= 530,
		GoalLimitingBeliefsSimpleList				= 540,
		GoalResourcesSimpleList		   				= 550,
		GoalEnvironmentSimpleList	   				= 560,
		GoalTeamSimpleList							= 570,
		GoalRewardsSimpleList 						= 580,
		GoalBenefitsSimpleList 						= 590,
		GoalProgressEntriesScoresSimpleList			= 604,
		GoalProgressEntriesWinsSimpleList			= 605,

		/// <summary>
		/// Contact views 700–730 cover the whole contact list; the per-contact detail lists sit at
		/// 4000–4060.
		/// </summary>
		ContactSimpleList	 						= 700,
		ContactGroupByCompany						= 710,
		ContactGroupByGroup							= 720,
		ContactPhoneList							= 730,
		
		ResourcesSimpleList							= 800,

		TimeChartSimpleList							= 900,

		FileItemsSimpleList							= 1000,
		FileItemsDetailedList						= 1010,
		FileItemsGroupByLocation					= 1020,

		NotesSimpleList								= 1050,
		NotesSortByTitle							= 1060,
		NotesSortByDate								= 1070,
		NotesOutline								= 1080,
		
		/// <summary>
		/// From 3000 on, blocks hold lists tied to one item: project details in the 3000s, contact
		/// details in the 4000s, wish brainstorming in the 5000s, task details in the 6000s, weekly
		/// planning in the 7000s and capture and organize views in the 8000s.
		/// </summary>
		ProjectStakeholderSimpleList                              = 3000,
		ProjectObjectivesSimpleList                               = 3010,
		ProjectRisksSimpleList                              	  = 3020,
		ProjectStrategiesSimpleList                               = 3040,
		ProjectPrioritiesSimpleList                               = 3050,
		ProjectTeamSimpleList                              	      = 3060,
		ProjectWorkResourceAssignmentsSimpleList                  = 3070,
		ProjectIssuesSimpleList                                   = 3080,
		ProjectContactsSimpleList                                 = 3090,
		ProjectAttachmentsSimpleList                              = 3100,



		ContactPhoneNumbersSimpleList                              = 4000,
		ContactEmailsSimpleList                                    = 4010,
		ContactAddressSimpleList                                   = 4020,
		ContactWebSimpleList                              		   = 4030,
		ContactImportantDatesSimpleList			                   = 4040,
		ContactDiscussionItemsSimpleList                           = 4050,
		ContactHistorySimpleList                                   = 4060,



		WishBrainstormingWishList                             	   = 5000,
		WishBrainstormingPriorityList                              = 5010,
		WishBrainstormingPriorityRanking                           = 5020,



		TaskWorkResourceAssignmentsSimpleList                      = 6000,
		TaskContactsSimpleList                                     = 6010,
		TaskAttachmentsSimpleList                                  = 6020,



		WeeklyPlanningProjectPrioritization                        = 7000,
		WeeklyPlanningProjectPrioritizationTasks                   = 7010,
		
		/// <summary>
		/// These members carry prefixes in their names; their values 8000–8030 keep the same
		/// ten-step spacing.
		/// </summary>
		PTCZ_TaskCapture						= 8000,
		PTCZ_ProjectOrganize					= 8010,
		PTCZ_TaskOrganize						= 8020,
		NACZ_TaskCapture						= 8030,



		GSZ_ResourceList							= 9000,



		/// <summary>
		/// Metric views run 10000–10100, task chooser views 10200–10280 and master outline views
		/// 10300–10360, mostly ten apart.
		/// </summary>
		MetricActiveMetrics			                               = 10000,
		MetricActiveMetricsByCategory							   = 10010,
		MetricAllMetrics							               = 10020,
		MetricGIFMetrics 						                   = 10030,
		MetricTrackingEntriesSimpleList							   = 10100,



		TaskChooserBestOverallList								   = 10200,
		TaskChooserBestInProjectList							   = 10210,
		TaskChooserBestWorkList									   = 10220,
		TaskChooserBestPersonalList								   = 10230,
		TaskChooserUrgent										   = 10240,
		TaskChooserDeadlines									   = 10250,
		TaskChooserTodoList										   = 10260,
		TaskChooserPrinting										   = 10270,
		TaskChooserNextActionsOnly								   = 10280,



		MasterOutlineActiveStatus                                  = 10300,
		MasterOutlineActiveSchedule                                = 10310,
		MasterOutlineAllItems                                      = 10320,
		MasterOutlineActiveProjectPriority                         = 10330,
		MasterOutlineActiveLeadTimeSchedule						   = 10340,
		MasterOutlineActivePlanning								   = 10350,
		MasterOutlinePrinting									   = 10360,
	}
}
