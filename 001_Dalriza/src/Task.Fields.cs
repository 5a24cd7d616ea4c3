using System;

// The caches and stored fields of the task and task-contact records of Task.cs that no
// other part declares, and the constructor Task calls on TaskRecord.
public partial class TaskRecord
{
	/// <summary>A task record that gets its row afterwards (from its table, by the derived class).</summary>
	protected TaskRecord()
	{
	}
}

public partial class Task
{
	private Project3 cachedProject;
	private object lProjectId;
	private ResultArea cachedDirectResultArea;
	private object lResultAreaId;
	private Task cachedMasterParentTask;
	private object lParentTaskId;
	private ChildTasksCollection ChildTasksProp;
	private DependentTaskDependenciesCollection DependentTaskDependenciesProp;
	private ProviderTaskDependenciesCollection ProviderTaskDependenciesProp;
	private TaskWorkResourcesCollection TaskWorkResourcesProp;
	private TaskContactsCollection TaskContactsProp;
	private AttachmentsCollection AttachmentsProp;
}

public partial class TaskContactRecord
{
	private Task cachedTask;
	private object lTaskId;
	private Contact cachedContact;
	private object lContactId;
	private ProjectContact2 cachedMasterParentTaskContact;
	private object lParentTaskContactId;
	private ChildTaskContactsCollection ChildTaskContactsProp;

	[FieldMapping("TaskContactId")]
	public virtual Guid TaskContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u000E;)1\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u000E;)1\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("TaskId")]
	public virtual Guid TaskId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u000E;)1\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u000E;)1\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ContactId")]
	public virtual Guid ContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentTaskContactId")]
	public virtual Guid ParentTaskContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u000E;)1\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u000E;)1\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Association")]
	public virtual string Association
	{
		get
		{
			object value = this["Association"];
			return value is DBNull ? String.Empty : (string)value;
		}
		set { this["Association"] = value; }
	}

	[FieldMapping("IsExpanded")]
	public virtual bool IsExpanded
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>")];
			return value is DBNull ? true : (bool)value;
		}
		set { this[StringDecoder.DecodeString("\u0013)\u001F\"*;4>?>")] = value; }
	}

	/// <summary>A task contact's name together with its expansion state, as the outline column shows it.</summary>
	public class TaskContactNameLevelCombo : GridRecord.ExpansionValue
	{
		public TaskContactNameLevelCombo(TaskContactRecord record)
			: base(record.IsExpanded, record.Name, record)
		{
		}
	}
}
