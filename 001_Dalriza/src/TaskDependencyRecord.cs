using System;
using System.Data;
using Dalriza;
using Dalriza.Achieve.PTA.TaskScheduling;

/// <summary>
/// The record over a row of the task dependencies table: which task depends on which, how
/// (the dependency type) and with what lag. TaskDependency builds on it.
/// </summary>
public abstract class TaskDependencyRecord : RecordBase
{
	protected TaskDependencyRecord(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.TaskDependenciesTable).InitializeRecord(this);
	}

	protected TaskDependencyRecord(TaskDependencyRecord source)
	{
		source.Database.TableOf(DataSetBase.RecordType.TaskDependenciesTable).DuplicateRecord(source, this);
	}

	protected TaskDependencyRecord(DataRow row) : base(row)
	{
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.TaskDependenciesTable));
		}
	}

	public override object RecordId
	{
		get { return DependencyId; }
		set { DependencyId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.TaskDependenciesTable; }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public virtual Guid DependencyId
	{
		get { return GuidField(StringDecoder.DecodeString("\u001E?*?4>?49#\u0013>")); }
		set { this[StringDecoder.DecodeString("\u001E?*?4>?49#\u0013>")] = value; }
	}

	public virtual Guid DependentTaskId
	{
		get { return GuidField(StringDecoder.DecodeString("\u001E?*?4>?4.\u000E;)1\u0013>")); }
		set { this[StringDecoder.DecodeString("\u001E?*?4>?4.\u000E;)1\u0013>")] = value; }
	}

	public virtual Guid ProviderTaskId
	{
		get { return GuidField(StringDecoder.DecodeString("\n(5,3>?(\u000E;)1\u0013>")); }
		set { this[StringDecoder.DecodeString("\n(5,3>?(\u000E;)1\u0013>")] = value; }
	}

	public virtual TaskDependencyType Type
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E#*?")];
			return value is DBNull ? TaskDependencyType.FinishToStart : (TaskDependencyType)(int)value;
		}
		set { this[StringDecoder.DecodeString("\u000E#*?")] = (int)value; }
	}

	/// <summary>The lag between the providing and the dependent task (kept in minutes).</summary>
	public virtual Duration Lag
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u0016;=")];
			return value is DBNull ? Duration.Zero : new Duration((int)value);
		}
		set { this[StringDecoder.DecodeString("\u0016;=")] = value.RecordTypeId(); }
	}

	public virtual TimeDurationUnits LagUnits
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u0016;=\u000F43.)")];
			return value is DBNull ? default(TimeDurationUnits) : (TimeDurationUnits)(byte)value;
		}
		set { this[StringDecoder.DecodeString("\u0016;=\u000F43.)")] = (byte)value; }
	}

	/// <summary>The lag as the text the user types and reads.</summary>
	public abstract string LagText { get; set; }

	public virtual TaskRecord DependentTask
	{
		get { return FindTask(DependentTaskId); }
	}

	public virtual TaskRecord ProviderTask
	{
		get { return FindTask(ProviderTaskId); }
	}

	private TaskRecord FindTask(Guid taskId)
	{
		PlannerDatabase database = Database;
		if (database == null || !RecordBase.IsValidId(taskId))
			return null;
		return database.MasterTasks[taskId] as TaskRecord;
	}

	private Guid GuidField(string column)
	{
		object value = this[column];
		return value is DBNull ? Guid.Empty : (Guid)value;
	}
}
