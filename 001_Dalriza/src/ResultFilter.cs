/*
 * Holds wish records from the wishes table and narrows them with named select criteria.
 * FilterOnType and FilterOnResultAreaId each remove their own criteria by id before adding new
 * ones, so a repeat call swaps the filter instead of stacking it. While a type filter is on,
 * AdjustNewRecord gives each new record that type. GetParentRecord looks only among the cached
 * records.
 */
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
	private const string FilterOnType_Id = "FilterOnType";
	private const string FilterOnResultArea_Id = "FilterOnResultArea";

	public ResultFilter(PlannerDatabase idb, RecordSelectCriteria criteria) : base(idb, criteria)
	{
		m_FilterOnType = false;
		m_FilteredType = MotivationType.WantAndDontHave;
	}

	/// <summary>The record's parent when it is among the collection's own records, otherwise null.</summary>
	public RecordBase GetParentRecord(GridRecord record)
	{
		object parentId = record.ParentId;
		if (parentId == null)
			return null;
		// A linear scan; Equals lets boxed ids match by value rather than by reference.
		foreach (GridRecord candidate in GetCachedRecords())
		{
			if (parentId.Equals(candidate.RecordId))
				return candidate as RecordBase;
		}
		return null;
	}

	public virtual void FilterOnType(bool filter, MotivationType type)
	{
		// Removing first keeps at most one type criterion, and passing false only clears it.
		RemoveSelectCriteria(FilterOnType_Id);
		if (filter)
		{
			RecordSelectCriteria filterIt = new RecordSelectCriteria(FilterOnType_Id, true);
			filterIt.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)type);
			AddSelectCriteria(filterIt);
		}
		m_FilterOnType = filter;
		m_FilteredType = type;
		// The flags are stored before the refresh; FilterOnResultAreaId makes no such call.
		Refresh();
	}

	/// <summary>Holds the wishes of the result area only.</summary>
	public virtual void FilterOnResultAreaId(object resultAreaId)
	{
		RemoveSelectCriteria(FilterOnResultArea_Id);
		RecordSelectCriteria filterIt = new RecordSelectCriteria(FilterOnResultArea_Id, true);
		filterIt.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, resultAreaId);
		AddSelectCriteria(filterIt);
	}

	protected override void AdjustNewRecord(RecordBase newRecord)
	{
		// The cast throws unless the new record is a Wish.
		Wish theWish = (Wish)newRecord;
		if (m_FilterOnType)
			theWish.Type = m_FilteredType;
		base.AdjustNewRecord (newRecord);
	}

	/// <summary>The wishes are read from the wishes table.</summary>
	public override IRecordTable GetTable()
	{
		return database.TableOf(DataSetBase.RecordType.WishesTable);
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
