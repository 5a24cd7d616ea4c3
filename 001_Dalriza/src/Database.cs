/*
 * Maps planner tables to numbered record types and record classes, and wraps a System.Data DataSet
 * with default categories, version migration on load and change notification. The static
 * constructor of PlannerDatabase registers a record class for each listed table type. Records such
 * as PoolResourceAssociation find their table handler through Data.GetHandler with their
 * RecordType number. From PreDataSetLoad until the end of PostDataSetLoad, the task and project
 * change handlers are muted; PostDataSetLoad migrates categories and removes orphaned dependencies
 * according to the file version. Outside a load, task and project row changes set per-record flags
 * and caches, then raise DataChanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.CompilerServices;
using Dalriza.Record;

public abstract partial class DataSetBase : BaseDataStore, IRecordDatabase
{
	public partial class TableCollection
	{
		/// <summary>
		/// Each property hands out the handler stored for one table, so callers can reach a table
		/// by its handler type instead of casting the result of GetHandler.
		/// </summary>
		public DataSetBase.GoalActionTrackingTableHandler GoalActionTrackingTableHandler { get { return goalActionTrackingTableHandler; } }
		public DataSetBase.GuidingPrinciplesTableHandler GuidingPrinciplesTableHandler { get { return guidingPrinciplesTableHandler; } }
		public DataSetBase.GoalEmpoweringBeliefsTableHandler GoalEmpoweringBeliefsTableHandler { get { return goalEmpoweringBeliefsTableHandler; } }
		public DataSetBase.GoalLimitingBeliefsTableHandler GoalLimitingBeliefsTableHandler { get { return goalLimitingBeliefsTableHandler; } }
		public DataSetBase.GoalRewardsTableHandler GoalRewardsTableHandler { get { return goalRewardsTableHandler; } }
		public DataSetBase.GoalBenefitsTableHandler GoalBenefitsTableHandler { get { return goalBenefitsTableHandler; } }
		public DataSetBase.GoalProgressEntriesTableHandler GoalProgressEntriesTableHandler { get { return goalProgressEntriesTableHandler; } }
		public DataSetBase.ContactsTableHandler ContactsTableHandler { get { return contactsTableHandler; } }
		public DataSetBase.ContactAddressTableHandler ContactAddressTableHandler { get { return contactAddressTableHandler; } }
		public DataSetBase.ContactEmailTableHandler ContactEmailTableHandler { get { return contactEmailTableHandler; } }
		public DataSetBase.ContactPhonesTableHandler ContactPhonesTableHandler { get { return contactPhonesTableHandler; } }
		public DataSetBase.ContactHistoryTableHandler ContactHistoryTableHandler { get { return contactHistoryTableHandler; } }
		public DataSetBase.UsersTableHandler UsersTableHandler { get { return usersTableHandler; } }
		public DataSetBase.LabelDataTableHandler LabelDataTableHandler { get { return labelDataTableHandler; } }
		public DataSetBase.TimeChartsTableHandler TimeChartsTableHandler { get { return timeChartsTableHandler; } }
		public DataSetBase.TimeChartAreasTableHandler TimeChartAreasTableHandler { get { return timeChartAreasTableHandler; } }
		public DataSetBase.FileItemsTableHandler FileItemsTableHandler { get { return fileItemsTableHandler; } }
		public DataSetBase.NoteItemsTableHandler NoteItemsTableHandler { get { return noteItemsTableHandler; } }
		public DataSetBase.SyncItemsTableHandler SyncItemsTableHandler { get { return syncItemsTableHandler; } }
		public DataSetBase.ResourceCalendarsTableHandler ResourceCalendarsTableHandler { get { return resourceCalendarsTableHandler; } }
		public DataSetBase.ResourceCalendarsSpecialDatesTableHandler ResourceCalendarsSpecialDatesTableHandler { get { return resourceCalendarsSpecialDatesTableHandler; } }
		public DataSetBase.MetricsTableHandler MetricsTableHandler { get { return metricsTableHandler; } }
		public DataSetBase.MetricTrackingTableHandler MetricTrackingTableHandler { get { return metricTrackingTableHandler; } }
		public DataSetBase.MasterKeywordsTableHandler MasterKeywordsTableHandler { get { return masterKeywordsTableHandler; } }
		public DataSetBase.RecordViewCustomizationsTableHandler RecordViewCustomizationsTableHandler { get { return recordViewCustomizationsTableHandler; } }
		public DataSetBase.ActiveSyncIDMappingTableHandler ActiveSyncIDMappingTableHandler { get { return activeSyncIDMappingTableHandler; } }
		public DataSetBase.ImagesTableHandler ImagesTableHandler { get { return imagesTableHandler; } }
		public DataSetBase.RecordViewFilterCustomizationsTableHandler RecordViewFilterCustomizationsTableHandler { get { return recordViewFilterCustomizationsTableHandler; } }
		public DataSetBase.CustomRecordViewsTableHandler CustomRecordViewsTableHandler { get { return customRecordViewsTableHandler; } }
		public DataSetBase.RecordViewCategoryCustomizationsTableHandler RecordViewCategoryCustomizationsTableHandler { get { return recordViewCategoryCustomizationsTableHandler; } }

		/// <summary>
		/// Count is the number of entries in handlers; it is not derived from the typed properties
		/// above.
		/// </summary>
		public int Count
		{
			get { return handlers.Count; }
		}
	}

	/// <summary>
	/// The per-table contract; the record classes below reach a handler only through GetHandler and
	/// then cast it to DataTableHandler or IRecordTable.
	/// </summary>
	public interface IDataTableHandler
	{
		void RefreshDatabase( DataSetBase dataSet );
		void HookMasterTables();
		void HookDetailTables();
		void Merge( TableCollection mergeQueue, ArrayList recordsToDelete );
		void Load( DataSet dataSet, bool alreadyContainsData );

		string Name { get; }
		Guid TableId { get; }
		
		event EventHandler DataChanged;
	}

	#region RecordType

	/// <summary>
	/// Numbers 0 to 73 name the tables, and the second block gives each record kind an alias equal
	/// to its table's number. RecordType.Task and RecordType.TasksTable are therefore the same
	/// value and cast to the same int handed to GetHandler. Because values repeat, Enum.ToString or
	/// Enum.GetName on such a value may return either name.
	/// </summary>
	public enum RecordType
	{
		AppointmentsTable					= 0,
		AppointmentRecurrenceTable			= 1,
		AppointmentRecurrenceDeletionsTable	= 2,
		ProjectsTable						= 3,
		ProjectObjectivesTable				= 4,
		ProjectPrioritiesTable				= 5,
		ProjectRisksTable					= 6,
		ProjectWorkResourcesTable			= 7,
		ProjectStakeholdersTable			= 8,
		ProjectIssuesTable					= 9,
		ProjectCategoriesTable				= 10,
		ProjectStrategiesTable				= 11,
		ProjectTeamRolesTable				= 12,
		ProjectContactsTable				= 13,
		ProjectAttachmentsTable				= 14,
		ResourcePoolsTable					= 15,
		ProjectTimeCommitmentsTable			= 16,
		WorkResourcesTable					= 17,
		ResourceAvailabilityTable			= 18,
		ResourcePoolAndResourceIdAssociationTable			= 19,
		TasksTable							= 20,
		TaskDependenciesTable				= 21,
		TaskWorkResourcesTable				= 22,
		TaskContactsTable					= 23,
		TaskAttachmentsTable				= 24,
		FormLayoutsTable					= 25,
		LabelsTable							= 26,
		ResultAreaCategoriesTable			= 27,
		ResultAreasTable					= 28,
		WishesTable							= 29,
		DreamsTable							= 30,
		DreamImpactsTable					= 31,
		DreamTeamTable						= 32,
		GoalsTable							= 33,
		GoalObstaclesTable					= 34,
		GoalResourcesTable					= 35,
		GoalTeamTable						= 36,
		GoalEnvironmentTable				= 37,
		GoalStepsTable						= 38,
		GoalActionsTable					= 39,
		GoalActionTrackingTable				= 40,
		GuidingPrinciplesTable				= 41,
		GoalEmpoweringBeliefsTable			= 42,
		GoalLimitingBeliefsTable			= 43,
		GoalRewardsTable					= 44,
		GoalBenefitsTable					= 45,
		GoalProgressEntriesTable			= 46,
		ContactsTable						= 47,
		ContactAddressTable					= 48,
		ContactEmailTable					= 49,
		ContactPhonesTable					= 50,
		ContactWebTable						= 51,
		ContactImportantDatesTable			= 52,
		ContactDiscussionsTable				= 53,
		ContactHistoryTable					= 54,
		UsersTable							= 55,
		LabelDataTable						= 56,
		TimeChartsTable						= 57,
		TimeChartAreasTable					= 58,
		FileItemsTable						= 59,
		NoteItemsTable						= 60,
		SyncItemsTable						= 61,
		ResourceCalendarsTable				= 62,
		ResourceCalendarsSpecialDatesTable	= 63,
		MetricsTable						= 64,
		MetricTrackingTable					= 65,
		MasterKeywordsTable					= 66,
		RecordViewCustomizationsTable		= 67,
		RecordViewFieldCustomizationsTable	= 68,
		ActiveSyncIDMappingTable				= 69,
		ImagesTable							= 70,
		RecordViewFilterCustomizationsTable	= 71,
		CustomRecordViewsTable				= 72,
		RecordViewCategoryCustomizationsTable	= 73,


		/// <summary>
		/// The aliases add no new values; each one must stay equal to its table's number, or
		/// records would look up the wrong handler.
		/// </summary>
		AppointmentRecord						= AppointmentsTable,
		AppointmentRecurrenceRecord				= AppointmentRecurrenceTable,
		AppointmentRecurrenceDeletionRecord		= AppointmentRecurrenceDeletionsTable,
		Project									= ProjectsTable,
		ProjectObjective						= ProjectObjectivesTable,
		ProjectPriority							= ProjectPrioritiesTable,
		ProjectRisk								= ProjectRisksTable,
		ProjectWorkResourceAssignment			= ProjectWorkResourcesTable,
		ProjectStakeholder						= ProjectStakeholdersTable,
		ProjectIssue							= ProjectIssuesTable,
		ProjectStrategy							= ProjectStrategiesTable,
		ProjectTeamRole							= ProjectTeamRolesTable,
		ResourceData							= WorkResourcesTable,
		ResourceAvailability					= ResourceAvailabilityTable,
		Task									= TasksTable,
		TaskWorkResourceAssignment				= TaskWorkResourcesTable,
		ResourcePool							= ResourcePoolsTable,
		ProjectCategory							= ProjectCategoriesTable,
		ProjectAttachment						= ProjectAttachmentsTable,
		ResourcePoolAndResourceIdAssociation	= ResourcePoolAndResourceIdAssociationTable,
		TaskDependency							= TaskDependenciesTable,
		FormLayoutRecord						= FormLayoutsTable,
		LabelRecord								= LabelsTable,
		ResultAreaCategory						= ResultAreaCategoriesTable,
		ResultArea								= ResultAreasTable,
		Wish									= WishesTable,
		Dream									= DreamsTable,
		DreamImpact								= DreamImpactsTable,
		DreamTeamRole							= DreamTeamTable,
		Goal									= GoalsTable,
		GoalObstacle							= GoalObstaclesTable,
		GoalResource							= GoalResourcesTable,
		GoalTeamRole							= GoalTeamTable,
		GoalEnvironment							= GoalEnvironmentTable,
		GoalStep								= GoalStepsTable,
		GoalAction								= GoalActionsTable,
		GoalActionTracking						= GoalActionTrackingTable,
		GuidingPrinciple						= GuidingPrinciplesTable,
		GoalEmpoweringBelief					= GoalEmpoweringBeliefsTable,
		GoalLimitingBelief						= GoalLimitingBeliefsTable,
		GoalReward								= GoalRewardsTable,
		GoalBenefit								= GoalBenefitsTable,
		GoalProgressEntry						= GoalProgressEntriesTable,
		Contact									= ContactsTable,
		ContactAddress							= ContactAddressTable,
		ContactEmail							= ContactEmailTable,
		ContactPhone							= ContactPhonesTable,
		ContactWeb								= ContactWebTable,
		ContactImportantDate					= ContactImportantDatesTable,
		ContactDiscussion						= ContactDiscussionsTable,
		ContactHistoryEntry						= ContactHistoryTable,
		ProjectContact							= ProjectContactsTable,
		ProjectTimeCommitment					= ProjectTimeCommitmentsTable,
		TaskContact								= TaskContactsTable,
		User									= UsersTable,
		LabelData								= LabelDataTable,
		TimeChart								= TimeChartsTable,
		TimeChartArea							= TimeChartAreasTable,
		FileItem								= FileItemsTable,
		NoteItem								= NoteItemsTable,
		SyncItem								= SyncItemsTable,
		ResourceCalendar						= ResourceCalendarsTable,
		ResourceCalendarSpecialDate				= ResourceCalendarsSpecialDatesTable,
		Metric									= MetricsTable,
		MetricTrackingEntry						= MetricTrackingTable,					
		MasterKeyword							= MasterKeywordsTable,
		RecordViewCustomization					= RecordViewCustomizationsTable,
		RecordViewFieldCustomization			= RecordViewFieldCustomizationsTable,
		TaskAttachment							= TaskAttachmentsTable,
		ActiveSyncIDMapEntry					= ActiveSyncIDMappingTable,
		APImage									= ImagesTable,
		RecordViewFilterCustomization			= RecordViewFilterCustomizationsTable,
		CustomRecordView						= CustomRecordViewsTable,
		RecordViewCategoryCustomization			= RecordViewCategoryCustomizationsTable,
	}

	#endregion
}

public partial class PoolResourceAssociation : RecordBase
{
	/// <summary>
	/// Each holds the key its cached master was looked up with; the getters compare it with the
	/// current PoolId or ResourceId to decide whether the cache still stands.
	/// </summary>
	private object						m_poolId;
	private object						m_resourceId;
	private ResourceRecord2				masterPool;
	private Resource2					masterResource;
	/// <summary>
	/// Key values from the first constructor, waiting for InitializeRowPk to write them into the
	/// new row; the field is null after that call.
	/// </summary>
	private System.Collections.Hashtable	m_primaryKeyValues;

	/// <summary>
	/// Both field and value pairs are stored before InitializeRecord runs, so they are in place if
	/// the handler calls InitializeRowPk. If both field names are equal, the second value
	/// overwrites the first in the hashtable.
	/// </summary>
	public PoolResourceAssociation( DataSetBase database, string uniqueFieldName, object uniqueFieldValue, string foreignKeyFieldName, object foreignKeyFieldValue )
	{
		m_primaryKeyValues = new System.Collections.Hashtable();
		m_primaryKeyValues[uniqueFieldName] = uniqueFieldValue;
		m_primaryKeyValues[foreignKeyFieldName] = foreignKeyFieldValue;

		((DataSetBase.DataTableHandler) database.Data.GetHandler( this.RecordType )).InitializeRecord( this );
	}
	
	/// <summary>
	/// Wraps an existing row; the hashtable starts empty, so InitializeRowPk writes nothing for
	/// such a record but still clears the field.
	/// </summary>
	public PoolResourceAssociation( System.Data.DataRow row ) : base( row )
	{
		m_primaryKeyValues = new System.Collections.Hashtable();
	}

	/// <summary>
	/// Returns an object[] of the row's primary key values in the order of table.PrimaryKey; a
	/// table without a primary key yields an empty array. The declared return type is object, so
	/// callers must cast to reach the elements.
	/// </summary>
	static public object GetPrimaryKeyValues( DataRow row )
	{
		System.Data.DataTable	table = row.Table;
		object[]				id = new object[ table.PrimaryKey.Length ];

		for ( int index = 0; index < table.PrimaryKey.Length; index++ )
		{
			id[index] = row[table.PrimaryKey[index]];
		}

		return id;
	}

	/// <summary>
	/// Same as above, but reading the given DataRowVersion; Original stays readable on a deleted
	/// row, whose Current values throw when read.
	/// </summary>
	static public object GetPrimaryKeyValues( DataRow row, DataRowVersion version )
	{
		System.Data.DataTable	table = row.Table;
		object[]				id = new object[ table.PrimaryKey.Length ];

		for ( int index = 0; index < table.PrimaryKey.Length; index++ )
		{
			id[index] = row[table.PrimaryKey[index], version];
		}

		return id;
	}

	/// <summary>
	/// Copies every stored key value into the row by column name, then drops the table, so any
	/// later call writes nothing.
	/// </summary>
	public override void InitializeRowPk( DataRow row ) 
	{ 
		if ( m_primaryKeyValues != null )
		{
			foreach ( string o in m_primaryKeyValues.Keys )
			{
				row[ o ] = m_primaryKeyValues[ o ];
			}
		}

		m_primaryKeyValues = null; 
	}

	/// <summary>
	/// Looks up the PlannerDatabase stored in the DataSet's ExtendedProperties under a decoded key
	/// and binds this record to that database's handler for RecordType. With no DataSet or no
	/// entry, the record stays unbound; an entry of another type makes the cast throw.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		System.Data.DataSet		dataSet = this.DataSet;

		if ( dataSet != null )
		{
			PlannerDatabase		recordTables = (PlannerDatabase) dataSet.ExtendedProperties[ StringDecoder.DecodeString( "\u001E;.;8;)?" ) ];

			if ( recordTables != null )
			{
				this.SetDatabaseTable( (IRecordTable) recordTables.Data.GetHandler( this.RecordType ) );
			}
		}
	}

	/// <summary>
	/// Virtual flag, always true in this class.
	/// </summary>
	public virtual bool IsAssociative { get { return true; } }

	/// <summary>
	/// The id is the composite primary key, rebuilt as a new object[] on every get in PrimaryKey
	/// order. Two gets therefore return distinct arrays, and Equals between them compares
	/// references. The setter ignores its value, so the id changes only through the key columns.
	/// </summary>
	public override object RecordId
	{
		get
		{
			System.Data.DataTable	table = this.DataTable;
			object[]				id = new object[ table.PrimaryKey.Length ];
			System.Data.DataRow		row = this.DataRow;
	
			for ( int index = 0; index < table.PrimaryKey.Length; index++ )
			{
				id[index] = row[table.PrimaryKey[index]];
			}
	
			return id;
		}

		set {}
	}

	/// <summary>
	/// Cached lookup of the pool record. First call: the cache is empty, so it reads
	/// tables.MasterResourcePools[poolId] and remembers poolId. A later call with an equal PoolId
	/// returns the cache. If PoolId changed or is null, the cache is dropped and the lookup runs
	/// again. A null lookup result is not kept, so the next call looks up again, and with no
	/// Database the result is null.
	/// </summary>
	public virtual ResourceRecord2 MasterResourcePool
	{
		get
		{
			object poolId = this.PoolId;

			if ( masterPool != null )
			{
				if ( poolId != null && poolId.Equals( m_poolId ) )
				{
					return masterPool;
				}

				masterPool = null;
				m_poolId = poolId;
			}
	
			PlannerDatabase	tables = this.Database;
			
			if ( tables != null )
			{
				masterPool = (ResourceRecord2) tables.MasterResourcePools[ poolId ];
				m_poolId = poolId;
			}
	
			return masterPool;
		}
	}

	/// <summary>
	/// Same caching pattern as MasterResourcePool, keyed on ResourceId and read from
	/// tables.MasterResources.
	/// </summary>
	public virtual Resource2 MasterResource
	{
		get
		{
			object resourceId = this.ResourceId;
		
			if ( masterResource != null )
			{
				if ( resourceId != null && resourceId.Equals( m_resourceId ) )
				{
					return masterResource;
				}
		
				masterResource = null;
				m_resourceId = resourceId;
			}
		
			PlannerDatabase	tables = this.Database;
			
			if ( tables != null )
			{
				masterResource = (Resource2) tables.MasterResources[ resourceId ];
				m_resourceId = resourceId;
			}
		
			return masterResource;
		}
	}

	/// <summary>
	/// The table number this record belongs to; the constructor and InitializeDatabaseTable pass it
	/// to GetHandler.
	/// </summary>
	public override int RecordType
	{
		get { return (int) DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable; }
	}

	/// <summary>
	/// Reads the pool key column through the record indexer, using a decoded column name.
	/// </summary>
	public virtual object PoolId
	{
		get { return this[ StringDecoder.DecodeString( "\n556\u0013>" ) ]; }
	}

	/// <summary>
	/// Reads the resource key column the same way; MasterResource caches against this value.
	/// </summary>
	public virtual object ResourceId
	{
		get { return this[ StringDecoder.DecodeString( "\u0008?)5/(9?\u0013>" ) ]; }
	}

	/// <summary>
	/// A null DatabaseBase passes through as null; a database of another type makes the cast throw.
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}
}

public partial class PlannerDatabase : DataSetBase
{
	#region Guids

	/// <summary>
	/// Fixed ids of the two default categories. AddDefaultCategories, IsDefaultCategory and
	/// MigrateCategories all key on them, so changing them would make categories stored under the
	/// old ids stop counting as defaults.
	/// </summary>
	public static readonly Guid WorkCategoryId = new Guid("9293400e-a024-4488-b82a-fe3a9b9e01b3");
	public static readonly Guid GeneralCategoryId = new Guid("da73b535-4e6d-4286-a965-b9c6fe9f4473");
	
	#endregion

	/// <summary>
	/// Subscribers of DataChanged, invoked by OnProjectOrTaskDataChanged.
	/// </summary>
	private EventHandler	_dataChanged;
	private ViewContext		_dataManager;
	/// <summary>
	/// The version numbers of the last loaded file, set by PostDataSetLoad, not the schema version
	/// this class writes.
	/// </summary>
	private int				_databaseVersion;
	private int				_minimumSupportedDatabaseVersion;
	/// <summary>
	/// Exposed as MergeQueue and emptied at the end of every load.
	/// </summary>
	private ArrayList		_recordsToDelete;
	/// <summary>
	/// True from PreDataSetLoad until PostDataSetLoad finishes; the table change handlers return
	/// early while it is set.
	/// </summary>
	bool _loadedFromXml;
	private Hashtable		_recordMap;

	/// <summary>
	/// The record classes of the rows of the tables this class reads.
	/// </summary>
	static PlannerDatabase()
	{
		// Each call maps a table number to the class built for its rows; tables with no entry
		// here, such as GoalActionTrackingTable, get no class from this constructor. It runs once,
		// before the first use of PlannerDatabase.
		RegisterRecordClass(RecordType.ResultAreaCategoriesTable, typeof(Category));
		RegisterRecordClass(RecordType.ResultAreasTable, typeof(ResultArea));
		RegisterRecordClass(RecordType.TasksTable, typeof(TaskRecord));
		RegisterRecordClass(RecordType.TaskDependenciesTable, typeof(TaskDependency));
		RegisterRecordClass(RecordType.ProjectsTable, typeof(Project3));
		RegisterRecordClass(RecordType.ContactsTable, typeof(PersonContact));
		RegisterRecordClass(RecordType.ContactHistoryTable, typeof(HistoryEntry));
		RegisterRecordClass(RecordType.ContactAddressTable, typeof(Address));
		RegisterRecordClass(RecordType.ContactEmailTable, typeof(Email));
		RegisterRecordClass(RecordType.ResourceAvailabilityTable, typeof(TaskDataRow));
		RegisterRecordClass(RecordType.FileItemsTable, typeof(ReviewItem));
		RegisterRecordClass(RecordType.ResourcePoolAndResourceIdAssociationTable, typeof(PoolResourceAssociation));
		RegisterRecordClass(RecordType.ResourcePoolsTable, typeof(ResourceRecord2));
		RegisterRecordClass(RecordType.ProjectTimeCommitmentsTable, typeof(ProjectTimeCommitment));
		RegisterRecordClass(RecordType.WorkResourcesTable, typeof(Resource2));
		RegisterRecordClass(RecordType.AppointmentsTable, typeof(Appointment));
		RegisterRecordClass(RecordType.AppointmentRecurrenceTable, typeof(RecurringAppointment));
		RegisterRecordClass(RecordType.AppointmentRecurrenceDeletionsTable, typeof(DeletionEntry));
		RegisterRecordClass(RecordType.LabelsTable, typeof(ColoredLabelRecord));
		RegisterRecordClass(RecordType.LabelDataTable, typeof(ColorStyle));
		RegisterRecordClass(RecordType.TimeChartsTable, typeof(TimeChartEntry));
		RegisterRecordClass(RecordType.TimeChartAreasTable, typeof(ScheduleItem));
		RegisterRecordClass(RecordType.NoteItemsTable, typeof(NoteItem));
		RegisterRecordClass(RecordType.ImagesTable, typeof(ImageRecord));
		RegisterRecordClass(RecordType.CustomRecordViewsTable, typeof(CustomRecordView));
		RegisterRecordClass(RecordType.FormLayoutsTable, typeof(Layout));
		RegisterRecordClass(RecordType.MasterKeywordsTable, typeof(Keyword));
		RegisterRecordClass(RecordType.ProjectAttachmentsTable, typeof(Attachment2));
		RegisterRecordClass(RecordType.TaskAttachmentsTable, typeof(WebLink));
		RegisterRecordClass(RecordType.ProjectPrioritiesTable, typeof(Priority2));
		RegisterRecordClass(RecordType.ProjectCategoriesTable, typeof(ProjectCategory));
		RegisterRecordClass(RecordType.ProjectStrategiesTable, typeof(ProjectStrategy));
		RegisterRecordClass(RecordType.ProjectRisksTable, typeof(Risk));
		RegisterRecordClass(RecordType.ProjectTeamRolesTable, typeof(ProjectTeamRole));
		RegisterRecordClass(RecordType.ProjectWorkResourcesTable, typeof(ScheduledPeriod));
		RegisterRecordClass(RecordType.MetricsTable, typeof(MetricTask));
		RegisterRecordClass(RecordType.MetricTrackingTable, typeof(MetricTrackingEntry));
		RegisterRecordClass(RecordType.GoalProgressEntriesTable, typeof(GoalProgressEntry));
		RegisterRecordClass(RecordType.GoalsTable, typeof(ProjectGoal));
		RegisterRecordClass(RecordType.DreamsTable, typeof(GoalDream));
		RegisterRecordClass(RecordType.WishesTable, typeof(ResultAreaWish));
		RegisterRecordClass(RecordType.ProjectObjectivesTable, typeof(Objective));
		RegisterRecordClass(RecordType.ProjectIssuesTable, typeof(ProjectIssue));
		RegisterRecordClass(RecordType.ProjectStakeholdersTable, typeof(ProjectStakeholder));
		RegisterRecordClass(RecordType.ProjectContactsTable, typeof(ProjectContact));
		RegisterRecordClass(RecordType.TaskWorkResourcesTable, typeof(ResourceAssignment2));
		RegisterRecordClass(RecordType.TaskContactsTable, typeof(ProjectContact2));
		RegisterRecordClass(RecordType.DreamImpactsTable, typeof(DreamImpactItem));
		RegisterRecordClass(RecordType.DreamTeamTable, typeof(RoleDetail));
		RegisterRecordClass(RecordType.GoalObstaclesTable, typeof(ChildObstacle));
		RegisterRecordClass(RecordType.GoalResourcesTable, typeof(GoalResourceRecord));
		RegisterRecordClass(RecordType.GoalTeamTable, typeof(TeamRole2));
		RegisterRecordClass(RecordType.GoalEnvironmentTable, typeof(ChildEnvironment));
		RegisterRecordClass(RecordType.GoalStepsTable, typeof(GoalStep));
		RegisterRecordClass(RecordType.GoalActionsTable, typeof(NestedGoalAction));
		RegisterRecordClass(RecordType.GuidingPrinciplesTable, typeof(Principle));
		RegisterRecordClass(RecordType.GoalLimitingBeliefsTable, typeof(ChildIntention));
		RegisterRecordClass(RecordType.GoalEmpoweringBeliefsTable, typeof(EmpoweringBelief));
		RegisterRecordClass(RecordType.GoalRewardsTable, typeof(RewardRecord));
		RegisterRecordClass(RecordType.GoalBenefitsTable, typeof(BenefitView));
		RegisterRecordClass(RecordType.ContactPhonesTable, typeof(Phone));
		RegisterRecordClass(RecordType.ContactWebTable, typeof(WebAddress));
		RegisterRecordClass(RecordType.ContactImportantDatesTable, typeof(DateRecordItem));
		RegisterRecordClass(RecordType.ContactDiscussionsTable, typeof(ContactDiscussion));
		RegisterRecordClass(RecordType.ResourceCalendarsTable, typeof(Calendar));
		RegisterRecordClass(RecordType.RecordViewFilterCustomizationsTable, typeof(ViewFilter));
		RegisterRecordClass(RecordType.RecordViewCategoryCustomizationsTable, typeof(RecordEntry));
		RegisterRecordClass(RecordType.RecordViewCustomizationsTable, typeof(RecordView));
		RegisterRecordClass(RecordType.RecordViewFieldCustomizationsTable, typeof(RecordViewField));
		RegisterRecordClass(RecordType.ActiveSyncIDMappingTable, typeof(PlannerItem));
	}

	/// <summary>
	/// An empty database of the current version; New or Open fills it.
	/// </summary>
	public PlannerDatabase()
	{
		// The version a file made now records: the first one PostDataSetLoad leaves unmigrated.
		this.SchemaVersion = 14;
		// Created in the constructor, so MergeQueue and the Clear in PostDataSetLoad always have a
		// list to work on.
		this._recordsToDelete = new ArrayList();
		this.CreateDatabase();
		this.InitializeVersion();
	}

	/// <summary>
	/// A new data file holds the default categories.
	/// </summary>
	protected override void OnNewData()
	{
		this.AddDefaultCategories();
	}

	#region SetName

	/// <summary>
	/// Writes the whole MainDataSet to filename as XML without schema; nothing is written while
	/// MainDataSet is null.
	/// </summary>
	public void SetName( string filename )
	{
		if ( MainDataSet != null )
		{
			MainDataSet.WriteXml( filename, XmlWriteMode.IgnoreSchema );
		}
	}

	#endregion

	#region Reset

	public void Reset()
	{
	}

	#endregion


	#region AddDefaultCategories

	/// <summary>
	/// Each category's WorkRelated flag decides which one TaskResourcePool and
	/// LoggedTimeResourcePool pick: General is not work-related and Work is.
	/// </summary>
	public void AddDefaultCategories()
	{
		Category timeLoggedResourcePool = new Category( this );
		timeLoggedResourcePool.CategoryId = GeneralCategoryId;
		timeLoggedResourcePool.Name = StringDecoder.DecodeString("\n?()54;6");
		timeLoggedResourcePool.WorkRelated = false;		

		Category projectResourcePool = new Category( this );
		projectResourcePool.CategoryId = WorkCategoryId;
		projectResourcePool.Name = StringDecoder.DecodeString("\r5(1");
		projectResourcePool.WorkRelated = true;		
	}

	#endregion

	#region Record Lookup

	/// <summary>
	/// Selects the sync items whose two decoded fields equal tableId and itemId; the list is empty
	/// when nothing matches.
	/// </summary>
	public ArrayList GetRecordById( Guid tableId, object itemId )
	{
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u000E;86?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, tableId);
		criteria.AddFilter(StringDecoder.DecodeString("\u00134.?(4;6\u0013.?7\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, itemId);
		return MasterSyncItems.Select(criteria);
	}

	/// <summary>
	/// Selects the image records whose decoded category field equals categoryId.
	/// </summary>
	public ArrayList SelectByCategory( Guid categoryId )
	{
		Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u001B\n\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, categoryId);
		return MasterImages.Select(criteria);
	}

	/// <summary>
	/// A null or invalid category returns false before its id is read. For example, a valid
	/// category holding GeneralCategoryId gives true, and one with any other id gives false.
	/// </summary>
	public bool IsDefaultCategory( Category category )
	{
		if ( category == null || !category.IsValid )
		{
			return false;
		}

		Guid categoryId = category.CategoryId;
		if ( categoryId.Equals(WorkCategoryId) || categoryId.Equals(GeneralCategoryId) )
		{
			return true;
		}
		return false;
	}

	#endregion

	#region MigrateCategories

	/// <summary>
	/// Checks the notes of every task, then every project, then every contact, and returns true at
	/// the first note ContainsMasterKeywords accepts; it returns false only after all three lists
	/// are scanned. Each foreach casts its elements to the declared type.
	/// </summary>
	public bool AnyNotesMatch()
	{
		ArrayList projectLabels = MasterTasks.Select(null);
	
		foreach (TaskRecord projectLabel in projectLabels)
		{
			string projectNotes = projectLabel.Notes;
			if (ContainsMasterKeywords(projectNotes)) return true;
		}
		ArrayList taskLabels = MasterProjects.Select(null);
		
		foreach (Project3 taskLabel in taskLabels)
		{
			string taskNotes = taskLabel.Notes;
			if (ContainsMasterKeywords(taskNotes)) return true;
		}

		ArrayList contactLabels = MasterContacts.Select(null);
	
		foreach (Contact contactLabel in contactLabels)
		{
			string contactNotes = contactLabel.Notes;
			if (ContainsMasterKeywords(contactNotes)) return true;
		}

		return false;
	}

	#endregion

	#region Properties

	/// <summary>
	/// Synchronized accessors lock on this instance while the delegate is combined or removed.
	/// </summary>
	public event EventHandler DataChanged
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add { _dataChanged += value; }
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove { _dataChanged-= value; }
	}

	/// <summary>
	/// Raises DataChanged with this database as sender; with no subscribers nothing happens.
	/// </summary>
	protected virtual void OnProjectOrTaskDataChanged(EventArgs e)
	{
		if (_dataChanged != null)
		{
			_dataChanged(this, e);
		}
	}

	/// <summary>
	/// ClearDirty runs after every new DataSet, so the tables of each newly set DataSet get its
	/// settings.
	/// </summary>
	protected override void SetDataSet(System.Data.DataSet value)
	{
		base.SetDataSet (value);
		ClearDirty();
	}

	/// <summary>
	/// Makes string comparisons in the keyword and task tables case-insensitive;
	/// DataTable.CaseSensitive governs Select, sorting and filtering on those tables.
	/// </summary>
	protected void ClearDirty()
	{
		this.MasterKeywords.DataTable.CaseSensitive = false;
		this.MasterTasks.DataTable.CaseSensitive = false;
	}
	#endregion

	#region DeleteOrphanedTaskDependencies
	
	/// <summary>
	/// Works in two passes. The first collects dependencies whose provider or dependent task id is
	/// missing from TaskTable; the second deletes them, so no record is deleted while the selection
	/// is being walked. For example, a dependency whose dependent task was removed gets deleted,
	/// while one with both tasks present stays.
	/// </summary>
	public void DeleteOrphanedTaskDependencies()
	{
		ArrayList taskDependenciesToDelete = new ArrayList();

		foreach ( TaskDependency taskDependency in MasterTaskDependencies.Select(null) )
		{
			if ( ( !TaskTable.HasId( taskDependency.ProviderTaskId )) ||
				 ( !TaskTable.HasId( taskDependency.DependentTaskId )) )
			{
				taskDependenciesToDelete.Add( taskDependency );
			}
		}

		foreach ( TaskDependency record in taskDependenciesToDelete )
		{
			record.DeleteRecord(false, true);
		}
	}
	#endregion

	#region MigrateCategories

	/// <summary>
	/// A category holding WorkCategoryId is always marked work-related and kept. When
	/// convertCustomCategories is set, every category with another non-default id is replaced: its
	/// result areas move to the Work or General id, and the old category is deleted. The final
	/// AcceptChanges commits the category table, so added categories become Unchanged and deleted
	/// ones are removed. The result area edits are not committed here.
	/// </summary>
	protected void MigrateCategories( bool convertCustomCategories )
	{
		ArrayList resourcePoolList = MasterCategories.Select(null);

		foreach (Category resourcePool in resourcePoolList)
		{
			Guid categoryId = resourcePool.CategoryId;
			if ( categoryId.Equals(WorkCategoryId) )
			{
				resourcePool.WorkRelated = true;
			}

			if ( convertCustomCategories && !categoryId.Equals(WorkCategoryId) && !categoryId.Equals(GeneralCategoryId) )
			{
				Category replacementPool;
				// This is a prefix match on the same decoded string used as the new Work name, so
				// any name beginning with it moves to Work. The string.StartsWith overload used
				// compares with the current culture.
				if ( resourcePool.Name.StartsWith(StringDecoder.DecodeString("\r5(1")) )
				{
					Guid oldId = resourcePool.CategoryId;
					replacementPool = new Category(this);
					replacementPool.CategoryId = WorkCategoryId;
					replacementPool.Name = StringDecoder.DecodeString("\r5(1");
					replacementPool.DefaultResourceId = resourcePool.DefaultResourceId;
					replacementPool.WorkRelated = true;
					// The new category copies DefaultResourceId before the old one is deleted; the
					// filter picks the result areas whose decoded category field still holds
					// oldId.
					Dalriza.Record.RecordSelectCriteria workResourceCriteria = new Dalriza.Record.RecordSelectCriteria(false);
					workResourceCriteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, oldId);
					foreach ( ResultArea resource in MasterResultAreas.Select(workResourceCriteria) )
					{
						resource.CategoryId = WorkCategoryId;
					}

					resourcePool.DeleteRecord(false, false);

				}
				else
				{
					// Every other custom category is folded into General the same way, with
					// WorkRelated false.
					Guid oldId = resourcePool.CategoryId;
					replacementPool = new Category(this);
					replacementPool.CategoryId = GeneralCategoryId;
					replacementPool.Name = StringDecoder.DecodeString("\n?()54;6");
					replacementPool.DefaultResourceId = resourcePool.DefaultResourceId;
					replacementPool.WorkRelated = false;

					Dalriza.Record.RecordSelectCriteria workResourceCriteria = new Dalriza.Record.RecordSelectCriteria(false);
					workResourceCriteria.AddFilter(StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, oldId);
					foreach ( ResultArea resource in MasterResultAreas.Select(workResourceCriteria) )
					{
						resource.CategoryId = GeneralCategoryId;
					}

					resourcePool.DeleteRecord(false, false);
				}
			}
		}
		MasterCategories.DataTable.AcceptChanges();
	}

	#endregion

	#region Loading

	/// <summary>
	/// Only raises the mute flag; the incoming DataSet and version numbers are not used here.
	/// </summary>
	protected override void PreDataSetLoad( System.Data.DataSet dataSet, int currentVersion, int fileVersion, int currentMinimumVersion, int fileMinimumVersion )
	{
		_loadedFromXml = true;
	}

	protected override void PostDataSetLoad( int currentVersion, int fileVersion, int currentMinimumVersion, int fileMinimumVersion )
	{
		// A consistency check runs whenever the file's version or minimum version differs from the
		// current ones.
		if ( currentVersion != fileVersion || currentMinimumVersion != fileMinimumVersion )
		{
			PerformConsistencyCheck();
		}

		_databaseVersion = fileVersion;
		_minimumSupportedDatabaseVersion = fileMinimumVersion;

		// Example: file version 10 runs MigrateCategories(true) and the orphan cleanup, and 12
		// runs MigrateCategories(false) plus the cleanup. Version 13 runs MigrateCategories(false)
		// only, and 14 runs neither step.
		if ( fileVersion < 11 )
		{
			MigrateCategories( true );
		}
		else if ( fileVersion < 14 )
		{
			MigrateCategories( false );
		}

		if ( fileVersion < 13 )
		{
			DeleteOrphanedTaskDependencies();
		}

		// Cleared after the migrations, so the queue starts empty after every load; the change
		// handlers resume only after this.
		_recordsToDelete.Clear();
		_loadedFromXml = false;
	}

	/// <summary>
	/// Passes straight through to MainDataSet and throws while it is null. Setting it to true makes
	/// the DataSet validate existing rows, and it throws ConstraintException if any row breaks a
	/// constraint.
	/// </summary>
	public bool EnforceConstraints
	{
		get { return MainDataSet.EnforceConstraints; }
		set { MainDataSet.EnforceConstraints = value; }
	}

	public ViewContext ViewContext
	{
		get { return _dataManager; }
	}

	#endregion

	#region RecordTable Change Propagation

	/// <summary>
	/// Task and project changes reach DataChanged through these handlers, hooked to the tables each
	/// time they are built.
	/// </summary>
	public override void OnTablesCreated()
	{
		// Each call adds a handler, so calling this twice on the same tables would make each
		// change run its handler twice.
		MasterTasks.RecordChanged += new RecordChangedHandler( MasterTasks_OnDataRowChanged );
		MasterProjects.RecordChanged += new RecordChangedHandler( MasterProjects_OnDataRowChanged );
	}

	/// <summary>
	/// During a load it returns without raising anything. Otherwise, an Add or Rollback of a valid
	/// task marks the task for rescheduling. Any action on a task invalidates its project's caches
	/// when the task has a project. DataChanged is raised even when the record is not a TaskRecord.
	/// </summary>
	void MasterTasks_OnDataRowChanged(System.Object sender, RecordChangedArgs e)
	{
		if (_loadedFromXml)
		{
			return;
		}

		TaskRecord task = e.Record as TaskRecord;
		if (task != null)
		{
			if ((e.Action == System.Data.DataRowAction.Add) || (e.Action == System.Data.DataRowAction.Rollback))
			{
				if (task.IsValid)
				{
					task.IsRescheduleNecessary = true;
				}
			}
			Project3 project = task.Project; 
			if (project != null)
			{
				project.InvalidateCaches();
			}
		}
		OnProjectOrTaskDataChanged(EventArgs.Empty);
	}

	/// <summary>
	/// Mirrors the task handler: an Add or Rollback of a valid project sets SharedUpdate. No caches
	/// are invalidated, and DataChanged is raised for any record.
	/// </summary>
	void MasterProjects_OnDataRowChanged(System.Object sender, RecordChangedArgs e)
	{
		if (_loadedFromXml)
		{
			return;
		}
		Project3 project = e.Record as Project3;
		if (project != null)
		{
			if ((e.Action == System.Data.DataRowAction.Add) || (e.Action == System.Data.DataRowAction.Rollback))
			{
				if (project.IsValid)
				{
					project.SetSharedUpdate(true);
				}
			}
		}
		OnProjectOrTaskDataChanged(EventArgs.Empty);
	}

	#endregion

	#region MergeQueue

	/// <summary>
	/// Returns the live list, not a copy; items callers add stay until the next load clears it.
	/// </summary>
	public ArrayList MergeQueue { get{ return _recordsToDelete ;}}


	#endregion


	#region Database Version

	/// <summary>
	/// The version of the last loaded file, which can be lower than the schema version new files
	/// record.
	/// </summary>
	public int DatabaseVersion
	{
		get { return _databaseVersion; }
	}		

	/// <summary>
	/// The minimum supported version stored in the last loaded file.
	/// </summary>
	public int MinimumSupportedDatabaseVersion
	{
		get { return _minimumSupportedDatabaseVersion; }
	}		

	#endregion


	#region TaskResourcePool

	/// <summary>
	/// Returns the first work-related category in Select order, otherwise the first category, and
	/// null when there are none. For example, [General, Work] gives Work, while [A, B] with neither
	/// work-related gives A.
	/// </summary>
	public Category TaskResourcePool
	{
		get
		{
			Category firstResourcePool = null;
			foreach ( Category resourcePool in MasterCategories.Select(null) )
			{
				if ( firstResourcePool == null )
				{
					firstResourcePool = resourcePool;
				}

				if ( resourcePool.WorkRelated )
				{
					return resourcePool;
				}
			}

			return firstResourcePool;
		}		
	}

	/// <summary>
	/// Mirror of TaskResourcePool: returns the first category that is not work-related, otherwise
	/// the first category, and null when the table is empty.
	/// </summary>
	public Category LoggedTimeResourcePool
	{
		get
		{
			Category firstResourcePool = null;
			foreach ( Category resourcePool in MasterCategories.Select(null) )
			{
				if ( firstResourcePool == null )
				{
					firstResourcePool = resourcePool;
				}

				if ( !resourcePool.WorkRelated )
				{
					return resourcePool;
				}
			}

			return firstResourcePool;
		}		
	}

	#endregion
}
