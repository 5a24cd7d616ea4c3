/*
 * Record-level members of a result area: typed column properties over fixed column positions,
 * lookups through the result areas table, and nested collections of records that belong to one
 * result area. Each collection is built from its owning record. It keeps that record's database
 * and a criteria filter on the owner's RecordId, and its Select method merges caller criteria with
 * that filter before it queries its table. Several collections are created lazily by properties
 * through protected virtual factory methods, so a subclass can supply its own collection type.
 * InitializeDatabaseTable attaches the record to the master result areas table once its DataSet
 * carries the database.
 */
using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

public partial class ResultAreaBase
{
	public class ResultAreaPlaceholder
	{
	}
	/// <summary>
	/// A ParentStateSnapshot restores itself onto this record. Any other state object, including
	/// null (the as cast yields null), goes to the base implementation instead.
	/// </summary>
	public override void RestoreParentState(object state)
	{
		ResultAreaBase.ParentStateSnapshot snapshot = state as ResultAreaBase.ParentStateSnapshot;
		if ((System.Object)snapshot != null)
		{
			snapshot.RestoreState(this);
			return ;
		}
		base.RestoreParentState(state);
	}
	/// <summary>
	/// Queries the result areas table. The array cast requires that table's Select to return
	/// ResultArea records.
	/// </summary>
	public static ResultArea[] FindResultAreas(DataSetBase context, RecordSelectCriteria criteria)
	{
		return (ResultArea[])context.TableOf(DataSetBase.RecordType.ResultAreasTable).Select(criteria).ToArray(typeof(ResultArea));
	}
	/// <summary>
	/// Property metadata comes from the database's result areas table, so a record whose Database
	/// is null throws NullReferenceException here.
	/// </summary>
	public override PropertyInfo GetProperty(string name)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.ResultAreasTable).GetPropertyInfo(name);
	}
	public override PropertyInfo[] GetProperties(params string[] names)
	{
		PlannerDatabase database = Database;
		return database.TableOf(DataSetBase.RecordType.ResultAreasTable).GetPropertyInfo(names);
	}
	/// <summary>
	/// Turns DBNull into null. A column name missing from the row makes the DataRow indexer throw
	/// ArgumentException.
	/// </summary>
	public static object GetColumnValueOrNull(DataRow row)
	{
		object value = row[StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>")];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	/// <summary>
	/// Same conversion for a chosen row version. Asking for a version the row lacks, such as
	/// Original on a newly added row, makes the indexer throw.
	/// </summary>
	public static object GetColumnVersionValue(DataRow row, DataRowVersion version)
	{
		object value = row[StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), version];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	/// <summary>
	/// Does nothing when the record has no DataSet or the extended property holds no database. The
	/// cast throws if that entry holds some other type.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = this.DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\x001E;.;8;)?")];
			if (database != null)
				this.SetDatabaseTable(database.MasterResultAreas);
		}
	}
	/// <summary>
	/// Projects held by this result area, drawn from the master projects table. The owner filter is
	/// fixed when the collection is built.
	/// </summary>
	public class ProjectCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		/// <summary>
		/// The database and owner are captured now, so the collection keeps pointing at the
		/// database the record had at construction.
		/// </summary>
		public ProjectCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.MasterProjects;
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		/// <summary>
		/// Combining into a new criteria object leaves both inputs unchanged, so repeated calls do
		/// not pile up filters on ownerCriteria.
		/// </summary>
		public Project3[] SelectProjects(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (Project3[])database.MasterProjects.Select(combined).ToArray(typeof(Project3));
		}
		/// <summary>
		/// CheckCache runs before the lookup. Removing a project that is not in the collection does
		/// nothing, because IndexOfRecord then returns a negative index.
		/// </summary>
		public void RemoveProject(Project3 project)
		{
			this.CheckCache();
			int index = IndexOfRecord(project);
			if (index >= 0)
				this.RemoveAt(index);
		}
		/// <summary>
		/// Calls IndexOfRecord directly, without the CheckCache call that RemoveProject makes
		/// first.
		/// </summary>
		public bool ContainsProject(Project3 project)
		{
			return IndexOfRecord(project) >= 0;
		}
		/// <summary>
		/// InvalidateCache follows AssociateRecord, so contents cached before the association are
		/// not reused.
		/// </summary>
		public void AssociateProject(Project3 project)
		{
			this.AssociateRecord(project);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Unlike the other collections here, this one passes the database and owner criteria to the
	/// RecordCollectionBase constructor instead of keeping its own fields, and it overrides only
	/// GetTable.
	/// </summary>
	public class TasksCollection : RecordCollectionBase
	{
		public TasksCollection(ResultAreaBase resultArea)
			: base(resultArea.Database, OwnerCriteria(resultArea))
		{
		}
		/// <summary>
		/// Static because it runs inside the constructor initializer, before the instance exists.
		/// It builds the same RecordId filter that the other collections create in their
		/// constructors.
		/// </summary>
		private static RecordSelectCriteria OwnerCriteria(ResultAreaBase resultArea)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), resultArea.RecordId);
			return criteria;
		}
		public override IRecordTable GetTable()
		{
			return database.MasterTasks;
		}
	}
	/// <summary>
	/// Result areas from the same master table as the owner itself. They are filtered on a
	/// different column from the other collections' owner filter, with the owner's RecordId as the
	/// value.
	/// </summary>
	public class ChildResultAreaCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ChildResultAreaCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.MasterResultAreas;
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		/// <summary>
		/// The query reads MasterResultAreas, the same table GetTable returns, so collection
		/// contents and query results come from one source.
		/// </summary>
		public ResultArea[] SelectChildResultAreas(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (ResultArea[])database.MasterResultAreas.Select(combined).ToArray(typeof(ResultArea));
		}
		/// <summary>
		/// Follows the same check-cache, find, then remove order as the other Remove methods; an
		/// area that is not found is ignored.
		/// </summary>
		public void RemoveChildResultArea(ResultArea resultArea)
		{
			this.CheckCache();
			int index = IndexOfRecord(resultArea);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsChildResultArea(ResultArea resultArea)
		{
			return IndexOfRecord(resultArea) >= 0;
		}
		public void AssociateChildResultArea(ResultArea resultArea)
		{
			this.AssociateRecord(resultArea);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Wishes come from the wishes table, which is looked up through TableOf on each call rather
	/// than held in a field.
	/// </summary>
	public class WishCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public WishCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.WishesTable);
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		public Wish[] SelectWishes(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			// The cast to Wish[] requires the wishes table to produce Wish records.
			return (Wish[])database.TableOf(DataSetBase.RecordType.WishesTable).Select(combined).ToArray(typeof(Wish));
		}
		public void RemoveWish(Wish wish)
		{
			this.CheckCache();
			int index = IndexOfRecord(wish);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsWish(Wish wish)
		{
			return IndexOfRecord(wish) >= 0;
		}
		public void AssociateWish(Wish wish)
		{
			this.AssociateRecord(wish);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Overrides neither GetTable nor GetSelectCriteria, so both come from RecordCollectionBase.
	/// Its query therefore allows for GetTable returning null.
	/// </summary>
	public class ResultAreaCriteriaCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ResultAreaCriteriaCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public RecordBase[] SelectResultAreaCriteria(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			IRecordTable table = GetTable();
			// A null table gives an empty array instead of an exception. The records are typed
			// only as RecordBase, so callers cast them themselves.
			return table == null ? new RecordBase[0] : (RecordBase[])table.SelectBase(combined).ToArray(typeof(RecordBase));
		}
		public void RemoveResultAreaCriteria(RecordBase criterion)
		{
			this.CheckCache();
			int index = IndexOfRecord(criterion);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsResultAreaCriteria(RecordBase criterion)
		{
			return IndexOfRecord(criterion) >= 0;
		}
		public void AssociateResultAreaCriteria(RecordBase criterion)
		{
			this.AssociateRecord(criterion);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Same shape as ResultAreaCriteriaCollection: the table is whatever the base GetTable
	/// supplies, and scores are handled as plain RecordBase values.
	/// </summary>
	public class ScoreCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ScoreCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public RecordBase[] SelectScores(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			IRecordTable table = GetTable();
			// SelectBase is used because no typed table is named here; a null table again yields a
			// zero-length array.
			return table == null ? new RecordBase[0] : (RecordBase[])table.SelectBase(combined).ToArray(typeof(RecordBase));
		}
		public void RemoveScore(RecordBase score)
		{
			this.CheckCache();
			int index = IndexOfRecord(score);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsScore(RecordBase score)
		{
			return IndexOfRecord(score) >= 0;
		}
		public void AssociateScore(RecordBase score)
		{
			this.AssociateRecord(score);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Evaluations of the result area, handled as RecordBase with the same null-table fallback in
	/// SelectEvaluations.
	/// </summary>
	public class EvaluationCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public EvaluationCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public RecordBase[] SelectEvaluations(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			IRecordTable table = GetTable();
			return table == null ? new RecordBase[0] : (RecordBase[])table.SelectBase(combined).ToArray(typeof(RecordBase));
		}
		/// <summary>
		/// Any RecordBase is accepted, so removal depends only on IndexOfRecord finding the
		/// instance, not on its concrete type.
		/// </summary>
		public void RemoveEvaluation(RecordBase evaluation)
		{
			this.CheckCache();
			int index = IndexOfRecord(evaluation);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsEvaluation(RecordBase evaluation)
		{
			return IndexOfRecord(evaluation) >= 0;
		}
		public void AssociateEvaluation(RecordBase evaluation)
		{
			this.AssociateRecord(evaluation);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Improvement opportunities of the result area. Like scores and evaluations, this collection
	/// relies on the base for its table and selection criteria.
	/// </summary>
	public class ImprovementOpportunityCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ImprovementOpportunityCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public RecordBase[] SelectImprovementOpportunities(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			IRecordTable table = GetTable();
			return table == null ? new RecordBase[0] : (RecordBase[])table.SelectBase(combined).ToArray(typeof(RecordBase));
		}
		public void RemoveImprovementOpportunity(RecordBase opportunity)
		{
			this.CheckCache();
			int index = IndexOfRecord(opportunity);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsImprovementOpportunity(RecordBase opportunity)
		{
			return IndexOfRecord(opportunity) >= 0;
		}
		public void AssociateImprovementOpportunity(RecordBase opportunity)
		{
			this.AssociateRecord(opportunity);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Dreams come from the dreams table and are cast to GoalDream, so that table must return
	/// GoalDream records.
	/// </summary>
	public class DreamCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public DreamCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.DreamsTable);
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		public GoalDream[] SelectDreams(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (GoalDream[])database.TableOf(DataSetBase.RecordType.DreamsTable).Select(combined).ToArray(typeof(GoalDream));
		}
		public void RemoveDream(GoalDream dream)
		{
			this.CheckCache();
			int index = IndexOfRecord(dream);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsDream(GoalDream dream)
		{
			return IndexOfRecord(dream) >= 0;
		}
		public void AssociateDream(GoalDream dream)
		{
			this.AssociateRecord(dream);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Goals table records are returned as ProjectGoal, and GetTable and SelectGoals both look up
	/// the table through TableOf.
	/// </summary>
	public class GoalCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public GoalCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.GoalsTable);
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		public ProjectGoal[] SelectGoals(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (ProjectGoal[])database.TableOf(DataSetBase.RecordType.GoalsTable).Select(combined).ToArray(typeof(ProjectGoal));
		}
		public void RemoveGoal(ProjectGoal goal)
		{
			this.CheckCache();
			int index = IndexOfRecord(goal);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsGoal(ProjectGoal goal)
		{
			return IndexOfRecord(goal) >= 0;
		}
		public void AssociateGoal(ProjectGoal goal)
		{
			this.AssociateRecord(goal);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Principle records from the guiding principles table, filtered on the owner's RecordId like
	/// the other owner-keyed collections.
	/// </summary>
	public class GuidingPrincipleCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public GuidingPrincipleCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable);
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		public Principle[] SelectGuidingPrinciples(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (Principle[])database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Select(combined).ToArray(typeof(Principle));
		}
		public void RemoveGuidingPrinciple(Principle principle)
		{
			this.CheckCache();
			int index = IndexOfRecord(principle);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsGuidingPrinciple(Principle principle)
		{
			return IndexOfRecord(principle) >= 0;
		}
		public void AssociateGuidingPrinciple(Principle principle)
		{
			this.AssociateRecord(principle);
			this.InvalidateCache();
		}
	}
	/// <summary>
	/// Created on first access and then reused, so every caller shares one collection. Its owner
	/// filter reflects RecordId as it was at creation.
	/// </summary>
	public virtual ResultAreaBase.ResultAreaCriteriaCollection ResultAreaCriteria
	{
		get
		{
			if (this.criteriaCollection == null)
				this.criteriaCollection = this.CreateResultAreaCriteriaCollection();
			return this.criteriaCollection;
		}
	}
	/// <summary>
	/// Protected virtual so a subclass can return a derived collection. It is called whenever the
	/// cached field is still null.
	/// </summary>
	protected virtual ResultAreaBase.ResultAreaCriteriaCollection CreateResultAreaCriteriaCollection()
	{
		return new ResultAreaCriteriaCollection(this);
	}
	/// <summary>
	/// Same lazy pattern as ResultAreaCriteria: the factory runs only while scoresCollection is
	/// null.
	/// </summary>
	public virtual ResultAreaBase.ScoreCollection Scores
	{
		get
		{
			if (this.scoresCollection == null)
				this.scoresCollection = this.CreateScoresCollection();
			return this.scoresCollection;
		}
	}
	protected virtual ResultAreaBase.ScoreCollection CreateScoresCollection()
	{
		return new ScoreCollection(this);
	}
	/// <summary>
	/// Lazily created through CreateEvaluationsCollection and cached in evaluationsCollection.
	/// </summary>
	public virtual ResultAreaBase.EvaluationCollection Evaluations
	{
		get
		{
			if (this.evaluationsCollection == null)
				this.evaluationsCollection = this.CreateEvaluationsCollection();
			return this.evaluationsCollection;
		}
	}
	protected virtual ResultAreaBase.EvaluationCollection CreateEvaluationsCollection()
	{
		return new EvaluationCollection(this);
	}
	/// <summary>
	/// Lazily created through CreateImprovementOpportunitiesCollection and then reused for the life
	/// of the record.
	/// </summary>
	public virtual ResultAreaBase.ImprovementOpportunityCollection ImprovementOpportunities
	{
		get
		{
			if (this.improvementsCollection == null)
				this.improvementsCollection = this.CreateImprovementOpportunitiesCollection();
			return this.improvementsCollection;
		}
	}
	protected virtual ResultAreaBase.ImprovementOpportunityCollection CreateImprovementOpportunitiesCollection()
	{
		return new ImprovementOpportunityCollection(this);
	}
	/// <summary>
	/// Lazily created through CreateGoalsCollection, so overriding that method changes the type of
	/// every Goals collection for this record.
	/// </summary>
	public virtual ResultAreaBase.GoalCollection Goals
	{
		get
		{
			if (this.goalsCollection == null)
				this.goalsCollection = this.CreateGoalsCollection();
			return this.goalsCollection;
		}
	}
	protected virtual ResultAreaBase.GoalCollection CreateGoalsCollection()
	{
		return new GoalCollection(this);
	}
	/// <summary>
	/// The object-typed RecordId maps to ResultAreaId. Assigning a value other than a boxed Guid
	/// throws InvalidCastException, and assigning null throws NullReferenceException when it is
	/// unboxed.
	/// </summary>
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return ResultAreaId;
		}
		set
		{
			ResultAreaId = (System.Guid)value;
		}
	}
	[FieldMapping("UserId")]
	[PropertyMapping("UserId")]
	public virtual System.Guid UserId
	{
		get
		{
			object stored = this[1];
			if (stored is System.DBNull)
				return System.Guid.Empty;
			return (System.Guid)stored;
		}
		// Guid.Empty is stored as DBNull, which matches the getter's DBNull-to-Empty mapping. A
		// record with no user and one set to Guid.Empty therefore read the same.
		set
		{
			System.Guid empty = System.Guid.Empty;
			if (empty.Equals(value))
				this[1] = System.DBNull.Value;
			else
				this[1] = value;
		}
	}
	[FieldMapping("Name")]
	[PropertyMapping("Name")]
	public virtual string Name
	{
		// Column 3; a DBNull value reads as an empty string, so callers never get DBNull from this
		// property.
		get
		{
			object stored = this[3];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[3] = value;
		}
	}
	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual string Description
	{
		get
		{
			object stored = this[4];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[4] = value;
		}
	}
	/// <summary>
	/// A DBNull value reads as true, so an area with nothing stored counts as expanded.
	/// </summary>
	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get
		{
			object stored = this[6];
			if (stored is System.DBNull)
				return true;
			return (bool)stored;
		}
		set
		{
			this[6] = value;
		}
	}
	/// <summary>
	/// Stores any int unchanged. The ResultArea override applies its 0–100 clamp on top of this.
	/// </summary>
	[PropertyMapping("Importance")]
	[FieldMapping("Importance")]
	public virtual int Importance
	{
		get
		{
			object stored = this[7];
			if (stored is System.DBNull)
				return 0;
			return (int)stored;
		}
		set
		{
			this[7] = value;
		}
	}
	[PropertyMapping("ImportanceReason")]
	[FieldMapping("ImportanceReason")]
	public virtual string ImportanceReason
	{
		// Column 8; like the other text properties, a DBNull value reads as string.Empty.
		get
		{
			object stored = this[8];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[8] = value;
		}
	}
	[FieldMapping("MissionStatement")]
	[PropertyMapping("MissionStatement")]
	public virtual string MissionStatement
	{
		get
		{
			object stored = this[9];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[9] = value;
		}
	}
	[PropertyMapping("IdealVisionOuterExperience")]
	[FieldMapping("IdealVisionOuterExperience")]
	public virtual string IdealVisionOuterExperience
	{
		get
		{
			object stored = this[10];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[10] = value;
		}
	}
	[FieldMapping("IdealVisionInnerExperience")]
	[PropertyMapping("IdealVisionInnerExperience")]
	public virtual string IdealVisionInnerExperience
	{
		get
		{
			object stored = this[11];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[11] = value;
		}
	}
	[FieldMapping("Strengths")]
	[PropertyMapping("")]
	public virtual string Strengths
	{
		get
		{
			object stored = this[13];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[13] = value;
		}
	}
	[PropertyMapping("Weaknesses")]
	[FieldMapping("Weaknesses")]
	public virtual string Weaknesses
	{
		get
		{
			object stored = this[14];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[14] = value;
		}
	}
	[PropertyMapping("Opportunities")]
	[FieldMapping("Opportunities")]
	public virtual string Opportunities
	{
		get
		{
			object stored = this[15];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[15] = value;
		}
	}
	[PropertyMapping("Threats")]
	[FieldMapping("Threats")]
	public virtual string Threats
	{
		get
		{
			object stored = this[16];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[16] = value;
		}
	}
	[PropertyMapping("Baseline")]
	[FieldMapping("Baseline")]
	public virtual string Baseline
	{
		get
		{
			object stored = this[17];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[17] = value;
		}
	}
	/// <summary>
	/// Caches the resolved resource together with the key it was looked up by. The cached resource
	/// is returned only while DefaultResourceId equals that key; the key is boxed, so Equals
	/// compares Guid values. Otherwise the cache is cleared and the resource is fetched again from
	/// MasterResources.
	/// </summary>
	public virtual Resource2 DefaultResource
	{
		get
		{
			object key = this.DefaultResourceId;
			if ((System.Object)(this.defaultResourceCache) != null)
			{
				if (key != null && key.Equals(this.defaultResourceCacheKey))
					return this.defaultResourceCache;
				else
				{
					this.defaultResourceCache = null;
					this.defaultResourceCacheKey = key;
				}
			}
			// If Database is null, the cleared cache stays null and the property returns null.
			PlannerDatabase database = this.Database;
			if (database != null)
			{
				this.defaultResourceCache = (Resource2)database.MasterResources[key];
				this.defaultResourceCacheKey = key;
			}
			return this.defaultResourceCache;
		}
	}
	/// <summary>
	/// The getter builds a new wrapper from this record on every read. The setter copies Name and
	/// IsExpanded from the wrapper, and null resets them to the values an unset record reads as: an
	/// empty string and true.
	/// </summary>
	[PropertyMapping("Name")]
	public virtual ResultAreaBase.NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new ResultAreaBase.NameLevelExpansion(this);
		}
		set
		{
			if ((System.Object)value != null)
			{
				Name = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				Name = string.Empty;
				IsExpanded = true;
			}
		}
	}
	public override int RecordType
	{
		get
		{
			// Type code 0x1A (26), one above the category code 0x19.
			return 0x1a;
		}
	}
	public static int IsDetailsEnabled()
	{
		return 0x1a;
	}
	public virtual ResultAreaRecordCollection Collection
	{
		get
		{
			// The cast throws InvalidCastException if ParentCollection holds a different
			// collection type.
			return (ResultAreaRecordCollection)this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}
	public virtual PlannerDatabase Database
	{
		get
		{
			// Cast of the untyped base database. Collections built from this record take their
			// database from here.
			return (PlannerDatabase)this.DatabaseBase;
		}
	}
}
