using System;
using System.Data;
using System.Reflection;
using Dalriza.Record;

public partial class ResultAreaBase : RecordDetailsForm
{
	public class ResultAreaPlaceholder
	{
	}
	public class ParentStateSnapshot : TimeChartMainForm
	{
		public ParentStateSnapshot(object parentId, ResultAreaBase resultArea):base(parentId)
		{
			SaveState(resultArea);
		}
		public virtual void SaveState(ResultAreaBase resultArea)
		{
			base.a(resultArea.ParentResultAreaId);
			this.a = resultArea.CategoryId;
		}
		public virtual void RestoreState(ResultAreaBase resultArea)
		{
			resultArea.ParentResultAreaId = (System.Guid)base.a();
			resultArea.CategoryId = this.a;
		}
	}
	public override object SaveParentState()
	{
		return new ResultAreaBase.ParentStateSnapshot(this.ParentResultAreaId, this);
	}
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
	public static ResultArea FindResultArea(DatabaseContext context, System.Guid id)
	{
		return context.a().a().a(id);
	}
	public static ResultArea[] FindResultAreas(DatabaseContext context, RecordSelectCriteria criteria)
	{
		return context.a().a().a(criteria);
	}
	public override PropertyInfo GetProperty(string name)
	{
		AchieveDatabase database = Database;
		return ((DatabaseContext)database).a().a().a(name);
	}
	public override PropertyInfo[] GetProperties(params string[] names)
	{
		AchieveDatabase database = Database;
		return ((DatabaseContext)database).a().a().a(names);
	}
	public static object GetColumnValueOrNull(DataRow row)
	{
		object value = row[StringLookup.a("\x0008?)/6.\x001B(?;\x0013>")];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public static object GetColumnVersionValue(DataRow row, DataRowVersion version)
	{
		object value = row[StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), version];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public override void SetExpansionState(bool expanded)
	{
		this.IsExpanded = expanded;
	}
	public override bool GetExpansionState()
	{
		return this.IsExpanded;
	}
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = this.DataSet;
		if (dataSet != null)
		{
			AchieveDatabase database = (AchieveDatabase)dataSet.ExtendedProperties[StringLookup.a("\x001E;.;8;)?")];
			if (database != null)
				this.SetDatabaseTable(((DatabaseContext)database).a().a());
		}
	}
	public class ProjectCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ProjectCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public Project[] SelectProjects(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveProject(Project project)
		{
			this.CheckCache();
			int index = jfz(project);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsProject(Project project)
		{
			return jfz(project) >= 0;
		}
		public void AssociateProject(Project project)
		{
			this.AssociateRecord(project);
			this.InvalidateCache();
		}
	}
	public class ChildResultAreaCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ChildResultAreaCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\n;(?4.\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public ResultArea[] SelectChildResultAreas(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveChildResultArea(ResultArea resultArea)
		{
			this.CheckCache();
			int index = jgb(resultArea);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsChildResultArea(ResultArea resultArea)
		{
			return jgb(resultArea) >= 0;
		}
		public void AssociateChildResultArea(ResultArea resultArea)
		{
			this.AssociateRecord(resultArea);
			this.InvalidateCache();
		}
	}
	public class WishCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public WishCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public MotivationWish[] SelectWishes(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveWish(MotivationWish wish)
		{
			this.CheckCache();
			int index = jgd(wish);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsWish(MotivationWish wish)
		{
			return jgd(wish) >= 0;
		}
		public void AssociateWish(MotivationWish wish)
		{
			this.AssociateRecord(wish);
			this.InvalidateCache();
		}
	}
	public class ResultAreaCriteriaCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ResultAreaCriteriaCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public CriterionRecord[] SelectResultAreaCriteria(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveResultAreaCriteria(CriterionRecord criterion)
		{
			this.CheckCache();
			int index = jgf(criterion);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsResultAreaCriteria(CriterionRecord criterion)
		{
			return jgf(criterion) >= 0;
		}
		public void AssociateResultAreaCriteria(CriterionRecord criterion)
		{
			this.AssociateRecord(criterion);
			this.InvalidateCache();
		}
	}
	public class ScoreCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ScoreCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public ScoreRecord[] SelectScores(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveScore(ScoreRecord score)
		{
			this.CheckCache();
			int index = jgh(score);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsScore(ScoreRecord score)
		{
			return jgh(score) >= 0;
		}
		public void AssociateScore(ScoreRecord score)
		{
			this.AssociateRecord(score);
			this.InvalidateCache();
		}
	}
	public class EvaluationCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public EvaluationCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public EvaluationRecord[] SelectEvaluations(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveEvaluation(EvaluationRecord evaluation)
		{
			this.CheckCache();
			int index = jgj(evaluation);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsEvaluation(EvaluationRecord evaluation)
		{
			return jgj(evaluation) >= 0;
		}
		public void AssociateEvaluation(EvaluationRecord evaluation)
		{
			this.AssociateRecord(evaluation);
			this.InvalidateCache();
		}
	}
	public class ImprovementOpportunityCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public ImprovementOpportunityCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public ImprovementOpportunityRecord[] SelectImprovementOpportunities(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveImprovementOpportunity(ImprovementOpportunityRecord opportunity)
		{
			this.CheckCache();
			int index = jgl(opportunity);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsImprovementOpportunity(ImprovementOpportunityRecord opportunity)
		{
			return jgl(opportunity) >= 0;
		}
		public void AssociateImprovementOpportunity(ImprovementOpportunityRecord opportunity)
		{
			this.AssociateRecord(opportunity);
			this.InvalidateCache();
		}
	}
	public class DreamCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public DreamCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public GoalDream[] SelectDreams(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveDream(GoalDream dream)
		{
			this.CheckCache();
			int index = jgn(dream);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsDream(GoalDream dream)
		{
			return jgn(dream) >= 0;
		}
		public void AssociateDream(GoalDream dream)
		{
			this.AssociateRecord(dream);
			this.InvalidateCache();
		}
	}
	public class GoalCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public GoalCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public Goal2[] SelectGoals(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveGoal(Goal2 goal)
		{
			this.CheckCache();
			int index = jgp(goal);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsGoal(Goal2 goal)
		{
			return jgp(goal) >= 0;
		}
		public void AssociateGoal(Goal2 goal)
		{
			this.AssociateRecord(goal);
			this.InvalidateCache();
		}
	}
	public class GuidingPrincipleCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private ResultAreaBase owner;
		private RecordSelectCriteria ownerCriteria;
		public GuidingPrincipleCollection(ResultAreaBase resultArea)
		{
			database = resultArea.Database;
			owner = resultArea;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0008?)/6.\x001B(?;\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public Principle[] SelectGuidingPrinciples(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveGuidingPrinciple(Principle principle)
		{
			this.CheckCache();
			int index = jgr(principle);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsGuidingPrinciple(Principle principle)
		{
			return jgr(principle) >= 0;
		}
		public void AssociateGuidingPrinciple(Principle principle)
		{
			this.AssociateRecord(principle);
			this.InvalidateCache();
		}
	}
	public virtual ResultAreaBase.ProjectCollection Projects
	{
		get
		{
			if (this.projectsCollection == null)
				this.projectsCollection = this.CreateProjectsCollection();
			return this.projectsCollection;
		}
	}
	protected virtual ResultAreaBase.ProjectCollection CreateProjectsCollection()
	{
		return new ProjectCollection(this);
	}
	public virtual ResultAreaBase.ChildResultAreaCollection ChildResultAreas
	{
		get
		{
			if (this.childAreasCollection == null)
				this.childAreasCollection = this.CreateChildResultAreasCollection();
			return this.childAreasCollection;
		}
	}
	protected virtual ResultAreaBase.ChildResultAreaCollection CreateChildResultAreasCollection()
	{
		return new ChildResultAreaCollection(this);
	}
	public virtual ResultAreaBase.WishCollection Wishes
	{
		get
		{
			if (this.wishesCollection == null)
				this.wishesCollection = this.CreateWishesCollection();
			return this.wishesCollection;
		}
	}
	protected virtual ResultAreaBase.WishCollection CreateWishesCollection()
	{
		return new WishCollection(this);
	}
	public virtual ResultAreaBase.ResultAreaCriteriaCollection ResultAreaCriteria
	{
		get
		{
			if (this.criteriaCollection == null)
				this.criteriaCollection = this.CreateResultAreaCriteriaCollection();
			return this.criteriaCollection;
		}
	}
	protected virtual ResultAreaBase.ResultAreaCriteriaCollection CreateResultAreaCriteriaCollection()
	{
		return new ResultAreaCriteriaCollection(this);
	}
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
	public virtual ResultAreaBase.DreamCollection Dreams
	{
		get
		{
			if (this.dreamsCollection == null)
				this.dreamsCollection = this.CreateDreamsCollection();
			return this.dreamsCollection;
		}
	}
	protected virtual ResultAreaBase.DreamCollection CreateDreamsCollection()
	{
		return new DreamCollection(this);
	}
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
	public virtual ResultAreaBase.GuidingPrincipleCollection GuidingPrinciples
	{
		get
		{
			if (this.principlesCollection == null)
				this.principlesCollection = this.CreateGuidingPrinciplesCollection();
			return this.principlesCollection;
		}
	}
	protected virtual ResultAreaBase.GuidingPrincipleCollection CreateGuidingPrinciplesCollection()
	{
		return new GuidingPrincipleCollection(this);
	}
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
	public override object ParentId
	{
		get
		{
			return ParentResultAreaId;
		}
	}
	[TimeChart("UserId")]
	[BusyAppointment("UserId")]
	public virtual System.Guid UserId
	{
		get
		{
			object stored = this[1];
			if (stored is System.DBNull)
				return System.Guid.Empty;
			return (System.Guid)stored;
		}
		set
		{
			System.Guid empty = System.Guid.Empty;
			if (empty.Equals(value))
				this[1] = System.DBNull.Value;
			else
				this[1] = value;
		}
	}
	[TimeChart("Name")]
	[BusyAppointment("Name")]
	public virtual string Name
	{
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
	[TimeChart("Description")]
	[BusyAppointment("Description")]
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
	[TimeChart("IsExpanded")]
	[BusyAppointment("IsExpanded")]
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
	[BusyAppointment("Importance")]
	[TimeChart("Importance")]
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
	[BusyAppointment("ImportanceReason")]
	[TimeChart("ImportanceReason")]
	public virtual string ImportanceReason
	{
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
	[TimeChart("MissionStatement")]
	[BusyAppointment("MissionStatement")]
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
	[BusyAppointment("IdealVisionOuterExperience")]
	[TimeChart("IdealVisionOuterExperience")]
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
	[TimeChart("IdealVisionInnerExperience")]
	[BusyAppointment("IdealVisionInnerExperience")]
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
	[TimeChart("")]
	[BusyAppointment("")]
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
	[BusyAppointment("Weaknesses")]
	[TimeChart("Weaknesses")]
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
	[BusyAppointment("Opportunities")]
	[TimeChart("Opportunities")]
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
	[BusyAppointment("Threats")]
	[TimeChart("Threats")]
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
	[BusyAppointment("Baseline")]
	[TimeChart("Baseline")]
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
	public virtual Category Category
	{
		get
		{
			object key = this.CategoryId;
			if ((System.Object)(this.categoryCache) != null)
			{
				if (key != null && key.Equals(this.categoryCacheKey))
					return this.categoryCache;
				else
				{
					this.categoryCache = null;
					this.categoryCacheKey = key;
				}
			}
			AchieveDatabase database = this.Database;
			if (database != null)
			{
				this.categoryCache = ((DatabaseContext)database).a().a().a(key);
				this.categoryCacheKey = key;
			}
			return this.categoryCache;
		}
	}
	public virtual ResultArea MasterParentResultArea
	{
		get
		{
			object key = this.ParentResultAreaId;
			if ((System.Object)(this.parentAreaCache) != null)
			{
				if (key != null && key.Equals(this.parentAreaCacheKey))
					return this.parentAreaCache;
				else
				{
					this.parentAreaCache = null;
					this.parentAreaCacheKey = key;
				}
			}
			AchieveDatabase database = this.Database;
			if (database != null)
			{
				this.parentAreaCache = ((DatabaseContext)database).a().a().a(key);
				this.parentAreaCacheKey = key;
			}
			return this.parentAreaCache;
		}
	}
	public virtual LabelStyle LabelDataRecord
	{
		get
		{
			object key = this.LabelDataId;
			if ((System.Object)(this.labelDataCache) != null)
			{
				if (key != null && key.Equals(this.labelDataCacheKey))
					return this.labelDataCache;
				else
				{
					this.labelDataCache = null;
					this.labelDataCacheKey = key;
				}
			}
			AchieveDatabase database = this.Database;
			if (database != null)
			{
				this.labelDataCache = ((DatabaseContext)database).a().a().a(key);
				this.labelDataCacheKey = key;
			}
			return this.labelDataCache;
		}
	}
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
			AchieveDatabase database = this.Database;
			if (database != null)
			{
				this.defaultResourceCache = ((DatabaseContext)database).a().a().a(key);
				this.defaultResourceCacheKey = key;
			}
			return this.defaultResourceCache;
		}
	}
	[BusyAppointment("Name")]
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
			return (ResultAreaRecordCollection)this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}
	public virtual AchieveDatabase Database
	{
		get
		{
			return (AchieveDatabase)this.DatabaseBase;
		}
	}
}
