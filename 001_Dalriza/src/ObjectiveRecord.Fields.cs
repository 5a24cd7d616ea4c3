using System;

// The stored fields of a project objective that the rest of ObjectiveRecord reads and sets, the caches of its
// related records, and its name-and-expansion value and child collection.
public partial class ObjectiveRecord
{
	private Project3 masterProjectField;
	private object masterProjectIdField;
	private ObjectiveRecord masterParentObjectiveField;
	private object masterParentObjectiveIdField;
	private ObjectiveChildCollection childObjectivesField;

	[FieldMapping("ObjectiveId")]
	public virtual Guid ObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ProjectId")]
	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ParentObjectiveId")]
	public virtual Guid ParentObjectiveId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("Title")]
	public virtual string Title
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000E3.6?")];
			return value is DBNull ? string.Empty : (string)value;
		}
		set { this[StringDecoder.DecodeString("\u000E3.6?")] = value; }
	}

	[FieldMapping("Priority")]
	public virtual int Priority
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\n(35(3.#")];
			return value is DBNull ? 100000 : (int)value;
		}
		set { this[StringDecoder.DecodeString("\n(35(3.#")] = value; }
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

	/// <summary>A objective's Title together with its expansion state, as the outline column shows it.</summary>
	public class ObjectiveExpansionCombo : GridRecord.ExpansionValue
	{
		public ObjectiveExpansionCombo(ObjectiveRecord record)
			: base(record.IsExpanded, record.Title, record)
		{
		}
	}

	public partial class ObjectiveParentState
	{
		private Guid projectId;
	}

	/// <summary>The records whose parent is a given objective.</summary>
	public class ObjectiveChildCollection : RecordCollectionBase
	{
		private ObjectiveRecord parent;

		public ObjectiveChildCollection(ObjectiveRecord parent)
		{
			Database = parent.Database;
			this.parent = parent;
		}

		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, parent.RecordId);
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable);
		}

		protected override void AssociateRecord(GridRecord record)
		{
			((ObjectiveRecord)record).ParentObjectiveId = parent.ObjectiveId;
			this.InvalidateCache();
		}
	}
}
