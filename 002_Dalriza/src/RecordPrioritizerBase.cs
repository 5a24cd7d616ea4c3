using System;
using System.Collections;
using System.Reflection;
using Dalriza.Record;

/// <summary>
/// The base of the record types' prioritizers: which records are ordered together (AreRelated,
/// the related-record criteria), and the shifting of their ordinals and priorities when a record
/// is placed among them. A record type's prioritizer overrides the three relation members.
/// </summary>
public abstract class RecordPrioritizerBase : IRecordPrioritizer
{
	/// <summary>True when the two records are ordered together; by default records of one type are.</summary>
	public virtual bool AreRelated(RecordBase record, RecordBase otherRecord)
	{
		return record != null && otherRecord != null && record.GetType() == otherRecord.GetType();
	}

	/// <summary>Selects the records that may be related to record.</summary>
	protected virtual RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
	{
		return new RecordSelectCriteria(true);
	}

	public virtual RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase record, bool includeCompleted)
	{
		return GetRelatedRecordCriteria(record);
	}

	bool IRecordPrioritizer.AreRelated(GridRecord record, GridRecord otherRecord)
	{
		return AreRelated(record as RecordBase, otherRecord as RecordBase);
	}

	RecordSelectCriteria IRecordPrioritizer.GetPrioritizationSelectCriteria(GridRecord record, bool includeCompleted)
	{
		return GetPrioritizationSelectCriteria(record as RecordBase, includeCompleted);
	}

	public bool IsCompleted(GridRecord record)
	{
		RecordBase recordBase = record as RecordBase;
		return recordBase != null && recordBase.GetPriorityCompleted();
	}

	/// <summary>A record without a Priority property is ordered by rank (its ordinal) alone.</summary>
	public bool IsRankPrioritized(GridRecord record)
	{
		return PriorityProperty(record) == null;
	}

	/// <summary>The records related to record: those of the list, or (without one) those its table selects by the related-record criteria, in ordinal order.</summary>
	public ArrayList GetRelatedRecords(GridRecord record, ArrayList records)
	{
		RecordBase recordBase = record as RecordBase;
		if (records == null)
		{
			IRecordTable table = record.DatabaseTable;
			records = table != null ? table.SelectBase(GetRelatedRecordCriteria(recordBase)) : new ArrayList();
		}
		ArrayList related = new ArrayList();
		foreach (GridRecord candidate in records)
		{
			if (AreRelated(recordBase, candidate as RecordBase))
				related.Add(candidate);
		}
		related.Sort(new OrdinalComparer());
		return related;
	}

	public bool EqualRankedPriority(GridRecord record, GridRecord otherRecord)
	{
		return GetPriority(record) == GetPriority(otherRecord);
	}

	public int GetPriority(GridRecord record)
	{
		RecordBase recordBase = record as RecordBase;
		return recordBase != null ? recordBase.GetPriority() : 0;
	}

	public int GetOrdinal(GridRecord record)
	{
		return record.GetOrdinal();
	}

	public int GetOrdinalIndex(GridRecord record)
	{
		return record.GetOrdinalIndex();
	}

	/// <summary>Moves record and the related records after it one place down, up to (not including) stopRecord.</summary>
	public ExpansionBatch ShiftOrdinalDown(GridRecord record, GridRecord stopRecord, bool notify)
	{
		CompositeAction batch = new CompositeAction();
		int start = record.GetOrdinal();
		foreach (GridRecord related in GetRelatedRecords(record, null))
		{
			if (stopRecord != null && related.Matches(stopRecord))
				break;
			if (related.GetOrdinal() >= start)
				batch.AddAction(related.SetOrdinal(related.GetOrdinal() + 1, true));
		}
		return batch;
	}

	/// <summary>Moves record and the related records of the same or a lower priority (a higher number) one priority down, up to (not including) stopRecord.</summary>
	public ExpansionBatch ShiftPriorityDown(GridRecord record, GridRecord stopRecord, int priority, bool notify)
	{
		CompositeAction batch = new CompositeAction();
		foreach (GridRecord related in GetRelatedRecords(record, null))
		{
			if (stopRecord != null && related.Matches(stopRecord))
				break;
			int current = GetPriority(related);
			if (current >= priority)
				batch.AddAction(SetPriority(related, current + 1, notify));
		}
		return batch;
	}

	public ExpansionBatch SetPriority(GridRecord record, int priority, int ordinal, bool notify)
	{
		CompositeAction batch = new CompositeAction();
		batch.AddAction(SetPriority(record, priority, notify));
		batch.AddAction(SetOrdinal(record, ordinal, notify));
		return batch;
	}

	/// <summary>Writes the record's Priority property; the returned action puts the old priority back.</summary>
	public ExpansionBatch SetPriority(GridRecord record, int priority, bool notify)
	{
		PropertyInfo property = PriorityProperty(record);
		if (property == null)
			return null;
		object old = property.GetValue(record, null);
		object value = Convert.ChangeType(priority, property.PropertyType);
		property.SetValue(record, value, null);
		return new Dalriza.Command.DelegateCommandAction(null,
			delegate { property.SetValue(record, old, null); return true; },
			delegate { property.SetValue(record, value, null); return true; });
	}

	public ExpansionBatch SetOrdinal(GridRecord record, int ordinal, bool notify)
	{
		return record.SetOrdinal(ordinal, true);
	}

	private static PropertyInfo PriorityProperty(GridRecord record)
	{
		if (record == null)
			return null;
		PropertyInfo property = record.GetType().GetProperty("Priority", BindingFlags.Public | BindingFlags.Instance);
		if (property == null || !property.CanWrite || property.GetIndexParameters().Length != 0)
			return null;
		TypeCode code = Type.GetTypeCode(property.PropertyType);
		return code >= TypeCode.SByte && code <= TypeCode.Decimal ? property : null;
	}

	private class OrdinalComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			return ((GridRecord)x).GetOrdinal().CompareTo(((GridRecord)y).GetOrdinal());
		}
	}
}
