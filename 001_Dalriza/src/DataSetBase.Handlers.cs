/// <summary>
/// One handler per table of the database, in RecordType order (handler N is RecordType N-1): the
/// table name its builder gives it and, where its records read fields by number (this[n]), the
/// column name of each number as the records' field attributes give it.
/// </summary>
public abstract partial class DataSetBase
{
	public partial class TableCollection
	{
		private TableHandler01 handler01;
		private TableHandler02 handler02;
		private TableHandler03 handler03;
		private TableHandler04 handler04;
		private TableHandler05 handler05;
		private TableHandler06 handler06;
		private TableHandler07 handler07;
		private TableHandler08 handler08;
		private TableHandler09 handler09;
		private TableHandler10 handler10;
		private TableHandler11 handler11;
		private TableHandler12 handler12;
		private TableHandler13 handler13;
		private TableHandler14 handler14;
		private TableHandler15 handler15;
		private TableHandler16 handler16;
		private TableHandler17 handler17;
		private TableHandler18 handler18;
		private TableHandler19 handler19;
		private TableHandler20 handler20;
		private TableHandler21 handler21;
		private TableHandler22 handler22;
		private TableHandler23 handler23;
		private TableHandler24 handler24;
		private TableHandler25 handler25;
		private TableHandler26 handler26;
		private TableHandler27 handler27;
		private TableHandler28 handler28;
		private TableHandler29 handler29;
		private TableHandler30 handler30;
		private TableHandler31 handler31;
		private TableHandler32 handler32;
		private TableHandler33 handler33;
		private TableHandler34 handler34;
		private TableHandler35 handler35;
		private TableHandler36 handler36;
		private TableHandler37 handler37;
		private TableHandler38 handler38;
		private TableHandler39 handler39;
		private TableHandler40 handler40;
		private SyTable syTable;
		private SzTable szTable;
		private TaTable taTable;
		private TableHandler44 handler44;
		private TableHandler45 handler45;
		private TableHandler46 handler46;
		private TableHandler47 handler47;
		private TableHandler48 handler48;
		private TableHandler49 handler49;
		private TableHandler50 handler50;
		private TableHandler51 handler51;
		private TableHandler52 handler52;
		private TableHandler53 handler53;
		private TableHandler54 handler54;
		private TableHandler55 handler55;
		private TableHandler56 handler56;
		private TableHandler57 handler57;
		private TableHandler58 handler58;
		private TableHandler59 handler59;
		private TableHandler60 handler60;
		private TableHandler61 handler61;
		private TableHandler62 handler62;
		private TableHandler63 handler63;
		private TableHandler64 handler64;
		private TableHandler65 handler65;
		private TableHandler66 handler66;
		private TableHandler67 handler67;
		private TableHandler68 handler68;
		private TableHandler69 handler69;
		private TableHandler70 handler70;
		private TableHandler71 handler71;
		private TableHandler72 handler72;
		private TableHandler73 handler73;
		private TableHandler74 handler74;
	}

	public class TableHandler01 : DataTableHandler
	{
		public TableHandler01(DataSetBase owner)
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

	public class TableHandler02 : DataTableHandler
	{
		public TableHandler02(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.AppointmentRecurrenceTable, StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?"),
				null)
		{
		}
	}

	public class TableHandler03 : DataTableHandler
	{
		public TableHandler03(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.AppointmentRecurrenceDeletionsTable, StringDecoder.DecodeString("\u001B**534.7?4.\u0008?9/((?49?\u001E?6?.354)"),
				new string[] { StringDecoder.DecodeString("\u001E?6?.354\u0013>"), StringDecoder.DecodeString("\u0008?9/((?49?\u0013>"), StringDecoder.DecodeString("\u001E;.?") })
		{
		}
	}

	public class TableHandler04 : DataTableHandler
	{
		public TableHandler04(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectsTable, StringDecoder.DecodeString("\n(50?9.)"),
				new string[] { StringDecoder.DecodeString("\n(50?9.\u0013>"), "ParentProjectId", "Name", "Priority", "Description", "Purpose", "Strategy", "ActualStartDate", "PlannedStartDate", "ScheduledStartDate", "TargetEndDate", "CompletedDate", "Deadline", "Duration", "ExpectedEffort", "ActualEffort", "EffortLeft", "ExpectedCostLow", "ExpectedCostHigh", "ActualCost", "IdealVision", "SufficientVision", null, "Expanded", "Sensitivity", "Assigned", "BillingInformation", "Company", "Mileage", "Status", "PercentCompleted", "DateCreated", "DateModified", "Notes", "EffortDriven", "ConstraintType", "ConstraintDate", null, null, "IsForeign", "IsCompleted", "Keywords", null, "Place", "AssignedTo", "ProjectBlockSize" })
		{
			SetParentColumn("ParentProjectId");
		}
	}

	public class TableHandler05 : DataTableHandler
	{
		public TableHandler05(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectObjectivesTable, StringDecoder.DecodeString("\n(50?9.\u001580?9.3,?)"),
				new string[] { StringDecoder.DecodeString("\u001580?9.3,?\u0013>"), null, "Title", "Description", "Priority", "Criteria", "Stakeholders", null, "IsExpanded" })
		{
		}
	}

	public class TableHandler06 : DataTableHandler
	{
		public TableHandler06(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectPrioritiesTable, StringDecoder.DecodeString("\n(50?9.\n(35(3.3?)"),
				new string[] { StringDecoder.DecodeString("\n(35(3.#\u0013>"), null, "Title", "Description", "Priority" })
		{
		}
	}

	public class TableHandler07 : DataTableHandler
	{
		public TableHandler07(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectRisksTable, StringDecoder.DecodeString("\n(50?9.\u00083)1)"),
				new string[] { StringDecoder.DecodeString("\u00083)1\u0013>"), null, "Title", "Description", "Owners", "Probability", "Severity", "Priority", "Detection", "Prevention", "Mitigation", null, "IsExpanded" })
		{
		}
	}

	public class TableHandler08 : DataTableHandler
	{
		public TableHandler08(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectWorkResourcesTable, StringDecoder.DecodeString("\n(50?9.\r5(1\u0008?)5/(9?)"),
				new string[] { StringDecoder.DecodeString("\u001B))593;.354\u0013>"), null, null, "Assignment", "Constrained", "StartDate", "EndDate", "AutoGenerated" })
		{
		}
	}

	public class TableHandler09 : DataTableHandler
	{
		public TableHandler09(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectStakeholdersTable, StringDecoder.DecodeString("\n(50?9.\t.;1?256>?()"),
				new string[] { StringDecoder.DecodeString("\t.;1?256>?(\u0013>"), null, "Title", "Description", "Stake", "Type", null, "IsExpanded", "Priority" })
		{
		}
	}

	public class TableHandler10 : DataTableHandler
	{
		public TableHandler10(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectIssuesTable, StringDecoder.DecodeString("\n(50?9.\u0013))/?)"),
				new string[] { StringDecoder.DecodeString("\u0013))/?\u0013>"), null, "Summary", "Description", "Resolved", "Priority", "Resolution", null, "IsExpanded" })
		{
		}
	}

	public class TableHandler11 : DataTableHandler
	{
		public TableHandler11(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectCategoriesTable, StringDecoder.DecodeString("\n(50?9.\u0019;.?=5(3?)"),
				null)
		{
		}
	}

	public class TableHandler12 : DataTableHandler
	{
		public TableHandler12(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectStrategiesTable, StringDecoder.DecodeString("\n(50?9.\t.(;.?=3?)"),
				new string[] { StringDecoder.DecodeString("\t.(;.?=#\u0013>"), null, null, null, "IsExpanded", "Title", "Description", "Advantages", "Disadvantages", "Decision" })
		{
		}
	}

	public class TableHandler13 : DataTableHandler
	{
		public TableHandler13(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectTeamRolesTable, StringDecoder.DecodeString("\n(50?9.\u000E?;7\u000856?)"),
				new string[] { StringDecoder.DecodeString("\u000856?\u0013>"), null, null, null, "IsExpanded", "Title", "Description", "Type", "IdealCandidate", "Candidates", "IsFilled", "PersonName" })
		{
		}
	}

	public class TableHandler14 : DataTableHandler
	{
		public TableHandler14(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectContactsTable, StringDecoder.DecodeString("\n(50?9.\u001954.;9.)"),
				new string[] { StringDecoder.DecodeString("\u001B))593;.354\u0013>"), null, null, null, "IsExpanded", "Name", "Association" })
		{
		}
	}

	public class TableHandler15 : DataTableHandler
	{
		public TableHandler15(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectAttachmentsTable, StringDecoder.DecodeString("\n(50?9.\u001B..;927?4.)"),
				null)
		{
		}
	}

	public class TableHandler16 : OrdinalTableHandler
	{
		public TableHandler16(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourcePoolsTable, StringDecoder.DecodeString("\u0008?)5/(9?\n556)"),
				null)
		{
		}
	}

	public class TableHandler17 : DataTableHandler
	{
		public TableHandler17(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ProjectTimeCommitmentsTable, StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.)"),
				new string[] { StringDecoder.DecodeString("\n(50?9.\u000E37?\u00195773.7?4.\u0013>"), null, null, "WeekStart", "TimeCommitment", "IsMVP" })
		{
		}
	}

	public class TableHandler18 : DataTableHandler
	{
		public TableHandler18(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.WorkResourcesTable, StringDecoder.DecodeString("\r5(1\u0008?)5/(9?)"),
				new string[] { StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), null, "ResourceName", "MaxUnits", "Effectiveness", "WorkHoursMonday", "WorkHoursTuesday", "WorkHoursWednesday", "WorkHoursThursday", "WorkHoursFriday", "WorkHoursSaturday", "WorkHoursSunday", "Description" })
		{
		}
	}

	public class TableHandler19 : DataTableHandler
	{
		public TableHandler19(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceAvailabilityTable, StringDecoder.DecodeString("\u0008?)5/(9?\u001B,;36;8363.#"),
				new string[] { StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>"), null, "StartDate", "EndDate", "Availability", "AsPercentage" })
		{
		}
	}

	public class TableHandler20 : DataTableHandler
	{
		public TableHandler20(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable, StringDecoder.DecodeString("\u0008?)5/(9?\n556\u001B4>\u0008?)5/(9?\u0013>\u001B))593;.354"),
				null)
		{
		}
	}

	public class TableHandler21 : DataTableHandler
	{
		public TableHandler21(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TasksTable, StringDecoder.DecodeString("\u000E;)1)"),
				new string[] { StringDecoder.DecodeString("\u000E;)1\u0013>"), "ParentTaskId", "Name", "Priority", "Description", "ActualStartDate", "TargetStartDate", "TargetEndDate", "CompletedDate", "Deadline", "Duration", "ExpectedEffortLow", "ExpectedEffortHigh", "ExpectedEffortBest", "ActualEffort", "EffortLeft", "ExpectedCostLow", "ExpectedCostHigh", "ActualCost", null, "Expanded", "Sensitivity", "Assigned", "BillingInformation", "Company", "Mileage", "Status", "PercentCompleted", "DateCreated", "DateModified", "Notes", "IsMilestone", "EffortDriven", "ConstraintType", "ConstraintDate", "IsForeign", "IsCompleted", "Keywords", "WBS", "Place" })
		{
			SetParentColumn("ParentTaskId");
		}
	}

	public class TableHandler22 : DataTableHandler
	{
		public TableHandler22(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskDependenciesTable, StringDecoder.DecodeString("\u000E;)1\u001E?*?4>?493?)"),
				null)
		{
		}
	}

	public class TableHandler23 : DataTableHandler
	{
		public TableHandler23(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskWorkResourcesTable, StringDecoder.DecodeString("\u000E;)1\r5(1\u0008?)5/(9?)"),
				null)
		{
		}
	}

	public class TableHandler24 : DataTableHandler
	{
		public TableHandler24(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskContactsTable, StringDecoder.DecodeString("\u000E;)1\u001954.;9.)"),
				null)
		{
		}
	}

	public class TableHandler25 : DataTableHandler
	{
		public TableHandler25(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TaskAttachmentsTable, StringDecoder.DecodeString("\u000E;)1\u001B..;927?4.)"),
				null)
		{
		}
	}

	public class TableHandler26 : DataTableHandler
	{
		public TableHandler26(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.FormLayoutsTable, StringDecoder.DecodeString("\u001C5(7\u0016;#5/.)"),
				new string[] { StringDecoder.DecodeString("\u0016;#5/.\u0013>"), "FormId", "LayoutData" })
		{
		}
	}

	public class TableHandler27 : DataTableHandler
	{
		public TableHandler27(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.LabelsTable, StringDecoder.DecodeString("\u0016;8?6)"),
				null)
		{
		}
	}

	public class TableHandler28 : DataTableHandler
	{
		public TableHandler28(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResultAreaCategoriesTable, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0019;.?=5(3?)"),
				new string[] { StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), "Name", "DefaultResourceId" })
		{
		}
	}

	public class TableHandler29 : DataTableHandler
	{
		public TableHandler29(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResultAreasTable, StringDecoder.DecodeString("\u0008?)/6.\u001B(?;)"),
				new string[] { StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), "UserId", null, "Name", "Description", null, "IsExpanded", "Importance", "ImportanceReason", "MissionStatement", "IdealVisionOuterExperience", "IdealVisionInnerExperience", "LabelDataId", "Strengths", "Weaknesses", "Opportunities", "Threats", "Baseline" })
		{
		}
	}

	public class TableHandler30 : DataTableHandler
	{
		public TableHandler30(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.WishesTable, StringDecoder.DecodeString("\r3)2?)"),
				new string[] { StringDecoder.DecodeString("\r3)2\u0013>") })
		{
		}
	}

	public class TableHandler31 : OrdinalTableHandler
	{
		public TableHandler31(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamsTable, StringDecoder.DecodeString("\u001E(?;7)"),
				null)
		{
		}
	}

	public class TableHandler32 : OrdinalTableHandler
	{
		public TableHandler32(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamImpactsTable, StringDecoder.DecodeString("\u001E(?;7\u00137*;9.)"),
				null)
		{
		}
	}

	public class TableHandler33 : OrdinalTableHandler
	{
		public TableHandler33(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.DreamTeamTable, StringDecoder.DecodeString("\u001E(?;7\u000E?;7"),
				null)
		{
		}
	}

	public class TableHandler34 : OrdinalTableHandler
	{
		public TableHandler34(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalsTable, StringDecoder.DecodeString("\u001D5;6)"),
				null)
		{
		}
	}

	public class TableHandler35 : OrdinalTableHandler
	{
		public TableHandler35(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalObstaclesTable, StringDecoder.DecodeString("\u001D5;6\u00158).;96?)"),
				null)
		{
		}
	}

	public class TableHandler36 : OrdinalTableHandler
	{
		public TableHandler36(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalResourcesTable, StringDecoder.DecodeString("\u001D5;6\u0008?)5/(9?)"),
				null)
		{
		}
	}

	public class TableHandler37 : OrdinalTableHandler
	{
		public TableHandler37(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalTeamTable, StringDecoder.DecodeString("\u001D5;6\u000E?;7"),
				null)
		{
		}
	}

	public class TableHandler38 : OrdinalTableHandler
	{
		public TableHandler38(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalEnvironmentTable, StringDecoder.DecodeString("\u001D5;6\u001F4,3(547?4."),
				null)
		{
		}
	}

	public class TableHandler39 : OrdinalTableHandler
	{
		public TableHandler39(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalStepsTable, StringDecoder.DecodeString("\u001D5;6\t.?*)"),
				null)
		{
		}
	}

	public class TableHandler40 : DataTableHandler
	{
		public TableHandler40(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalActionsTable, StringDecoder.DecodeString("\u001D5;6\u001B9.354)"),
				new string[] { StringDecoder.DecodeString("\u001B9.354\u0013>"), null, "Title", "Description", "Purpose", "Priority", null, "IsExpanded", "Type", "IsTracked", "TrackStyle", "ContributionQuestion", "HasTarget", "TrackTarget", "TrackVariable", "TargetReached", "IsCompleted", "DateCompleted" })
		{
		}
	}

	public class SyTable : DataTableHandler
	{
		public SyTable(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalActionTrackingTable, StringDecoder.DecodeString("\u001D5;6\u001B9.354\u000E(;9134="),
				new string[] { StringDecoder.DecodeString("\u000E(;9134=\u0013>"), null, "Date", "Completed", "Contribution" })
		{
		}
	}

	public class SzTable : OrdinalTableHandler
	{
		public SzTable(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GuidingPrinciplesTable, StringDecoder.DecodeString("\u001D/3>34=\n(3493*6?)"),
				null)
		{
		}
	}

	public class TaTable : DataTableHandler
	{
		public TaTable(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalEmpoweringBeliefsTable, StringDecoder.DecodeString("\u001D5;6\u001F7*5-?(34=\u0018?63?<)"),
				null)
		{
		}
	}

	public class TableHandler44 : OrdinalTableHandler
	{
		public TableHandler44(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalLimitingBeliefsTable, StringDecoder.DecodeString("\u001D5;6\u0016373.34=\u0018?63?<)"),
				null)
		{
		}
	}

	public class TableHandler45 : OrdinalTableHandler
	{
		public TableHandler45(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalRewardsTable, StringDecoder.DecodeString("\u001D5;6\u0008?-;(>)"),
				null)
		{
		}
	}

	public class TableHandler46 : DataTableHandler
	{
		public TableHandler46(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalBenefitsTable, StringDecoder.DecodeString("\u001D5;6\u0018?4?<3.)"),
				new string[] { StringDecoder.DecodeString("\u0018?4?<3.\u0013>"), null, "Priority", "Title", "Description", null, "IsExpanded", "Received", "DateReceived" })
		{
		}
	}

	public class TableHandler47 : DataTableHandler
	{
		public TableHandler47(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.GoalProgressEntriesTable, StringDecoder.DecodeString("\u001D5;6\n(5=(?))\u001F4.(3?)"),
				null)
		{
		}
	}

	public class TableHandler48 : OrdinalTableHandler
	{
		public TableHandler48(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactsTable, StringDecoder.DecodeString("\u001954.;9.)"),
				null)
		{
		}
	}

	public class TableHandler49 : DataTableHandler
	{
		public TableHandler49(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactAddressTable, StringDecoder.DecodeString("\u001954.;9.\u001B>>(?))"),
				null)
		{
		}
	}

	public class TableHandler50 : DataTableHandler
	{
		public TableHandler50(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactEmailTable, StringDecoder.DecodeString("\u001954.;9.\u001F7;36"),
				null)
		{
		}
	}

	public class TableHandler51 : OrdinalTableHandler
	{
		public TableHandler51(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactPhonesTable, StringDecoder.DecodeString("\u001954.;9.\n254?)"),
				null)
		{
		}
	}

	public class TableHandler52 : DataTableHandler
	{
		public TableHandler52(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactWebTable, StringDecoder.DecodeString("\u001954.;9.\r?8"),
				null)
		{
		}
	}

	public class TableHandler53 : DataTableHandler
	{
		public TableHandler53(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactImportantDatesTable, StringDecoder.DecodeString("\u001954.;9.\u00137*5(.;4.\u001E;.?)"),
				null)
		{
		}
	}

	public class TableHandler54 : DataTableHandler
	{
		public TableHandler54(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactDiscussionsTable, StringDecoder.DecodeString("\u001954.;9.\u001E3)9/))354)"),
				null)
		{
		}
	}

	public class TableHandler55 : OrdinalTableHandler
	{
		public TableHandler55(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ContactHistoryTable, StringDecoder.DecodeString("\u001954.;9.\u00123).5(#"),
				null)
		{
		}
	}

	public class TableHandler56 : DataTableHandler
	{
		public TableHandler56(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.UsersTable, "Users",
				new string[] { StringDecoder.DecodeString("\u000F)?(\u0013>") })
		{
		}
	}

	public class TableHandler57 : DataTableHandler
	{
		public TableHandler57(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.LabelDataTable, StringDecoder.DecodeString("\u0016;8?6\u001E;.;"),
				new string[] { "LabelDataId", "ColorName", "IsHatch", "BackColorName", "HatchStyleText" })
		{
		}
	}

	public class TableHandler58 : DataTableHandler
	{
		public TableHandler58(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TimeChartsTable, StringDecoder.DecodeString("\u000e37?\u00192;(.)"),
				new string[] { "TimeChartId" })
		{
		}
	}

	public class TableHandler59 : DataTableHandler
	{
		public TableHandler59(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.TimeChartAreasTable, "TimeChartAreas",
				new string[] { StringDecoder.DecodeString("\u000E37?\u00192;(.\u001B(?;\u0013>"), "TimeChartId", StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), "LabelDataId" })
		{
		}
	}

	public class TableHandler60 : DataTableHandler
	{
		public TableHandler60(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.FileItemsTable, "FileItems",
				new string[] { "FileItemId", StringDecoder.DecodeString("\u001659;.354"), StringDecoder.DecodeString("\u000E3.6?"), StringDecoder.DecodeString("\u001E?)9(3*.354"), "CreationDate", "LastUseDate", "Folder", "FolderType", "ReviewDate", StringDecoder.DecodeString("\u0011?#-5(>)"), "NeedsPurging", StringDecoder.DecodeString("\u000E#*?"), "Categories" })
		{
		}
	}

	public class TableHandler61 : DataTableHandler
	{
		public TableHandler61(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.NoteItemsTable, "NoteItems",
				new string[] { "NoteItemId", StringDecoder.DecodeString("\n;(?4.\u00145.?\u0013>"), StringDecoder.DecodeString("\u001C6;=") })
		{
		}
	}

	public class TableHandler62 : DataTableHandler
	{
		public TableHandler62(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.SyncItemsTable, "SyncItems",
				new string[] { StringDecoder.DecodeString("\t#49\u0013.?7\u0013>"), "SyncItemType", StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u0013>"), StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u000E;86?\u0013>"), "ExternalItemId", "ExternalItemLocation", "SyncDirection", "LastSyncDate", "ReadyForSyncCleanup", "LastExternalItemModificationDate", "SkipSynchronization" })
		{
		}
	}

	public class TableHandler63 : DataTableHandler
	{
		public TableHandler63(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceCalendarsTable, "ResourceCalendars",
				new string[] { "ResourceCalendarId" })
		{
		}
	}

	public class TableHandler64 : DataTableHandler
	{
		public TableHandler64(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ResourceCalendarsSpecialDatesTable, "ResourceCalendarsSpecialDates",
				new string[] { "ResourceCalendarSpecialDateId", "ResourceCalendarId" })
		{
		}
	}

	public class TableHandler65 : DataTableHandler
	{
		public TableHandler65(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MetricsTable, StringDecoder.DecodeString("\u0017?.(39)"),
				new string[] { StringDecoder.DecodeString("\u0017?.(39\u0013>"), StringDecoder.DecodeString("\u000F)?(\u0013>"), StringDecoder.DecodeString("\u0015-4?(\u0013>"), "OwnerType", StringDecoder.DecodeString("\u000E3.6?"), StringDecoder.DecodeString("\u001E?)9(3*.354"), StringDecoder.DecodeString("\u0008?;)54"), StringDecoder.DecodeString("\u0019;.?=5(#"), StringDecoder.DecodeString("\u000B/?).354"), "Units", StringDecoder.DecodeString("\u000E#*?"), "HasObjectiveTarget", "ObjectiveTarget", "ContributionTargetType", "DefaultContributionTarget", "DefaultCTMonday", "DefaultCTTuesday", "DefaultCTWednesday", "DefaultCTThursday", "DefaultCTFriday", "DefaultCTSaturday", "DefaultCTSunday", "AutoCTIncreaseType", "AutoCTIncreaseAmount", "AutoCTIncreaseFrom", "AutoCTIncreaseMax", "AutoCTIncreaseMin", "Active", StringDecoder.DecodeString("\u0012;)\u0008?734>?("), StringDecoder.DecodeString("\u0008?734>?(\u000E37?"), "LastExpiredReminderDateTime", "HasRecurrence", "RecurrenceStart", StringDecoder.DecodeString("\u0008?9/((?49?\n;..?(4"), "RecurrencePeriod", "RecurrenceData1", "RecurrenceData2", "RecurrenceRangeType", "RecurrenceRangePeriod", "RecurrenceRangeEnd" })
		{
		}
	}

	public class TableHandler66 : DataTableHandler
	{
		public TableHandler66(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MetricTrackingTable, "MetricTracking",
				new string[] { StringDecoder.DecodeString("\u000E(;9134=\u0013>"), StringDecoder.DecodeString("\u0017?.(39\u0013>"), StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("\u000C;6/?"), "Target", StringDecoder.DecodeString("\u001F4.(#\u001E;.?\u000E37?") })
		{
		}
	}

	public class TableHandler67 : DataTableHandler
	{
		public TableHandler67(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.MasterKeywordsTable, "MasterKeywords",
				new string[] { StringDecoder.DecodeString("\u0011?#-5(>\u0013>"), StringDecoder.DecodeString("\u0014;7?") })
		{
		}
	}

	public class TableHandler68 : DataTableHandler
	{
		public TableHandler68(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019/).573 ;.354)"),
				new string[] { StringDecoder.DecodeString("\u001F4.(#\u0013>"), "RecordViewId", "AllowRowFiltering", "AutofitColumns" })
		{
		}
	}

	public class TableHandler69 : DataTableHandler
	{
		public TableHandler69(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewFieldCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C3?6>\u0019/).573 ;.354)"),
				new string[] { StringDecoder.DecodeString("\u001F4.(#\u0013>"), null, "RecordViewFieldId", "Visible", "VisiblePosition", "Label", "Description", "MaxWidth", "MinWidth", "Width", "AllowRowFiltering" })
		{
		}
	}

	public class TableHandler70 : DataTableHandler
	{
		public TableHandler70(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ActiveSyncIDMappingTable, StringDecoder.DecodeString("\u001B9.3,?\t#49\u0013\u001E\u0017;**34="),
				null)
		{
		}
	}

	public class TableHandler71 : DataTableHandler
	{
		public TableHandler71(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.ImagesTable, StringDecoder.DecodeString("\u00137;=?)"),
				null)
		{
		}
	}

	public class TableHandler72 : DataTableHandler
	{
		public TableHandler72(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewFilterCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u001C36.?(\u0019/).573 ;.354)"),
				null)
		{
		}
	}

	public class TableHandler73 : DataTableHandler
	{
		public TableHandler73(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.CustomRecordViewsTable, StringDecoder.DecodeString("\u0019/).57\u0008?95(>\u000C3?-)"),
				null)
		{
		}
	}

	public class TableHandler74 : DataTableHandler
	{
		public TableHandler74(DataSetBase owner)
			: base(owner, DataSetBase.RecordType.RecordViewCategoryCustomizationsTable, StringDecoder.DecodeString("\u0008?95(>\u000C3?-\u0019;.?=5(#\u0019/).573 ;.354)"),
				null)
		{
		}
	}
}
