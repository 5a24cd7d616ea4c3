using System;
using Dalriza.Record;

// The caches of a task's related records and child collections that TaskRecord.cs reads and no
// file declares, the fields of its child collections, and the reading of an enumeration value
// back from the text DescriptionOf gives.
public partial class TaskRecord
{
	private Project3 hhs;
	private object hht;
	private TaskRecord hhu;
	private object hhv;
	private ChildTasksCollection hhw;
	private DependentTaskDependenciesCollection hhx;
	private ProviderTaskDependenciesCollection hhy;
	private TaskWorkResourcesCollection hhz;
	private TaskContactsCollection hia;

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
		private PlannerDatabase hjx;
		private TaskRecord hjy;
		private RecordSelectCriteria hjz;
	}

	public partial class DependentTaskDependenciesCollection
	{
		private PlannerDatabase hka;
		private TaskRecord hkb;
		private RecordSelectCriteria hkc;
	}

	public partial class ProviderTaskDependenciesCollection
	{
		private PlannerDatabase hkd;
		private TaskRecord hke;
		private RecordSelectCriteria hkf;
	}

	public partial class TaskWorkResourcesCollection
	{
		private PlannerDatabase hkg;
		private TaskRecord hkh;
		private RecordSelectCriteria hki;
	}

	public partial class TaskContactsCollection
	{
		private PlannerDatabase hkj;
		private TaskRecord hkk;
		private RecordSelectCriteria hkl;
	}
}
