using System;
using System.Data.Common;
using Dalriza.Record;
using Dalriza.Achieve.PTA;

/// <summary>
/// Provides CRUD access to PTA_TASK records
/// </summary>
public partial class TaskRecordList : DataViewRecordList 
{
	/// <summary>
	/// Initializes a new instance of the <see cref="TaskRecordList"/> class
	/// with a given set of conditions relating to the records that
	/// should be managed by this instance and a
	/// <see cref="PlannerDatabase"/>.
	/// </summary>
	/// <param name="Database">The database which contains the
	/// PTA_TASK records that this instance should manage</param>
	/// <param name="initialSelectCriteria">A set of conditions that
	/// should be used to determine which records should be managed
	/// by this instance</param>
	public TaskRecordList(PlannerDatabase Database, RecordSelectCriteria initialSelectCriteria) 
	{
		database = Database;
		Database.TableOf(DataSetBase.RecordType.TasksTable).InitializeList(this, initialSelectCriteria);
		Initialize();
	}
		
		public virtual void FilterOnProjectId(object indicatedValue) 
		{
			RemoveSelectCriteria("");
			if (indicatedValue != null)
			{
				RecordSelectCriteria selectCriteria = new RecordSelectCriteria("", true);
				selectCriteria.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), StringDecoder.DecodeString("g"), indicatedValue);
				AddSelectCriteria(selectCriteria);
			}
			DefaultProjectId = indicatedValue;
			Refresh();
		}
		public virtual void FilterOnParentTaskId(object indicatedValue) 
		{
			RemoveSelectCriteria("");
			if (indicatedValue != null)
			{
				RecordSelectCriteria selectCriteria = new RecordSelectCriteria("", true);
				selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u000E;)1\u0013>"), StringDecoder.DecodeString("g"), indicatedValue);
				AddSelectCriteria(selectCriteria);
			}
			DefaultParentTaskId = indicatedValue;
			Refresh();
		}
	/// <summary>
	/// Overridden.
	/// </summary>
	public override string GetNameLevelExpansionColumn() 
	{
		return StringDecoder.DecodeString("\u0014;7?");
	}
	/// <summary>
	/// Overridden.  See <see cref="Dalriza.Record.RecordCollection.GetRecordComponentType()"/>.
	/// </summary>
	/// <returns>The generated Record class type that should be used
	/// to instantiate records</returns>
	protected override System.Type GetRecordComponentType() {
		return typeof(TaskRecord);
	}
	/// <summary>
	/// See <see cref="Dalriza.Record.RecordCollection.HasNameLevelExpansionColumn"/>.
	/// </summary>
	public override bool HasNameLevelExpansionColumn 
	{ 
		get
		{ 
			return true;
		} 
	}

	/// <summary>
	/// See <see cref="Dalriza.Record.RecordCollection.SupportsParentChildRelationships"/>.
	/// </summary>
	public override bool SupportsParentChildRelationships 
	{ 
		get
		{ 
			return true;
		} 
	}

	/// <summary>
	/// The default value to use for the ProjectId field when inserting a new record
	/// </summary>
	public virtual object DefaultProjectId
	{
		get
		{
			return defaultProjectId;
		}
		set
		{
			defaultProjectId = value;
		}
	}

	/// <summary>
	/// The default value to use for the ParentTaskId field when inserting a new record
	/// </summary>
	public virtual object DefaultParentTaskId
	{
		get
		{
			return this.defaultParentTaskId;
		}
		set
		{
			this.defaultParentTaskId = value;
		}
	}

	/// <summary>
	/// This RecordCollection's database handler
	/// </summary>
	public virtual PlannerDatabase Database
	{
		get
		{
			return database;
		}
		set
		{
			database = value;
		}
	}

	/// <summary>
	/// See <see cref="Dalriza.Record.RecordCollection.DatabaseBase"/>.
	/// </summary>
	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return database;
		}
	}

	/// <summary>
	/// See <see cref="Dalriza.Record.RecordCollection.DatabaseTable"/>.
	/// </summary>
	public override IRecordTable DatabaseTable
	{
		get
		{
			return database.TableOf(DataSetBase.RecordType.TasksTable);
		}
	}
}
