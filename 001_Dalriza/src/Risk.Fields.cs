using System;

// The key and link fields of a project risk that the Risk files read but do not declare
// (column names as the risk selects and the table builder use them).
public partial class Risk
{
	private Project3 masterProjectCache;
	private object masterProjectKey;
	private Risk masterParentRiskCache;
	private object masterParentRiskKey;
	private ChildRiskCollection childRisksCache;

	public virtual Guid RiskId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u00083)1\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u00083)1\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ParentRiskId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	/// <summary>The priority as the risk pages show and take it.</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(this.Priority, false); }
		set { this.Priority = RecordBase.ParsePriority(value); }
	}

	public partial class ChildRiskCollection
	{
		private Risk parentRisk;
		private Dalriza.Record.RecordSelectCriteria parentCriteria;

		/// <summary>The risks whose parent is this collection's risk.</summary>
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			return parentCriteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectRisksTable);
		}
	}

	public partial class RiskParentState
	{
		private Guid savedProjectId;
	}
}

public partial class RiskList
{
	private object defaultProjectId;
	private object defaultParentRiskId;
}
