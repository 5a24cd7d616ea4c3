using System;
using Dalriza.Record;

// The stored keys of a project contact that ProjectContact (ProjectContact.ColumnsAndList.cs) and the contact's collections read and set
// (the id in field 0, the project, contact and parent by column), the caches of its related records, and the
// values its child collection and its list keep.
public partial class ProjectContact
{
	private Project3 project;
	private object projectKey;
	private Person2 contact;
	private object contactKey;
	private ProjectContact masterParentProjectContact;
	private object masterParentProjectContactKey;
	private ProjectContactChildCollection child;

	[FieldMapping("AssociationId")]
	public virtual Guid AssociationId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ContactId")]
	public virtual Guid ContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentProjectContactId")]
	public virtual Guid ParentProjectContactId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class ChildProjectContactCollection
	{
		private PlannerDatabase database;
		private ProjectContact owner;
		private RecordSelectCriteria ownerCriteria;

		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}

		public override IRecordTable GetTable()
		{
			return database.TableOf(DataSetBase.RecordType.ProjectContactsTable);
		}
	}
}

public partial class ProjectContactList
{
	private PlannerDatabase database;
	private object defaultProjectId;
	private object defaultContactId;
	private object defaultParentProjectContactId;
}

public partial class ProjectContact
{
	public partial class ProjectContactChildCollection
	{
		private PlannerDatabase DatabaseSource;
		private ProjectContact ParentKV;
	}

	public partial class ProjectContactParentState
	{
		private Guid ProjectId;
	}
}
