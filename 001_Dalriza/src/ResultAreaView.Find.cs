// The project list view (ProjectGridForm) looks up the result area chosen as master in its list.
public partial class ResultAreaView
{
	/// <summary>The result area of the list with the id; null when the list holds none.</summary>
	public RecordBase FindMatchingRecord(object id)
	{
		foreach (object item in this)
		{
			RecordBase record = item as RecordBase;
			if (record != null && id != null && id.Equals(record.RecordId))
				return record;
		}
		return null;
	}
}
