/// <summary>
/// The advanced find over the data: every table hands its records to the search request.
/// </summary>
public partial class PlannerDatabase
{
	/// <summary>Hands the records of every table to the request, until it asks to stop.</summary>
	public void Search(ISearchCriteria request)
	{
		for (int i = 0; i < TableCount && request.ContinueSearch; i++)
		{
			RecordTable table = GetTable(i) as RecordTable;
			if (table != null && !IsNotTopSearchableTable(table))
				table.Search(request, null);
		}
	}

	/// <summary>
	/// Whether the table's records are left to the records that own them (their deep search) rather
	/// than searched on their own. Search goes through every table on its own, so none is.
	/// </summary>
	public bool IsNotTopSearchableTable(object table)
	{
		return false;
	}
}
