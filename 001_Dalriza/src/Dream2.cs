#pragma warning disable 1591

using System;
using System.Collections;
using System.Data;

using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

/// <summary>
/// Summary description for Dream2.
/// </summary>
public partial class Dream2 : RecordBase
{

	#region Constructors

	/// <summary>
	/// Constructs a new instance of the Dream2 class.
	/// </summary>
	public Dream2(DataSetBase database)
	{
		_dreamResultArea = null;
		_dreamMasterParent = null;
		database.TableOf(DataSetBase.RecordType.DreamsTable).InitializeRecord(this);
		// if DreamId has not been defined, structure hasn't been validated //
		if(!RecordBase.IsValidId(DreamId))
		{
			DreamId = System.Guid.NewGuid();
		}
	}

	/// <summary>
	/// Constructs a new instance of the Dream2 class.
	/// This is the copy constructor
	/// </summary>
	public Dream2(Dream2 dreamSource)
	{
		_dreamResultArea = null;
		_dreamMasterParent = null;
		PlannerDatabase tempDatabase = dreamSource.Database;

		if (tempDatabase != null)
		{
			((DataSetBase)tempDatabase).TableOf(DataSetBase.RecordType.DreamsTable).DuplicateRecord(dreamSource, this);
		}
		else
		{
			throw new ArgumentException("Dream object has no reference to database object ");
		}

		// if DreamId has not been defined, structure hasn't been validated //
		if (!RecordBase.IsValidId(DreamId))
		{
			DreamId = System.Guid.NewGuid();
		}

	}

	/// <summary>
	/// Constructs a new instance of the Dream2 class.
	/// </summary>
	public Dream2(System.Data.DataRow dataRow)
		: base(dataRow)
	{
		_dreamResultArea = null;
		_dreamMasterParent = null;
		// if DreamId has not been defined, structure hasn't been validated //
		if (!RecordBase.IsValidId(DreamId))
		{
			DreamId = System.Guid.NewGuid();
		}
	}

	#endregion

	#region Copy Methods

	/// <summary>
	/// Creates a new object, copies all relevant fields to the new object, and returns the new object. 
	/// </summary>
	/// <returns>Copied dream object</returns>
	public override RecordBase CopyShallow()
	{
		DreamGoal dream = new DreamGoal((DreamGoal)this);
		return dream;
	}

	/// <summary>
	/// Creates a new object, copies all relevant data to the new object, and returns the new object. 
	/// </summary>
	/// <param name="hashtable">A hashtable of dream object ids mapped to new dream object ids. It is the 
	/// responsibility of the caller to obtain the new object ids of new objects and map them to their associated 
	/// child objects. </param>
	/// <returns></returns>
	public override RecordBase CopyDeep(System.Collections.Hashtable hashtable)
	{
		if (hashtable == null)
		{
			hashtable = new Hashtable();
		}

		RecordBase dataObject = CopyShallow();
		this.CopyRelatedRecords((DreamGoal) dataObject, hashtable);

		return dataObject;
	}

	/// <summary>
	/// This method saves the state of all parent references.
	/// </summary>
	/// <returns></returns>
	public override object SaveParentState()
	{
		object parentState = new ParentStateSnapshot(this.ParentDreamId, this);
		return parentState;
	}

	/// <summary>
	/// This method restores the state of all parent references.
	/// </summary>
	/// <param name="parentState"></param>
	public override void RestoreParentState(object parentState)
	{
		ParentStateSnapshot globalState = parentState as ParentStateSnapshot;

		if (globalState != null)
		{
			globalState.RestoreState(this);
		}
		else
		{
			base.RestoreParentState(parentState);
		}
	}

	/// <summary>
	/// Holds the state of the parent references of a dream.
	/// </summary>
	public class ParentStateSnapshot : ParentStateBase
	{
		private Guid _resultAreaId;

		/// <summary></summary>
		public ParentStateSnapshot(object originalDreamId, Dream2 harvestDream)
			: base(originalDreamId)
		{
			SaveState(harvestDream);
		}

		/// <summary></summary>
		public virtual void SaveState(Dream2 dream)
		{
			SaveBaseState(dream.ParentDreamId);
			_resultAreaId = dream.ResultAreaId;
		}

		/// <summary></summary>
		public virtual void RestoreState(Dream2 dream)
		{
			dream.ParentDreamId = (Guid) SaveKey;
			dream.ResultAreaId = _resultAreaId;
		}
	}

	/// <summary>
	/// This class provides miscellaneious functionality to expedite
	/// the process of relating record objects.
	/// </summary>
	protected class DreamPrioritizer : RecordPrioritizerBase
	{
		/// <summary></summary>
		public DreamPrioritizer()
			: base()
		{
		}

		/// <summary></summary>
		public override bool AreRelated(RecordBase itemOne, RecordBase itemTwo)
		{
			Dream2 one = itemOne as Dream2;
			Dream2 two = itemTwo as Dream2;

			if ((one == null) || (two == null))
			{
				return false;
			}

			if (!(one.ResultAreaId.Equals(two.ResultAreaId)))
			{
				return false;
			}
			if (!(one.ParentDreamId.Equals(two.ParentDreamId)))
			{
				return false;
			}
			return true;
		}

		protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase dataObjectA)
		{
			return ((Dream2) dataObjectA).GetPrioritizationRelatedRecordCriteria();
		}

		public override Dalriza.Record.RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase dataObject, bool isMonotonous)
		{
			return ((Dream2) dataObject).GetPrioritizationSelectCriteria(isMonotonous);
		}
	}

	#endregion

	#region Lookup Methods

	/// <summary></summary>
	public static DreamGoal GetDreamById(DataSetBase database, Guid dreamId)
	{
		return (DreamGoal)database.TableOf(DataSetBase.RecordType.DreamsTable)[dreamId];
	}

	/// <summary></summary>
	public static ArrayList SelectDreams(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.DreamsTable).Select(criteria);
	}

	/// <summary></summary>
	public static object GetColumnValue(DataRow dataRow)
	{
		object value = dataRow[StringDecoder.DecodeString("\u001E(?;7\u0013>")];
		if (value is DBNull)
		{
			return null;
		}
		return value;
	}

	/// <summary></summary>
	public static object GetColumnValueForVersion(DataRow dataRow, DataRowVersion version)
	{
		object value = dataRow[StringDecoder.DecodeString("\u001E(?;7\u0013>"), version];
		if (value is DBNull)
		{
			return null;
		}
		return value;
	}

	#endregion

	#region Related Records Methods

	// related records methods //

	/// <summary>
	/// This method copies all related records and defines related records from one dream to another.  
	/// </summary>
	/// <param name="dream">destination of the copy</param>
	/// <param name="hashtable">mapping of dream ids (originals-as-keys to new-as-values)  </param>
	private void CopyRelatedRecords(DreamGoal dream, System.Collections.Hashtable hashtable)
	{
		PlannerDatabase database = Database;
		if (database != null)
		{
			RecordSelectCriteria criteria;

			// copy the child dreams //

			criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamGoal subDream in ((DataSetBase)database).TableOf(DataSetBase.RecordType.DreamsTable).Select(criteria))
			{
				DreamGoal newDream = (DreamGoal)base.CopyDeep(subDream, StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), hashtable);
				if (newDream != null)
				{
					newDream.MasterParentDream = dream;
				}
			}

			// copy the impacts //

			criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (DreamImpactItem harvestImpact in ((DataSetBase)database).TableOf(DataSetBase.RecordType.DreamImpactsTable).Select(criteria))
			{
				DreamImpactItem newImpact = (DreamImpactItem)base.CopyDeep(harvestImpact, StringDecoder.DecodeString("\u001E(?;7\u0013>"), hashtable);
				if (newImpact != null)
				{
					newImpact.DreamId = dream.DreamId;
				}
			}

			// copy the dream team (relations) //

			criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, RecordId);
			foreach (RoleDetail harvestTeamMember in ((DataSetBase)database).TableOf(DataSetBase.RecordType.DreamTeamTable).Select(criteria))
			{
				RoleDetail newTeamMember = (RoleDetail)base.CopyDeep(harvestTeamMember, StringDecoder.DecodeString("\u001E(?;7\u0013>"), hashtable);
				if (newTeamMember != null)
				{
					newTeamMember.Dream = dream;
				}
			}

		}
	}

	#endregion

	#region Record Composition Methods

	/// <summary></summary>
	public override bool HasPotentialParentInCollection()
	{
		return RecordBase.IsValidId(ParentDreamId);
	}

	/// <summary></summary>
	public override void SetExpansionState(bool isExpanded)
	{
		this.IsExpanded = isExpanded;
	}

	/// <summary></summary>
	public override bool GetExpansionState()
	{
		return this.IsExpanded;
	}

	#endregion

	#region Prioritization & Consistency Methods

	/// <summary></summary>
	public override void PropagateValues(RecordBase dataObject)
	{
		Dream2 dream = dataObject as Dream2;
		if (dream == null)
		{
			return;
		}

		if (!(this.ResultAreaId.Equals(dream.ResultAreaId)))
		{
			this.ResultAreaId = dream.ResultAreaId;
		}

	}

	/// <summary></summary>
	public override void PropagateRelatedProperties(RecordBase property)
	{
		if (property != null)
		{
			ResultAreaId = ((Dream2) property).ResultAreaId;
		}
	}

	/// <summary></summary>
	public override int GetPriority()
	{
		return Priority;
	}

	/// <summary></summary>
	public override Boolean GetPriorityCompleted()
	{
		return IsCompleted;
	}

	/// <summary></summary>
	public override System.Collections.ArrayList GetChildRecords()
	{
		if (this.DatabaseTable != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, DreamId);
			return this.DatabaseTable.SelectBase(criteria);
		}
		else
		{
			return base.GetChildRecords();
		}
	}

	#endregion

	#region Initialization Methods

	/// <summary>
	/// Initializes the database table with a database referenced within the dataSet's extended properties.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		System.Data.DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
			{
				SetDatabaseTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.DreamsTable));
			}
		}
	}

	/// <summary></summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		Dream2 dream = (Dream2)this.ParentRecord;
		if (dream != null)
		{
			this.PropagateValues(dream);
		}
	}

	#endregion

	#region Prioritization Methods

	/// <summary>
	/// this is a query that identifies records that are related by peer membership, or by supervisor status.
	/// this can be overwridden
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, ParentDreamId);
		return criteria;
	}

	/// <summary></summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool isMonotonous)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		if (!isMonotonous)
		{
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, ParentDreamId);
		}
		criteria.AddFilter(StringDecoder.DecodeString("\u0013)\u001957*6?.?>"), RecordFilterOperator.Equal, false);
		return criteria;
	}

	#endregion

	#region Properties

	// properties //

	/// <summary></summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		set
		{
			this.DreamId = (Guid)value;
		}
		get
		{
			return DreamId;
		}
	}

	/// <summary></summary>
	public virtual DreamGoal ParentDream
	{
		set
		{
			SetParent(value);
		}
		get
		{
			return MasterParentDream;
		}
	}

	/// <summary></summary>
	public override RecordBase ParentRecord
	{
		get
		{
			return ParentDream;
		}
	}

	/// <summary></summary>
	public override object ParentId
	{
		get
		{
			return (this as Dream2).ParentDreamId;
		}
	}

	/// <summary></summary>
	[PropertyMapping("Status")]
	public virtual int StatusAsint
	{
		set
		{
			((Dream2) this).Status = (DreamGoalStatus) value;
		}
		get
		{
			return (int) Status;
		}
	}

	/// <summary></summary>
	public virtual ResultArea ResultArea
	{
		get
		{
			object currentId = ResultAreaId;

			if (_dreamResultArea != null)
			{
				if (currentId != null && currentId.Equals(_dreamResultAreaId))
				{
					return _dreamResultArea;
				}
				_dreamResultArea = null;
				_dreamResultAreaId = currentId;
			}

			PlannerDatabase database = Database;
			if (database != null)
			{
				_dreamResultArea = (ResultArea)((DataSetBase)database).TableOf(DataSetBase.RecordType.ResultAreasTable)[currentId];
				_dreamResultAreaId = currentId;
			}

			return _dreamResultArea;
		}
	}
	/// <summary>
	/// Gets or sets the master parent dream.
	/// </summary>
	/// <value>The master parent dream.</value>

	public virtual DreamGoal MasterParentDream
	{
		get
		{
			object currentParentDreamId = ParentDreamId;

			if (_dreamMasterParent != null)
			{
				if (currentParentDreamId != null && currentParentDreamId.Equals(cachedMasterParentDreamId))
				{
					return _dreamMasterParent;
				}
				_dreamMasterParent = null;
				cachedMasterParentDreamId = currentParentDreamId;
			}

			PlannerDatabase tempDatabase = Database;
			if (tempDatabase != null)
			{
				_dreamMasterParent = (DreamGoal)((DataSetBase)tempDatabase).TableOf(DataSetBase.RecordType.DreamsTable)[currentParentDreamId];
				cachedMasterParentDreamId = currentParentDreamId;
			}

			return _dreamMasterParent;
		}
		set
		{
			SetParent(value);
		}
	}

	/// <summary></summary>
	public virtual ChildDreamCollection ChildDreams
	{
		get
		{
			if (_childDreams == null)
			{
				_childDreams = CreateChildDreamsCollection();
			}
			return _childDreams;
		}
	}

	/// <summary>
	/// Factory method for creating a new ChildDreamCollection.  Can be overridden to create derived
	/// classes of ChildDreamCollection instead.
	/// </summary>
	/// <returns></returns>
	protected virtual ChildDreamCollection CreateChildDreamsCollection()
	{
		return new ChildDreamCollection(this);
	}

	/// <summary></summary>
	public virtual DreamImpactCollection DreamImpacts
	{
		get
		{
			if (_dreamImpacts == null)
			{
				_dreamImpacts = CreateDreamImpactsCollection();
			}
			return _dreamImpacts;
		}
	}

	/// <summary>
	/// Factory method for creating a new DreamImpactCollection.  Can be overridden to create derived
	/// classes of DreamImpactCollection instead.
	/// </summary>
	/// <returns></returns>
	protected virtual DreamImpactCollection CreateDreamImpactsCollection()
	{
		return new DreamImpactCollection(this);
	}

	/// <summary></summary>
	public virtual DreamTeamCollection DreamTeam
	{
		get
		{
			if (_dreamTeam == null)
			{
				_dreamTeam = CreateDreamTeamCollection();
			}
			return _dreamTeam;
		}
	}

	/// <summary>
	/// Factory method for creating a new DreamTeamCollection.  Can be overridden to create derived
	/// classes of DreamTeamCollection instead.
	/// </summary>
	/// <returns></returns>
	protected virtual DreamTeamCollection CreateDreamTeamCollection()
	{
		return new DreamTeamCollection(this);
	}

	/// <summary></summary>
	[PropertyMapping("Title")]
	public virtual NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new NameLevelExpansion(this);
		}
		set
		{
			if(value != null)
			{
				this.Title = value.Name;
				this.IsExpanded = value.IsExpanded;
			}
			else
			{
				this.Title = string.Empty;
				this.IsExpanded = true;
			}
		}
	}

	/// <summary></summary>
	public override int RecordType
	{
		get
		{
			return 30;
		}
	}

	/// <summary></summary>
	public static int GetRecordTypeCode()
	{
		return 30;
	}

	/// <summary></summary>
	public virtual DreamCollection Collection
	{
		get
		{
			return (DreamCollection) this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}

	/// <summary></summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase) DatabaseBase;
		}
	}

	/// <summary></summary>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			DreamPrioritizer modifier = new DreamPrioritizer();
			return modifier;
		}
	}

	/// <summary></summary>
	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString("\u001E(?;7");
		}
	}

	/// <summary></summary>
	public override string RecordDisplayName
	{
		get
		{
			return (this.NameLevelExpansionCombo.Name);
		}
	}

	#endregion

	#region Nested Types

	/// <summary></summary>
	public class DreamStateBase
	{
		/// <summary></summary>
		public DreamStateBase()
		{
		}
	}

	/// <summary>
	/// Collection of the dreams whose parent is a given dream.
	/// </summary>
	public class ChildDreamCollection : RecordCollectionBase
	{
		private PlannerDatabase _database;
		private Dream2 _dream;

		/// <summary></summary>
		public ChildDreamCollection(Dream2 dream)
		{
			_database = dream.Database;
			_dream = dream;
		}

		/// <summary></summary>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001E(?;7\u0013>"), RecordFilterOperator.Equal, _dream.RecordId);
			return criteria;
		}

		/// <summary></summary>
		public override IRecordTable GetTable()
		{
			return _database.TableOf(DataSetBase.RecordType.DreamsTable);
		}

		/// <summary></summary>
		protected override void AssociateRecord(GridRecord record)
		{
			DreamGoal dream = (DreamGoal)record;
			dream.ParentDreamId = _dream.DreamId;
			InvalidateCache();
		}
	}

	/// <summary>
	/// Collection of the impacts of a given dream.
	/// </summary>
	public class DreamImpactCollection : RecordCollectionBase
	{
		private PlannerDatabase _database;
		private Dream2 _dream;

		/// <summary></summary>
		public DreamImpactCollection(Dream2 dream)
		{
			_database = dream.Database;
			_dream = dream;
		}

		/// <summary></summary>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, _dream.RecordId);
			return criteria;
		}

		/// <summary></summary>
		public override IRecordTable GetTable()
		{
			return _database.TableOf(DataSetBase.RecordType.DreamImpactsTable);
		}

		/// <summary></summary>
		protected override void AssociateRecord(GridRecord record)
		{
			DreamImpactItem impact = (DreamImpactItem)record;
			impact.DreamId = _dream.DreamId;
			InvalidateCache();
		}
	}

	/// <summary>
	/// Collection of the team members of a given dream.
	/// </summary>
	public class DreamTeamCollection : RecordCollectionBase
	{
		private PlannerDatabase _database;
		private Dream2 _dream;

		/// <summary></summary>
		public DreamTeamCollection(Dream2 dream)
		{
			_database = dream.Database;
			_dream = dream;
		}

		/// <summary></summary>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\u001E(?;7\u0013>"), RecordFilterOperator.Equal, _dream.RecordId);
			return criteria;
		}

		/// <summary></summary>
		public override IRecordTable GetTable()
		{
			return _database.TableOf(DataSetBase.RecordType.DreamTeamTable);
		}

		/// <summary></summary>
		protected override void AssociateRecord(GridRecord record)
		{
			RoleDetail teamMember = (RoleDetail)record;
			teamMember.DreamId = _dream.DreamId;
			InvalidateCache();
		}
	}

	#endregion

}
