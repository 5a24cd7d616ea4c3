using System;

/// <summary>
/// Look-up of records by id in the tables of the data file (tasks, projects, result areas).
/// </summary>
public abstract partial class DataSetBase
{
	public RecordCache GetCache()
	{
		return new RecordCache((PlannerDatabase) this);
	}

	public class RecordCache
	{
		private readonly PlannerDatabase database;

		public RecordCache(PlannerDatabase database)
		{
			this.database = database;
		}

		public RecordFinder<TaskRecord> GetTasks()
		{
			return new RecordFinder<TaskRecord>(database.TableOf(RecordType.TasksTable));
		}

		public RecordFinder<Project3> GetProjects()
		{
			return new RecordFinder<Project3>(database.TableOf(RecordType.ProjectsTable));
		}

		public RecordFinder<ResultArea> GetResultAreas()
		{
			return new RecordFinder<ResultArea>(database.TableOf(RecordType.ResultAreasTable));
		}
	}

	/// <summary>The records of one table, found by id.</summary>
	public class RecordFinder<T> where T : class
	{
		private readonly DataTableHandler table;

		public RecordFinder(DataTableHandler table)
		{
			this.table = table;
		}

		/// <summary>The record with the id, or null.</summary>
		public T Find(Guid id)
		{
			return table[id] as T;
		}

		/// <summary>The record with the id (boxed), or null.</summary>
		public T Find(object id)
		{
			return table[id] as T;
		}
	}
}
