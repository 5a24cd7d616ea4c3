using Dalriza.Record;

/// <summary>
/// The history entries filed under one contact history entry (their ParentHistoryEntryId is the
/// entry's id).
/// </summary>
public class ContactHistoryChildren : RecordCollectionBase
{
	private ContactHistory parentEntry;

	public ContactHistoryChildren(ContactHistory parentEntry)
		: base((PlannerDatabase)parentEntry.Database, null)
	{
		this.parentEntry = parentEntry;
	}

	public override RecordSelectCriteria GetSelectCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(ContactHistory.Columns.ParentHistoryEntryId, RecordFilterOperator.Equal, parentEntry.HistoryEntryId);
		return criteria;
	}

	public override IRecordTable GetTable()
	{
		return parentEntry.DatabaseTable;
	}
}

/// <summary>
/// The subject of a contact history entry together with its expansion state, as the outline
/// column of the history grid shows and edits them.
/// </summary>
public class ContactHistorySubjectCombo : GridRecord.ExpansionValue
{
	public ContactHistorySubjectCombo(ContactHistory entry)
		: base(entry.IsExpanded, entry.Subject, entry)
	{
	}
}
