using System;

// The stored fields of a project contact that the rest of ProjectContactRecord reads and sets, the caches of its
// related records, and its name-and-expansion value and child collection.
public partial class ProjectContactRecord
{
	private Project3 projectField;
	private object projectIdField;
	private PersonContact contactField;
	private object contactIdField;
	private ProjectContactRecord masterParentProjectContactField;
	private object masterParentProjectContactIdField;
	private ProjectContactChildCollection childProjectContactsField;

	[FieldMapping("AssociationId")]
	public virtual Guid AssociationId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001B))593;.354\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001B))593;.354\u0013>")] = RecordFieldValues.SetGuid(value); }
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

	/// <summary>A contact's Name together with its expansion state, as the outline column shows it.</summary>
	public class ProjectContactExpansionCombo : GridRecord.ExpansionValue
	{
		public ProjectContactExpansionCombo(ProjectContactRecord record)
			: base(record.IsExpanded, record.Name, record)
		{
		}
	}

	public partial class ProjectContactParentState
	{
		private Guid projectId;
	}

	/// <summary>The records whose parent is a given contact.</summary>
	public class ProjectContactChildCollection : RecordCollectionBase
	{
		private ProjectContactRecord parent;

		public ProjectContactChildCollection(ProjectContactRecord parent)
		{
			Database = parent.Database;
			this.parent = parent;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(50?9.\u001954.;9.\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, parent.RecordId);
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectContactsTable);
		}

		protected override void AssociateRecord(GridRecord record)
		{
			((ProjectContactRecord)record).ParentProjectContactId = parent.AssociationId;
			this.InvalidateCache();
		}
	}
}
