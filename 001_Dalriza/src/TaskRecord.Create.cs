using System;
using System.Data;

// The constructors of the task record that its users call (new task in a database, copy,
// record over a loaded row), as the other record classes of the data file have them.
public partial class TaskRecord
{
	/// <summary>A new task: its own row in the tasks table of the database, with a new id.</summary>
	public TaskRecord(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.TasksTable).InitializeRecord(this);
	}

	/// <summary>A copy of the task: the source's values in a new row under a new id.</summary>
	public TaskRecord(TaskRecord source)
	{
		source.Database.TableOf(DataSetBase.RecordType.TasksTable).DuplicateRecord(source, this);
	}

	/// <summary>The record over a row of the tasks table.</summary>
	public TaskRecord(DataRow row) : base(row)
	{
		if (!RecordBase.IsValidId(TaskId))
		{
			TaskId = Guid.NewGuid();
		}
	}
}
