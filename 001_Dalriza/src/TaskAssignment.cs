using System;
using System.Data;
using Dalriza.Record;

/// <summary>
/// An assignment of a work resource to a task: one row of the task work resource table (its id,
/// the task's id, the resource's id and the assignment: the resource's effort on the task, or -1
/// when the resource is shared).
/// </summary>
public class TaskAssignment : RecordBase
{
	/// <summary>The column names of the task work resource table.</summary>
	public static class Columns
	{
		public static readonly string AssociationId = StringDecoder.DecodeString("\u001B))593;.354\u0013>");
		public static readonly string TaskId = StringDecoder.DecodeString("\u000E;)1\u0013>");
		public static readonly string ResourceId = StringDecoder.DecodeString("\u0008?)5/(9?\u0013>");
		public static readonly string Assignment = StringDecoder.DecodeString("\u001B))3=47?4.");
	}

	private Resource2 masterResource;

	public TaskAssignment(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).InitializeRecord(this);
	}

	public TaskAssignment(TaskAssignment original)
	{
		original.Database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable).DuplicateRecord(original, this);
	}

	public TaskAssignment(DataRowView row) : base(row)
	{
	}

	protected TaskAssignment(DataRow row) : base(row)
	{
		if (!RecordBase.IsValidId(AssociationId))
			AssociationId = Guid.NewGuid();
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.TaskWorkResourcesTable));
		}
	}

	public override object RecordId
	{
		get { return AssociationId; }
		set { AssociationId = (Guid)value; }
	}

	public override int RecordType
	{
		get { return (int)DataSetBase.RecordType.TaskWorkResourcesTable; }
	}

	public virtual Guid AssociationId
	{
		get { return this[Columns.AssociationId] is Guid ? (Guid)this[Columns.AssociationId] : Guid.Empty; }
		set { this[Columns.AssociationId] = value; }
	}

	public virtual Guid TaskId
	{
		get { return this[Columns.TaskId] is Guid ? (Guid)this[Columns.TaskId] : Guid.Empty; }
		set { this[Columns.TaskId] = value; }
	}

	public virtual Guid ResourceId
	{
		get { return this[Columns.ResourceId] is Guid ? (Guid)this[Columns.ResourceId] : Guid.Empty; }
		set
		{
			this[Columns.ResourceId] = value;
			masterResource = null;
		}
	}

	/// <summary>The resource's effort on the task, -1 when the resource is shared.</summary>
	public virtual int Assignment
	{
		get { return this[Columns.Assignment] is int ? (int)this[Columns.Assignment] : -1; }
		set { this[Columns.Assignment] = value; }
	}

	/// <summary>The work resource assigned.</summary>
	public virtual Resource2 MasterResource
	{
		get
		{
			if (masterResource == null && Database != null && ResourceId != Guid.Empty)
				masterResource = Database.TableOf(DataSetBase.RecordType.WorkResourcesTable)[ResourceId] as Resource2;
			return masterResource;
		}
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public class TaskAssignmentDefaults
	{
	}
}

/// <summary>A resource and the assignment typed for it ("name; effort").</summary>
public class AssignmentDefinition
{
	private Guid resourceId;
	private int assignment = -1;

	public Guid ResourceId
	{
		get { return resourceId; }
		set { resourceId = value; }
	}

	/// <summary>The effort, -1 when the resource is shared.</summary>
	public int Assignment
	{
		get { return assignment; }
		set { assignment = value; }
	}
}
