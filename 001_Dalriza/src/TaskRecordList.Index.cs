/// <summary>
/// Finds a record of the list by its id.
/// </summary>
public partial class TaskRecordList
{
	/// <summary>The position of the record with the given id in the list; -1 when it is not there.</summary>
	public int IndexOfRecordById(object recordId)
	{
		for (int i = 0; i < InnerList.Count; i++)
		{
			GridRecord record = InnerList[i] as GridRecord;
			if (record != null && record.RecordId != null && record.RecordId.Equals(recordId))
				return i;
		}
		return -1;
	}
}
