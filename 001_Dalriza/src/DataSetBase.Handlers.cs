/// <summary>
/// One handler per table of the database, in RecordType order (handler N is RecordType N-1): the
/// table name its builder gives it and, where its records read fields by number (this[n]), the
/// column name of each number as the records' field attributes give it.
/// </summary>
public abstract partial class DataSetBase
{
	public partial class TableCollection
	{
		private AppointmentsTableHandler appointmentsTableHandler;
		private AppointmentRecurrenceTableHandler appointmentRecurrenceTableHandler;
		private AppointmentRecurrenceDeletionsTableHandler appointmentRecurrenceDeletionsTableHandler;
		private ProjectsTableHandler projectsTableHandler;
		private ProjectObjectivesTableHandler projectObjectivesTableHandler;
		private ProjectPrioritiesTableHandler projectPrioritiesTableHandler;
		private ProjectRisksTableHandler projectRisksTableHandler;
		private ProjectWorkResourcesTableHandler projectWorkResourcesTableHandler;
		private ProjectStakeholdersTableHandler projectStakeholdersTableHandler;
		private ProjectIssuesTableHandler projectIssuesTableHandler;
		private ProjectCategoriesTableHandler projectCategoriesTableHandler;
		private ProjectStrategiesTableHandler projectStrategiesTableHandler;
		private ProjectTeamRolesTableHandler projectTeamRolesTableHandler;
		private ProjectContactsTableHandler projectContactsTableHandler;
		private ProjectAttachmentsTableHandler projectAttachmentsTableHandler;
		private ResourcePoolsTableHandler resourcePoolsTableHandler;
		private ProjectTimeCommitmentsTableHandler projectTimeCommitmentsTableHandler;
		private WorkResourcesTableHandler workResourcesTableHandler;
		private ResourceAvailabilityTableHandler resourceAvailabilityTableHandler;
		private ResourcePoolAndResourceIdAssociationTableHandler resourcePoolAndResourceIdAssociationTableHandler;
		private TasksTableHandler tasksTableHandler;
		private TaskDependenciesTableHandler taskDependenciesTableHandler;
		private TaskWorkResourcesTableHandler taskWorkResourcesTableHandler;
		private TaskContactsTableHandler taskContactsTableHandler;
		private TaskAttachmentsTableHandler taskAttachmentsTableHandler;
		private FormLayoutsTableHandler formLayoutsTableHandler;
		private LabelsTableHandler labelsTableHandler;
		private ResultAreaCategoriesTableHandler resultAreaCategoriesTableHandler;
		private ResultAreasTableHandler resultAreasTableHandler;
		private WishesTableHandler wishesTableHandler;
		private DreamsTableHandler dreamsTableHandler;
		private DreamImpactsTableHandler dreamImpactsTableHandler;
		private DreamTeamTableHandler dreamTeamTableHandler;
		private GoalsTableHandler goalsTableHandler;
		private GoalObstaclesTableHandler goalObstaclesTableHandler;
		private GoalResourcesTableHandler goalResourcesTableHandler;
		private GoalTeamTableHandler goalTeamTableHandler;
		private GoalEnvironmentTableHandler goalEnvironmentTableHandler;
		private GoalStepsTableHandler goalStepsTableHandler;
		private GoalActionsTableHandler goalActionsTableHandler;
		private GoalActionTrackingTableHandler goalActionTrackingTableHandler;
		private GuidingPrinciplesTableHandler guidingPrinciplesTableHandler;
		private GoalEmpoweringBeliefsTableHandler goalEmpoweringBeliefsTableHandler;
		private GoalLimitingBeliefsTableHandler goalLimitingBeliefsTableHandler;
		private GoalRewardsTableHandler goalRewardsTableHandler;
		private GoalBenefitsTableHandler goalBenefitsTableHandler;
		private GoalProgressEntriesTableHandler goalProgressEntriesTableHandler;
		private ContactsTableHandler contactsTableHandler;
		private ContactAddressTableHandler contactAddressTableHandler;
		private ContactEmailTableHandler contactEmailTableHandler;
		private ContactPhonesTableHandler contactPhonesTableHandler;
		private ContactWebTableHandler contactWebTableHandler;
		private ContactImportantDatesTableHandler contactImportantDatesTableHandler;
		private ContactDiscussionsTableHandler contactDiscussionsTableHandler;
		private ContactHistoryTableHandler contactHistoryTableHandler;
		private UsersTableHandler usersTableHandler;
		private LabelDataTableHandler labelDataTableHandler;
		private TimeChartsTableHandler timeChartsTableHandler;
		private TimeChartAreasTableHandler timeChartAreasTableHandler;
		private FileItemsTableHandler fileItemsTableHandler;
		private NoteItemsTableHandler noteItemsTableHandler;
		private SyncItemsTableHandler syncItemsTableHandler;
		private ResourceCalendarsTableHandler resourceCalendarsTableHandler;
		private ResourceCalendarsSpecialDatesTableHandler resourceCalendarsSpecialDatesTableHandler;
		private MetricsTableHandler metricsTableHandler;
		private MetricTrackingTableHandler metricTrackingTableHandler;
		private MasterKeywordsTableHandler masterKeywordsTableHandler;
		private RecordViewCustomizationsTableHandler recordViewCustomizationsTableHandler;
		private RecordViewFieldCustomizationsTableHandler recordViewFieldCustomizationsTableHandler;
		private ActiveSyncIDMappingTableHandler activeSyncIDMappingTableHandler;
		private ImagesTableHandler imagesTableHandler;
		private RecordViewFilterCustomizationsTableHandler recordViewFilterCustomizationsTableHandler;
		private CustomRecordViewsTableHandler customRecordViewsTableHandler;
		private RecordViewCategoryCustomizationsTableHandler recordViewCategoryCustomizationsTableHandler;
	}

	public class AppointmentsTableHandler : DataTableHandler
	{
		public AppointmentsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.AppointmentsTable, StringDecoder.DecodeString("\u001B**534.7?4.)"),
				new string[] { StringDecoder.DecodeString("\u001B**534.7?4.\u0013>"), "Subject", "Location", "Keywords", "IsAllDayEvent", "StartDateTime", null, "Priority", StringDecoder.DecodeString("\u0016;8?6\u0013>"), "MeetingId", "HasReminder", "ReminderTime", "ReminderSound", "ShowTimeAs", "BillingInformation", "CompanyText", "MileageInformation", "Notes", null, "ActualWorkTime", "EvaluationScore", "EvaluationNotes", "IsMVP", "IsRecurring", "BreaksRecurrence", StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), "RecurrenceDate", "IsForeign", "IsPrivate", null, "LastExpiredReminder", "DateModified" })
		{
		}

		// The end time (field 6) is the column after the start time; its name is not in the tree.
		protected override System.Data.DataColumn BuildDataColumnMappingTable(System.Data.DataTable table, int dataField)
		{
			if (dataField == 6 && table != null && table.Columns.Count > 6)
				return table.Columns[6];
			return base.BuildDataColumnMappingTable(table, dataField);
		}
	}

	public class AppointmentRecurrenceTableHandler : DataTableHandler
	{
		public AppointmentRecurrenceTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.AppointmentRecurrenceTable, StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?"),
				null)
		{
		}
	}

	public class AppointmentRecurrenceDeletionsTableHandler : DataTableHandler
	{
		public AppointmentRecurrenceDeletionsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable, StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?\u001E?6?.354)"),
				new string[] { StringDecoder.DecodeString("\u001E?6?.354\u0013>"), StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), StringDecoder.DecodeString("\u001E;.?") })
		{
		}
	}

	public class ProjectsTableHandler : DataTableHandler
	{
		public ProjectsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectsTable, StringDecoder.DecodeString("\n(50?9.)"),
				new string[] { StringDecoder.DecodeString("\n(50?9.\u0013>"), "ParentProjectId", "Name", "Priority", "Description", "Purpose", "Strategy", "ActualStartDate", "PlannedStartDate", "ScheduledStartDate", "TargetEndDate", "CompletedDate", "Deadline", "Duration", "ExpectedEffort", "ActualEffort", "EffortLeft", "ExpectedCostLow", "ExpectedCostHigh", "ActualCost", "IdealVision", "SufficientVision", null, "Expanded", "Sensitivity", "Assigned", "BillingInformation", "Company", "Mileage", "Status", "PercentCompleted", "DateCreated", "DateModified", "Notes", "EffortDriven", "ConstraintType", "ConstraintDate", null, null, "IsForeign", "IsCompleted", "Keywords", null, "Place", "AssignedTo", "ProjectBlockSize" })
		{
			SetParentColumn("ParentProjectId");
		}
	}

	public class ProjectObjectivesTableHandler : DataTableHandler
	{
		public ProjectObjectivesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectObjectivesTable, StringDecoder.DecodeString("\n(50?9.\u001580?9.3,?)"),
				new string[] { StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), null, "Title", "Description", "Priority", "Criteria", "Stakeholders", null, "IsExpanded" })
		{
		}
	}

	public class ProjectPrioritiesTableHandler : DataTableHandler
	{
		public ProjectPrioritiesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectPrioritiesTable, StringDecoder.DecodeString("\n(50?9.\n(35(3.3?)"),
				new string[] { StringDecoder.DecodeString("\n(35(3.#\u0013>"), null, "Title", "Description", "Priority" })
		{
		}
	}

	public class ProjectRisksTableHandler : DataTableHandler
	{
		public ProjectRisksTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectRisksTable, StringDecoder.DecodeString("\n(50?9.\u00083)1)"),
				new string[] { StringDecoder.DecodeString("\u00083)1\u0013>"), null, "Title", "Description", "Owners", "Probability", "Severity", "Priority", "Detection", "Prevention", "Mitigation", null, "IsExpanded" })
		{
		}
	}

	public class ProjectWorkResourcesTableHandler : DataTableHandler
	{
		public ProjectWorkResourcesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectWorkResourcesTable, StringDecoder.DecodeString("\n(50?9.\r5(1\u0008?)5/(9?)"),
				new string[] { StringDecoder.DecodeString("\u001B))593;.354\u0013>"), null, null, "Assignment", "Constrained", "StartDate", "EndDate", "AutoGenerated" })
		{
		}
	}

	public class ProjectStakeholdersTableHandler : DataTableHandler
	{
		public ProjectStakeholdersTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectStakeholdersTable, StringDecoder.DecodeString("\n(50?9.\t.;1?256>?()"),
				new string[] { StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), null, "Title", "Description", "Stake", "Type", null, "IsExpanded", "Priority" })
		{
		}
	}

	public class ProjectIssuesTableHandler : DataTableHandler
	{
		public ProjectIssuesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectIssuesTable, StringDecoder.DecodeString("\n(50?9.\u0013))/?)"),
				new string[] { StringDecoder.DecodeString("\u0013))/?\u0013>"), null, "Summary", "Description", "Resolved", "Priority", "Resolution", null, "IsExpanded" })
		{
		}
	}

	public class ProjectCategoriesTableHandler : DataTableHandler
	{
		public ProjectCategoriesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectCategoriesTable, StringDecoder.DecodeString("\n(50?9.\u0019;.?=5(3?)"),
				null)
		{
		}
	}

	public class ProjectStrategiesTableHandler : DataTableHandler
	{
		public ProjectStrategiesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectStrategiesTable, StringDecoder.DecodeString("\n(50?9.\t.(;.?=3?)"),
				new string[] { StringDecoder.DecodeString("\t.(;.?=#\u0013>"), null, null, null, "IsExpanded", "Title", "Description", "Advantages", "Disadvantages", "Decision" })
		{
		}
	}

	public class ProjectTeamRolesTableHandler : DataTableHandler
	{
		public ProjectTeamRolesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectTeamRolesTable, StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?)"),
				new string[] { StringDecoder.DecodeString("\u000856?\u0013>"), null, null, null, "IsExpanded", "Title", "Description", "Type", "IdealCandidate", "Candidates", "IsFilled", "PersonName" })
		{
		}
	}

	public class ProjectContactsTableHandler : DataTableHandler
	{
		public ProjectContactsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectContactsTable, StringDecoder.DecodeString("\n(50?9.\u001954.;9.)"),
				new string[] { StringDecoder.DecodeString("\u001B))593;.354\u0013>"), null, null, null, "IsExpanded", "Name", "Association" })
		{
		}
	}

	public class ProjectAttachmentsTableHandler : DataTableHandler
	{
		public ProjectAttachmentsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectAttachmentsTable, StringDecoder.DecodeString("\n(50?9.\u001B..;927?4.)"),
				null)
		{
		}
	}

	public class ResourcePoolsTableHandler : OrdinalTableHandler
	{
		public ResourcePoolsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourcePoolsTable, StringDecoder.DecodeString("\u0008?)5/(9?\n556)"),
				null)
		{
		}
	}

	public class ProjectTimeCommitmentsTableHandler : DataTableHandler
	{
		public ProjectTimeCommitmentsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectTimeCommitmentsTable, StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.)"),
				new string[] { StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), null, null, "WeekStart", "TimeCommitment", "IsMVP" })
		{
		}
	}

	public class WorkResourcesTableHandler : DataTableHandler
	{
		public WorkResourcesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.WorkResourcesTable, StringDecoder.DecodeString("\r5(1\u0008?)5/(9?)"),
				new string[] { StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), null, "ResourceName", "MaxUnits", "Effectiveness", "WorkHoursMonday", "WorkHoursTuesday", "WorkHoursWednesday", "WorkHoursThursday", "WorkHoursFriday", "WorkHoursSaturday", "WorkHoursSunday", "Description" })
		{
		}
	}

	public class ResourceAvailabilityTableHandler : DataTableHandler
	{
		public ResourceAvailabilityTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceAvailabilityTable, StringDecoder.DecodeString("\u0008?)5/(9?\u001B,;36;8363.#"),
				new string[] { StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>"), null, "StartDate", "EndDate", "Availability", "AsPercentage" })
		{
		}
	}

	public class ResourcePoolAndResourceIdAssociationTableHandler : DataTableHandler
	{
		public ResourcePoolAndResourceIdAssociationTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable, StringDecoder.DecodeString("\u0008?)5/(9?\n556\u001B4>\u0008?)5/(9?\u0013>\u001B))593;.354"),
				null)
		{
		}
	}

	public class TasksTableHandler : DataTableHandler
	{
		public TasksTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TasksTable, StringDecoder.DecodeString("\u000E;)1)"),
				new string[] { StringDecoder.DecodeString("\u000E;)1\u0013>"), "ParentTaskId", "Name", "Priority", "Description", "ActualStartDate", "TargetStartDate", "TargetEndDate", "CompletedDate", "Deadline", "Duration", "ExpectedEffortLow", "ExpectedEffortHigh", "ExpectedEffortBest", "ActualEffort", "EffortLeft", "ExpectedCostLow", "ExpectedCostHigh", "ActualCost", null, "Expanded", "Sensitivity", "Assigned", "BillingInformation", "Company", "Mileage", "Status", "PercentCompleted", "DateCreated", "DateModified", "Notes", "IsMilestone", "EffortDriven", "ConstraintType", "ConstraintDate", "IsForeign", "IsCompleted", "Keywords", "WBS", "Place" })
		{
			SetParentColumn("ParentTaskId");
		}
	}

	public class TaskDependenciesTableHandler : DataTableHandler
	{
		public TaskDependenciesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskDependenciesTable, StringDecoder.DecodeString("\u000E;)1\u001E?*?4>?493?)"),
				null)
		{
		}
	}

	public class TaskWorkResourcesTableHandler : DataTableHandler
	{
		public TaskWorkResourcesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskWorkResourcesTable, StringDecoder.DecodeString("\u000E;)1\r5(1\u0008?)5/(9?)"),
				null)
		{
		}
	}

	public class TaskContactsTableHandler : DataTableHandler
	{
		public TaskContactsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskContactsTable, StringDecoder.DecodeString("\u000E;)1\u001954.;9.)"),
				null)
		{
		}
	}

	public class TaskAttachmentsTableHandler : DataTableHandler
	{
		public TaskAttachmentsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskAttachmentsTable, StringDecoder.DecodeString("\u000E;)1\u001B..;927?4.)"),
				null)
		{
		}
	}

	public class FormLayoutsTableHandler : DataTableHandler
	{
		public FormLayoutsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.FormLayoutsTable, StringDecoder.DecodeString("\u001C5(7\u0016;#5/.)"),
				new string[] { StringDecoder.DecodeString("\u0016;#5/.\u0013>"), "FormId", "LayoutData" })
		{
		}
	}

	public class LabelsTableHandler : DataTableHandler
	{
		public LabelsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.LabelsTable, StringDecoder.DecodeString("\u0016;8?6)"),
				null)
		{
		}
	}

	public class ResultAreaCategoriesTableHandler : DataTableHandler
	{
		public ResultAreaCategoriesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResultAreaCategoriesTable, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0019;.?=5(3?)"),
				new string[] { StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), "Name", "DefaultResourceId" })
		{
		}
	}

	public class ResultAreasTableHandler : DataTableHandler
	{
		public ResultAreasTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResultAreasTable, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;)"),
				new string[] { StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), "UserId", null, "Name", "Description", null, "IsExpanded", "Importance", "ImportanceReason", "MissionStatement", "IdealVisionOuterExperience", "IdealVisionInnerExperience", "LabelDataId", "Strengths", "Weaknesses", "Opportunities", "Threats", "Baseline" })
		{
		}
	}

	public class WishesTableHandler : DataTableHandler
	{
		public WishesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.WishesTable, StringDecoder.DecodeString("\r3)2?)"),
				new string[] { StringDecoder.DecodeString("\r3)2\u0013>") })
		{
		}
	}

	public class DreamsTableHandler : OrdinalTableHandler
	{
		public DreamsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamsTable, StringDecoder.DecodeString("\u001E(?;7)"),
				null)
		{
		}
	}

	public class DreamImpactsTableHandler : OrdinalTableHandler
	{
		public DreamImpactsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamImpactsTable, StringDecoder.DecodeString("\u001E(?;7\u00137*;9.)"),
				null)
		{
		}
	}

	public class DreamTeamTableHandler : OrdinalTableHandler
	{
		public DreamTeamTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamTeamTable, StringDecoder.DecodeString("\u001E(?;7\u000E?;7"),
				null)
		{
		}
	}

	public class GoalsTableHandler : OrdinalTableHandler
	{
		public GoalsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalsTable, StringDecoder.DecodeString("\u001D5;6)"),
				null)
		{
		}
	}

	public class GoalObstaclesTableHandler : OrdinalTableHandler
	{
		public GoalObstaclesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalObstaclesTable, StringDecoder.DecodeString("\u001D5;6\u00158).;96?)"),
				null)
		{
		}
	}

	public class GoalResourcesTableHandler : OrdinalTableHandler
	{
		public GoalResourcesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalResourcesTable, StringDecoder.DecodeString("\u001D5;6\u0008?)5/(9?)"),
				null)
		{
		}
	}

	public class GoalTeamTableHandler : OrdinalTableHandler
	{
		public GoalTeamTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalTeamTable, StringDecoder.DecodeString("\u001D5;6\u000E?;7"),
				null)
		{
		}
	}

	public class GoalEnvironmentTableHandler : OrdinalTableHandler
	{
		public GoalEnvironmentTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalEnvironmentTable, StringDecoder.DecodeString("\u001D5;6\u001F4,3(547?4."),
				null)
		{
		}
	}

	public class GoalStepsTableHandler : OrdinalTableHandler
	{
		public GoalStepsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalStepsTable, StringDecoder.DecodeString("\u001D5;6\t.?*)"),
				null)
		{
		}
	}

	public class GoalActionsTableHandler : DataTableHandler
	{
		public GoalActionsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalActionsTable, StringDecoder.DecodeString("\u001D5;6\u001B9.354)"),
				new string[] { StringDecoder.DecodeString("\u001B9.354\u0013>"), null, "Title", "Description", "Purpose", "Priority", null, "IsExpanded", "Type", "IsTracked", "TrackStyle", "ContributionQuestion", "HasTarget", "TrackTarget", "TrackVariable", "TargetReached", "IsCompleted", "DateCompleted" })
		{
		}
	}

	public class GoalActionTrackingTableHandler : DataTableHandler
	{
		public GoalActionTrackingTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalActionTrackingTable, StringDecoder.DecodeString("\u001D5;6\u001B9.354\u000E(;9134="),
				new string[] { StringDecoder.DecodeString("\u000E(;9134=\u0013>"), null, "Date", "Completed", "Contribution" })
		{
		}
	}

	public class GuidingPrinciplesTableHandler : OrdinalTableHandler
	{
		public GuidingPrinciplesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GuidingPrinciplesTable, StringDecoder.DecodeString("\u001D/3>34=\n(3493*6?)"),
				null)
		{
		}
	}

	public class GoalEmpoweringBeliefsTableHandler : DataTableHandler
	{
		public GoalEmpoweringBeliefsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalEmpoweringBeliefsTable, StringDecoder.DecodeString("\u001D5;6\u001F7*5-?(34=\u0018?63?<)"),
				null)
		{
		}
	}

	public class GoalLimitingBeliefsTableHandler : OrdinalTableHandler
	{
		public GoalLimitingBeliefsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalLimitingBeliefsTable, StringDecoder.DecodeString("\u001D5;6\u0016373.34=\u0018?63?<)"),
				null)
		{
		}
	}

	public class GoalRewardsTableHandler : OrdinalTableHandler
	{
		public GoalRewardsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalRewardsTable, StringDecoder.DecodeString("\u001D5;6\u0008?-;(>)"),
				null)
		{
		}
	}

	public class GoalBenefitsTableHandler : DataTableHandler
	{
		public GoalBenefitsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalBenefitsTable, StringDecoder.DecodeString("\u001D5;6\u0018?4?<3.)"),
				new string[] { StringDecoder.DecodeString("\u0018?4?<3.\u0013>"), null, "Priority", "Title", "Description", null, "IsExpanded", "Received", "DateReceived" })
		{
		}
	}

	public class GoalProgressEntriesTableHandler : DataTableHandler
	{
		public GoalProgressEntriesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalProgressEntriesTable, StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u001F4.(3?)"),
				null)
		{
		}
	}

	public class ContactsTableHandler : OrdinalTableHandler
	{
		public ContactsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactsTable, StringDecoder.DecodeString("\u001954.;9.)"),
				null)
		{
		}
	}

	public class ContactAddressTableHandler : DataTableHandler
	{
		public ContactAddressTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactAddressTable, StringDecoder.DecodeString("\u001954.;9.\u001B>>(?))"),
				null)
		{
		}
	}

	public class ContactEmailTableHandler : DataTableHandler
	{
		public ContactEmailTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactEmailTable, StringDecoder.DecodeString("\u001954.;9.\u001F7;36"),
				null)
		{
		}
	}

	public class ContactPhonesTableHandler : OrdinalTableHandler
	{
		public ContactPhonesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactPhonesTable, StringDecoder.DecodeString("\u001954.;9.\n254?)"),
				null)
		{
		}
	}

	public class ContactWebTableHandler : DataTableHandler
	{
		public ContactWebTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactWebTable, StringDecoder.DecodeString("\u001954.;9.\r?8"),
				null)
		{
		}
	}

	public class ContactImportantDatesTableHandler : DataTableHandler
	{
		public ContactImportantDatesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactImportantDatesTable, StringDecoder.DecodeString("\u001954.;9.\u00137*5(.;4.\u001E;.?)"),
				null)
		{
		}
	}

	public class ContactDiscussionsTableHandler : DataTableHandler
	{
		public ContactDiscussionsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactDiscussionsTable, StringDecoder.DecodeString("\u001954.;9.\u001E3)9/))354)"),
				null)
		{
		}
	}

	public class ContactHistoryTableHandler : OrdinalTableHandler
	{
		public ContactHistoryTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactHistoryTable, StringDecoder.DecodeString("\u001954.;9.\u00123).5(#"),
				null)
		{
		}
	}

	public class UsersTableHandler : DataTableHandler
	{
		public UsersTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.UsersTable, "Users",
				new string[] { StringDecoder.DecodeString("\u000F)?(\u0013>") })
		{
		}
	}

	public class LabelDataTableHandler : DataTableHandler
	{
		public LabelDataTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.LabelDataTable, StringDecoder.DecodeString("\u0016;8?6\u001E;.;"),
				new string[] { "LabelDataId", "ColorName", "IsHatch", "BackColorName", "HatchStyleText" })
		{
		}
	}

	public class TimeChartsTableHandler : DataTableHandler
	{
		public TimeChartsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TimeChartsTable, StringDecoder.DecodeString("\u000e37?\u00192;(.)"),
				new string[] { "TimeChartId" })
		{
		}
	}

	public class TimeChartAreasTableHandler : DataTableHandler
	{
		public TimeChartAreasTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TimeChartAreasTable, "TimeChartAreas",
				new string[] { StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u0013>"), "TimeChartId", StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), "LabelDataId" })
		{
		}
	}

	public class FileItemsTableHandler : DataTableHandler
	{
		public FileItemsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.FileItemsTable, "FileItems",
				new string[] { "FileItemId", StringDecoder.DecodeString("\u001659;.354"), StringDecoder.DecodeString("\u000E3.6?"), StringDecoder.DecodeString("\u001E?)9(3*.354"), "CreationDate", "LastUseDate", "Folder", "FolderType", "ReviewDate", StringDecoder.DecodeString("\u0011?#-5(>)"), "NeedsPurging", StringDecoder.DecodeString("\u000E#*?"), "Categories" })
		{
		}
	}

	public class NoteItemsTableHandler : DataTableHandler
	{
		public NoteItemsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.NoteItemsTable, "NoteItems",
				new string[] { "NoteItemId", StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), StringDecoder.DecodeString("\u001C6;=") })
		{
		}
	}

	public class SyncItemsTableHandler : DataTableHandler
	{
		public SyncItemsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.SyncItemsTable, "SyncItems",
				new string[] { StringDecoder.DecodeString("\t#49\u0013.?7\u0013>"), "SyncItemType", StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u0013>"), StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u000E;86?\u0013>"), "ExternalItemId", "ExternalItemLocation", "SyncDirection", "LastSyncDate", "ReadyForSyncCleanup", "LastExternalItemModificationDate", "SkipSynchronization" })
		{
		}
	}

	public class ResourceCalendarsTableHandler : DataTableHandler
	{
		public ResourceCalendarsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceCalendarsTable, "ResourceCalendars",
				new string[] { "ResourceCalendarId" })
		{
		}
	}

	public class ResourceCalendarsSpecialDatesTableHandler : DataTableHandler
	{
		public ResourceCalendarsSpecialDatesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceCalendarsSpecialDatesTable, "ResourceCalendarsSpecialDates",
				new string[] { "ResourceCalendarSpecialDateId", "ResourceCalendarId" })
		{
		}
	}

	public class MetricsTableHandler : DataTableHandler
	{
		public MetricsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MetricsTable, StringDecoder.DecodeString("\u0017?.(39)"),
				new string[] { StringDecoder.DecodeString("\u0017?.(39\u0013>"), StringDecoder.DecodeString("\u000F)?(\u0013>"), StringDecoder.DecodeString("\u0015-4?(\u0013>"), "OwnerType", StringDecoder.DecodeString("\u000E3.6?"), StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u0008?;)54"), StringDecoder.DecodeString("\u0019;.?=5(#"), StringDecoder.DecodeString("\u000B/?).354"), "Units", StringDecoder.DecodeString("\u000E#*?"), "HasObjectiveTarget", "ObjectiveTarget", "ContributionTargetType", "DefaultContributionTarget", "DefaultCTMonday", "DefaultCTTuesday", "DefaultCTWednesday", "DefaultCTThursday", "DefaultCTFriday", "DefaultCTSaturday", "DefaultCTSunday", "AutoCTIncreaseType", "AutoCTIncreaseAmount", "AutoCTIncreaseFrom", "AutoCTIncreaseMax", "AutoCTIncreaseMin", "Active", StringDecoder.DecodeString("\u0012;)\u0008?734>?("), StringDecoder.DecodeString("\u0008?734>?(\u000E37?"), "LastExpiredReminderDateTime", "HasRecurrence", "RecurrenceStart", StringDecoder.DecodeString("\u0008?9/((?49?\n;..?(4"), "RecurrencePeriod", "RecurrenceData1", "RecurrenceData2", "RecurrenceRangeType", "RecurrenceRangePeriod", "RecurrenceRangeEnd" })
		{
		}
	}

	public class MetricTrackingTableHandler : DataTableHandler
	{
		public MetricTrackingTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MetricTrackingTable, "MetricTracking",
				new string[] { StringDecoder.DecodeString("\u000E(;9134=\u0013>"), StringDecoder.DecodeString("\u0017?.(39\u0013>"), StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("\u000C;6/?"), "Target", StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?") })
		{
		}
	}

	public class MasterKeywordsTableHandler : DataTableHandler
	{
		public MasterKeywordsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MasterKeywordsTable, "MasterKeywords",
				new string[] { StringDecoder.DecodeString("\u0011?#-5(>\u0013>"), StringDecoder.DecodeString("\u0014;7?") })
		{
		}
	}

	public class RecordViewCustomizationsTableHandler : DataTableHandler
	{
		public RecordViewCustomizationsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354)"),
				new string[] { StringDecoder.DecodeString("\u001F4.(#\u0013>"), "RecordViewId", "AllowRowFiltering", "AutofitColumns" })
		{
		}
	}

	public class RecordViewFieldCustomizationsTableHandler : DataTableHandler
	{
		public RecordViewFieldCustomizationsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewFieldCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C3?6>\u0019/).573 ;.354)"),
				new string[] { StringDecoder.DecodeString("\u001F4.(#\u0013>"), null, "RecordViewFieldId", "Visible", "VisiblePosition", "Label", "Description", "MaxWidth", "MinWidth", "Width", "AllowRowFiltering" })
		{
		}
	}

	public class ActiveSyncIDMappingTableHandler : DataTableHandler
	{
		public ActiveSyncIDMappingTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ActiveSyncIDMappingTable, StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E\u0017;**34="),
				null)
		{
		}
	}

	public class ImagesTableHandler : DataTableHandler
	{
		public ImagesTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ImagesTable, StringDecoder.DecodeString("\u00137;=?)"),
				null)
		{
		}
	}

	public class RecordViewFilterCustomizationsTableHandler : DataTableHandler
	{
		public RecordViewFilterCustomizationsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewFilterCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C36.?(\u0019/).573 ;.354)"),
				null)
		{
		}
	}

	public class CustomRecordViewsTableHandler : DataTableHandler
	{
		public CustomRecordViewsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.CustomRecordViewsTable, StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-)"),
				null)
		{
		}
	}

	public class RecordViewCategoryCustomizationsTableHandler : DataTableHandler
	{
		public RecordViewCategoryCustomizationsTableHandler(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewCategoryCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019;.?=5(#\u0019/).573 ;.354)"),
				null)
		{
		}
	}
}
