/*
 * Enumerations for the document model: bit-valued change levels, the default result areas, and
 * numeric identifiers for application forms, view containers and view categories. ApplicationForms
 * chains each member to the one before, in steps of 10, so position decides value.
 * DocumentViewContainerId and DocumentViewCategories give every member an explicit number, so a
 * new entry must pick an unused one.
 */
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.Model;

namespace Dalriza.Achieve.Model
{
	#region DocumentChangeLevel enumeration

	/// <summary>
	/// DocumentChangeLevel defines an enumeration of all document model change levels,
	/// where each level is represented by a single bit to support bitwise manipulation.
	/// </summary>
	public enum DocumentChangeLevel
	{
		/// <summary>
		/// Each level is its own bit, so levels combine with |: Content | Model is 5, and (level
		/// &amp; Structural) != 0 tests for one level. The enum has no Flags attribute, so ToString
		/// on a combined value such as 5 returns the number rather than the names.
		/// </summary>
		Content = 0x00000001,
		Structural = 0x00000002,
		Model = 0x00000004,
		Database = 0x00000008
	}

	#endregion

	#region DefaultResultAreas enumeration

	/// <summary>
	/// DefaultResultAreas defines an enumeration of all default result areas.
	/// </summary>
	public enum DefaultResultAreas
	{
		/// <summary>
		/// Values are implicit and start at 0: Career is 0 and Work is 13.
		/// </summary>
		Career,
		Children,
		CommunityLegacy,
		Family,
		Financial,
		Friends,
		Fun,
		HealthAndFitness,
		Home,
		PersonalDevelopment,
		Relaxation,
		Romance,
		Spiritual,
		Work,
		/// <summary>
		/// Relationships is 14. It is declared after Work, outside the alphabetical order of the
		/// others, which gives it the highest value.
		/// </summary>
		Relationships
	}

	#endregion

	#region ApplicationForms enumeration

	/// <summary>
	/// ApplicationForms defines an enumeration of all application forms.
	/// </summary>
	public enum ApplicationForms
	{
		/// <summary>
		/// Default is 0, which is also the value of an unset ApplicationForms.
		/// </summary>
		Default = 0,
		MainForm = 10,
		/// <summary>
		/// Each form is the one before plus 10: ProjectInformation is 20 and AppointmentInformation
		/// is 30. Inserting a member mid-chain shifts every later value by 10.
		/// </summary>
		ProjectInformation = MainForm + 10,
		AppointmentInformation = ProjectInformation + 10,
		ResultAreaInformation = AppointmentInformation + 10,
		WishInformation = ResultAreaInformation + 10,
		DreamInformation = WishInformation + 10,
		DreamTeamRoleInformation = DreamInformation + 10,
		GoalInformation = DreamTeamRoleInformation + 10,
		GoalStepInformation = GoalInformation + 10,
		GoalTeamRoleInformation = GoalStepInformation + 10,
		WishBrainstormingWizard = GoalTeamRoleInformation + 10,
		TaskInformation = WishBrainstormingWizard + 10,
		ContactInformation = TaskInformation + 10,
		ContactHistoryInformation = ContactInformation + 10,
		ResourceInformation = ContactHistoryInformation + 10,
		ProjectTeamRoleInformation = ResourceInformation + 10,
		TimeChartInformation = ProjectTeamRoleInformation + 10,
		TimeChartAreaInformation = TimeChartInformation + 10,
		WeeklyPlanningWizard = TimeChartAreaInformation + 10,
		DailyPlanningWizard = WeeklyPlanningWizard + 10,
		FileItemInformation = DailyPlanningWizard + 10,
		NoteItemInformation = FileItemInformation + 10,
		ProjectTaskCaptureWizard = NoteItemInformation + 10,
		GettingStartedWizard = ProjectTaskCaptureWizard + 10,
		MetricInformation = GettingStartedWizard + 10,
		/// <summary>
		/// NextActionCaptureWizard ends the chain at 260.
		/// </summary>
		NextActionCaptureWizard = MetricInformation + 10

		// Add ApplicationForm entries above this point.
	}

	#endregion

	#region DocumentViewContainerId enumeration

	/// <summary>
	/// DocumentViewContainerId defines an enumeration of all document view container identifiers.
	/// </summary>
	public enum DocumentViewContainerId
	{
		/// <summary>
		/// Identifiers run from 1 to 17 with no member for 0, so an unset DocumentViewContainerId
		/// matches no name.
		/// </summary>
		Projects = 1,
		Tasks = 2,
		WeekSchedule = 3,
		ResultAreas = 4,
		WishList = 5,
		Dreams = 6,
		Goals = 7,
		Contacts = 8,
		Resources = 9,
		TimeCharts = 10,
		FileOrganizer = 11,
		Notes = 12,
		Metrics = 13,
		TaskChooser = 14,
		MasterOutline = 15,
		LifePlan = 16,
		HomeOverview = 17
	}

	#endregion

	#region DocumentViewCategories enumeration

	/// <summary>
	/// DocumentViewCategories defines an enumeration of all document view categories.
	/// </summary>
	public enum DocumentViewCategories
	{
		/// <summary>
		/// 0 - 1 evaluates to -1, placing None below ProjectViews at 0.
		/// </summary>
		None = 0 - 1,
		ProjectViews = 0,
		AppointmentViews = 10,
		TaskViews = 20,
		ResultAreaViews = 30,
		GuidingPrincipleViews = 40,
		ResultAreaWishViews = 50,
		WishListViews = 60,
		DreamViews = 70,
		DreamImpactViews = 80,
		DreamGoalsViews = 90,
		DreamTeamViews = 100,
		/// <summary>
		/// GoalViews is 111, not a multiple of 10 like most neighbouring values.
		/// </summary>
		GoalViews = 111,
		GoalObstacleViews = 120,
		GoalStepViews = 130,
		GoalIFActionViews = 140,
		GoalEmpoweringBeliefViews = 150,
		GoalLimitingBeliefViews = 160,
		GoalResourceViews = 170,
		GoalEnvironmentViews = 180,
		GoalActionViews = 190,
		GoalTeamViews = 200,
		GoalRewardViews = 210,
		GoalBenefitViews = 220,
		/// <summary>
		/// GoalProgressEntryViews (221) and GoalMetricViews (222) fall between GoalBenefitViews
		/// (220) and WishBrainstormingWizardViews (230).
		/// </summary>
		GoalProgressEntryViews = 221,
		GoalMetricViews = 222,
		WishBrainstormingWizardViews = 230,
		ProjectStakeholderViews = 240,
		ProjectObjectiveViews = 250,
		ProjectStrategyViews = 260,
		ProjectPriorityViews = 270,
		ProjectRiskViews = 280,
		ProjectTeamViews = 290,
		ProjectWorkResourceAssignmentViews = 300,
		ProjectIssueViews = 310,
		ProjectContactViews = 320,
		ContactViews = 330,
		ContactPhoneNumbers = 340,
		ContactEmails = 350,
		ContactAddresses = 360,
		ContactWebs = 370,
		ContactImportantDates = 380,
		ContactDiscussionItems = 390,
		ContactHistoryEntries = 400,
		ResourceViews = 410,
		TaskWorkResourceAssignmentViews = 420,
		TaskContactViews = 430,
		TimeChartViews = 440,
		WeeklyPlanningViews = 450,
		FileItemViews = 460,
		NoteViews = 470,
		ProjectTaskCaptureWizard = 480,
		GettingStartedWizard = 490,
		MetricViews = 500,
		MetricTrackingViews = 510,
		ProjectAttachmentViews = 520,
		TaskAttachmentViews = 530,
		TaskChooserViews = 540,
		/// <summary>
		/// MasterOutlineViews, at 550, is the highest category value.
		/// </summary>
		MasterOutlineViews = 550

		// Add DocumentViewCategories entries above this point.
	}

	#endregion
}
