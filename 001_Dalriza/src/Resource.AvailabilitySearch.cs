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

		/// <summary>The resource's availability edits (its owner filter over the availability table).</summary>
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria()
		{
			return criteria;
		}

		public override IRecordTable GetTable()
		{
			return database != null ? database.TableOf(DataSetBase.RecordType.ResourceAvailabilityTable) : null;
		}

		public TaskDataRow GetRecordAt(int index)
		{
			return (TaskDataRow) this[index];
		}
	}
}
