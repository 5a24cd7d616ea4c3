using System;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

///<summary>
///  A database-specific collection to hold wish records, optionally filtered by motivation type.
/// </summary>
public class ResultFilter : RecordCollectionBase
{
	private bool m_FilterOnType;
	private MotivationType m_FilteredType;

	public ResultFilter(PlannerDatabase idb, RecordSelectCriteria criteria) : base(idb, criteria)
	{
		m_FilterOnType = false;
		m_FilteredType = MotivationType.WantAndDontHave;
	}

	public virtual void FilterOnType(bool filter, MotivationType type)
	{
		RemoveSelectCriteria(FilterOnType_Id);
		if (filter)
		{
			RecordSelectCriteria filterIt = new RecordSelectCriteria(FilterOnType_Id, true);
			filterIt.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)type);
			AddSelectCriteria(filterIt);
		}
		m_FilterOnType = filter;
		m_FilteredType = type;
		((RecordCollection2)this).Refresh();
	}

	protected override void AdjustNewRecord(RecordBase newRecord)
	{
		WishBase theWish = (WishBase)newRecord;
		if (m_FilterOnType)
			theWish.Type = m_FilteredType;
		base.AdjustNewRecord (newRecord);
	}

	public bool IsFilteredOnType
	{
		get { return m_FilterOnType; }
	}

	public MotivationType FilteredType
	{
		get { return m_FilteredType; }
	}

}
