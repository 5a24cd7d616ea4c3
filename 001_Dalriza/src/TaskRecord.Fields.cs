using System;
using Dalriza.Record;

// The caches of a task's related records and child collections that TaskRecord.cs reads and no
// file declares, the fields of its child collections, and the reading of an enumeration value
// back from the text DescriptionOf gives.
public partial class TaskRecord
{
	private Project3 project;
	private object projectKey;
	private TaskRecord masterParentTask;
	private object masterParentTaskKey;
	private ChildTasksCollection childTasks;
	private DependentTaskDependenciesCollection dependentTaskDependencies;
	private ProviderTaskDependenciesCollection providerTaskDependencies;
	private TaskWorkResourcesCollection taskWorkResources;
	private TaskContactsCollection taskContacts;

	/// <summary>
	/// The member of the enumeration whose description (or name) is the text, letter case ignored.
	/// </summary>
	internal static object ValueOfDescription(Type enumType, string text)
	{
		foreach (Enum value in Enum.GetValues(enumType))
		{
			if (string.Equals(DescriptionOf(value), text, StringComparison.OrdinalIgnoreCase))
				return value;
		}
		return Enum.Parse(enumType, text, true);
	}

	public partial class ChildTasksCollection
	{
		private PlannerDatabase database;
		private TaskRecord owner;
		private RecordSelectCriteria ownerCriteria;
	}

	public partial class DependentTaskDependenciesCollection
	{
		private PlannerDatabase database;
		private TaskRecord owner;
		private RecordSelectCriteria ownerCriteria;
	}

	public partial class ProviderTaskDependenciesCollection
	{
		private PlannerDatabase database;
		private TaskRecord owner;
		private RecordSelectCriteria ownerCriteria;
	}

	public partial class TaskWorkResourcesCollection
	{
		private PlannerDatabase database;
		private TaskRecord owner;
		private RecordSelectCriteria ownerCriteria;
	}

	public partial class TaskContactsCollection
	{
		private PlannerDatabase database;
		private TaskRecord owner;
		private RecordSelectCriteria ownerCriteria;
	}
}
