using Dalriza.Record;

/// <summary>
/// The beliefs that name a belief as their parent, read from the beliefs table the belief itself lives in.
/// </summary>
public partial class BeliefRecord
{
	public class BeliefChildren : RecordCollectionBase
	{
		private BeliefRecord owner;

		public BeliefChildren(BeliefRecord owner)
		{
			this.Database = owner.Database;
			this.owner = owner;
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?63?<\u0013>"), RecordFilterOperator.Equal, this.owner.RecordId);
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return this.owner.DatabaseTable;
		}
	}
}
