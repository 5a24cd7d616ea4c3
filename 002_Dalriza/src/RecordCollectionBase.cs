using System;
using System.Collections;
using Dalriza.Record;

/// <summary>
/// The base of the record collections: the records of a table that meet a select criteria,
/// cached until the table changes. A record added to the collection takes the values the
/// criteria's required equality filters ask for; a removed one gives them up.
/// </summary>
public abstract class RecordCollectionBase : CachedRecordCollection
{
	protected PlannerDatabase database;
	protected RecordSelectCriteria criteria;

	protected RecordCollectionBase()
	{
	}

	protected RecordCollectionBase(PlannerDatabase database, RecordSelectCriteria criteria)
	{
		this.database = database;
		this.criteria = criteria;
	}

	public override RecordSelectCriteria GetSelectCriteria()
	{
		return criteria;
	}

	/// <summary>The database the collection's records are read from (child collections take their parent record's).</summary>
	protected PlannerDatabase Database
	{
		get { return database; }
		set { database = value; }
	}

	private bool criteriaOwned;

	/// <summary>
	/// Adds a named criteria the records must meet as well (a filter the view or form sets). The
	/// criteria the collection was made with may be shared, so the first filter puts it under a
	/// criteria of the collection's own.
	/// </summary>
	public virtual void AddSelectCriteria(RecordSelectCriteria subCriteria)
	{
		if (!criteriaOwned)
		{
			RecordSelectCriteria own = new RecordSelectCriteria(true);
			if (criteria != null)
				own.AddCriteria(criteria);
			criteria = own;
			criteriaOwned = true;
		}
		criteria.AddCriteria(subCriteria);
		InvalidateCache();
	}

	/// <summary>Removes the criteria of that name that AddSelectCriteria added.</summary>
	public virtual void RemoveSelectCriteria(string name)
	{
		if (criteriaOwned)
			criteria.SelectCriteriaRemove(name);
		InvalidateCache();
	}

	/// <summary>Reads the records again on next use.</summary>
	public void Refresh()
	{
		InvalidateCache();
	}

	/// <summary>A record added to the collection, after it took the values of the filters: derived collections set more.</summary>
	protected virtual void AdjustNewRecord(RecordBase record)
	{
	}

	/// <summary>The records as a new list.</summary>
	public ArrayList ToArrayList()
	{
		return GetCachedRecords();
	}

	/// <summary>Gives the record the values of the criteria's equality filters, so that it belongs to the collection.</summary>
	protected override void AssociateRecord(GridRecord record)
	{
		SetFilterFields(GetSelectCriteria(), record, false);
		RecordBase newRecord = record as RecordBase;
		if (newRecord != null)
			AdjustNewRecord(newRecord);
	}

	/// <summary>Clears the fields the criteria's equality filters set, so that the record leaves the collection.</summary>
	protected override void BreakAssociation(GridRecord record)
	{
		SetFilterFields(GetSelectCriteria(), record, true);
	}

	/// <summary>A collection without a table holds no records.</summary>
	protected override long GetRecords()
	{
		if (GetTable() == null)
		{
			cachedRecords = new ArrayList(0);
			return cacheRevision;
		}
		return base.GetRecords();
	}

	public override bool VerifyTableRevision()
	{
		if (GetTable() == null)
			return cacheValid;
		return base.VerifyTableRevision();
	}

	private static void SetFilterFields(RecordSelectCriteria selectCriteria, GridRecord record, bool clear)
	{
		if (selectCriteria == null || !selectCriteria.MatchAll)
			return;
		foreach (Dalriza.Record.RecordSelectFilter filter in selectCriteria.Filters)
		{
			if (filter.Operator == RecordFilterOperator.Equal)
				record[filter.FieldName] = clear ? DBNull.Value : filter.Value;
		}
		foreach (RecordSelectCriteria sub in selectCriteria.Criteria)
			SetFilterFields(sub, record, clear);
	}
}
