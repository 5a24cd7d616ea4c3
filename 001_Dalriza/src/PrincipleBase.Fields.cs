using System;
using Dalriza.Record;

// The constructors, the key and link fields and the caches of a guiding principle that
// PrincipleBase and Principle use but nobody declares (column names as PrincipleBase reads its
// rows and selects its children and related records).
public partial class PrincipleBase
{
	private ResultArea _MasterReferedResultArea;
	private object _MasterReferedResultAreaKey;
	private Principle _MasterReferedParentPrinciple;
	private object _MasterReferedParentPrincipleKey;
	private ChildPrincipleCollection _MasterReferringChildPrinciples;

	public PrincipleBase(PlannerDatabase database)
	{
		database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).InitializeRecord(this);
		if (!RecordBase.IsRecordId(PrincipleId))
			PrincipleId = Guid.NewGuid();
	}

	public PrincipleBase(PrincipleBase source)
	{
		PlannerDatabase database = source.Database;
		if (database == null)
			throw new ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
		database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).DuplicateRecord(source, this);
		if (!RecordBase.IsRecordId(PrincipleId))
			PrincipleId = Guid.NewGuid();
	}

	public PrincipleBase(System.Data.DataRowView view) : base(view)
	{
	}

	public PrincipleBase(System.Data.DataRow row) : base(row)
	{
		if (!RecordBase.IsValidId(PrincipleId))
			PrincipleId = Guid.NewGuid();
	}

	public virtual Guid PrincipleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(3493*6?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(3493*6?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentPrincipleId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public partial class ChildPrincipleCollection
	{
		private PlannerDatabase _Database;
		private PrincipleBase _MasterPrinciple;
		private RecordSelectCriteria _SelectCriteria;

		/// <summary>The principles whose parent is this collection's principle.</summary>
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return _SelectCriteria;
		}

		public override IRecordTable GetTable()
		{
			return _Database == null ? null : _Database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable);
		}
	}
}
