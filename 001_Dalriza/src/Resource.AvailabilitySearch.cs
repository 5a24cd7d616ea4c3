using System.Collections;

public partial class Resource
{
	// The date search over a resource's availability edits that Resource2 uses.
	public partial class ResourceAvailabilityCollection
	{
		/// <summary>
		/// The index of the availability edit the comparer matches to value (negative when none);
		/// the edits are put in date order first.
		/// </summary>
		public int BinarySearch(object value, IComparer comparer)
		{
			CheckCache();
			if (cachedRecords == null)
				return -1;
			cachedRecords.Sort();
			return cachedRecords.BinarySearch(value, comparer);
		}

		public TaskDataRow GetRecordAt(int index)
		{
			return (TaskDataRow) this[index];
		}
	}
}
