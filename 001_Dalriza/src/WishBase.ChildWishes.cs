using Dalriza.Record;

/// <summary>
/// The wishes that name a wish as their parent, read from the wishes table the wish itself lives in.
/// </summary>
public partial class WishBase
{
	public class ChildWishCollection : RecordCollectionBase
	{
		private WishBase m_ParentWish;

		public ChildWishCollection(WishBase parentWish)
		{
			Database = parentWish.Database;
			this.m_ParentWish = parentWish;
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, this.m_ParentWish.RecordId);
			return selectCriteria;
		}

		public override IRecordTable GetTable()
		{
			return this.m_ParentWish.DatabaseTable;
		}
	}
}
