using System;
using System.Collections;

/// <summary>
/// The priority helpers of the records, and the names under which the record classes copy their
/// children.
/// A priority is a number: its hundreds give the range (0 = A, 1 = B, 2 = C, 3 = D, 4 = later,
/// 5 = reassess, 6 = cancelled) and the rest its rank within the range (1 = first). A rank of 0
/// means the range is given without a rank. UnprioritizedValue (and any number outside the ranges)
/// means the record has no priority. A smaller number is the more important priority.
/// </summary>
public abstract partial class RecordBase
{
	/// <summary>The numbers of one range.</summary>
	public const int PriorityRangeSize = 100;

	private const string PriorityRangeLetters = "ABCDLRX";

	/// <summary>The range a priority number falls into.</summary>
	public static Dalriza.Record.PriorityRange GetPriorityRange(int priority)
	{
		if (priority < 0 || priority >= PriorityRangeLetters.Length * PriorityRangeSize)
			return Dalriza.Record.PriorityRange.Unprioritized;
		switch (priority / PriorityRangeSize)
		{
			case 0: return Dalriza.Record.PriorityRange.As;
			case 1: return Dalriza.Record.PriorityRange.Bs;
			case 2: return Dalriza.Record.PriorityRange.Cs;
			case 3: return Dalriza.Record.PriorityRange.Ds;
			case 4: return Dalriza.Record.PriorityRange.Later;
			case 5: return Dalriza.Record.PriorityRange.Reassess;
			default: return Dalriza.Record.PriorityRange.Cancelled;
		}
	}

	public static Dalriza.Record.PriorityRange ToPriorityRange(int priority)
	{
		return GetPriorityRange(priority);
	}

	/// <summary>The rank of a priority within its range; 0 when it has none.</summary>
	public static int GetValue(int priority)
	{
		return GetPriorityRange(priority) == Dalriza.Record.PriorityRange.Unprioritized ? 0 : priority % PriorityRangeSize;
	}

	/// <summary>True for a priority that names its range without a rank.</summary>
	public static bool IsSpecial(int priority)
	{
		return GetPriorityRange(priority) != Dalriza.Record.PriorityRange.Unprioritized && GetValue(priority) == 0;
	}

	/// <summary>The letter of a priority's range; empty for no priority.</summary>
	public static string GetPriorityRangeString(int priority)
	{
		Dalriza.Record.PriorityRange range = GetPriorityRange(priority);
		return range == Dalriza.Record.PriorityRange.Unprioritized ? string.Empty : PriorityRangeLetters[priority / PriorityRangeSize].ToString();
	}

	/// <summary>A priority as a label: the range letter and the rank (two digits with leading zeros); empty for no priority.</summary>
	public static string GetPriorityLabel(int priority, bool useLeadingZeros)
	{
		string range = GetPriorityRangeString(priority);
		if (range.Length == 0)
			return range;
		int rank = GetValue(priority);
		if (rank == 0)
			return range;
		return range + rank.ToString(useLeadingZeros ? "00" : "0");
	}

	/// <summary>
	/// A priority as typed: a range letter with an optional rank ("B", "B5"), or a number; no
	/// priority for empty or unreadable text.
	/// </summary>
	public static int ParsePriority(string text)
	{
		text = text != null ? text.Trim() : string.Empty;
		if (text.Length == 0)
			return UnprioritizedValue;
		int range = PriorityRangeLetters.IndexOf(char.ToUpperInvariant(text[0]));
		int number;
		if (range < 0)
			return int.TryParse(text, out number) && GetPriorityRange(number) != Dalriza.Record.PriorityRange.Unprioritized ? number : UnprioritizedValue;
		string rank = text.Substring(1).Trim();
		if (rank.Length == 0)
			return range * PriorityRangeSize;
		if (!int.TryParse(rank, out number) || number < 0 || number >= PriorityRangeSize)
			return UnprioritizedValue;
		return range * PriorityRangeSize + number;
	}

	// The record classes copy a child record under these names: a deep copy of the child hung
	// under this record through parentField (CopyDeep).
	protected RecordBase GetDuplicateObject(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase InitializeChild(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase PerformDeepCopy(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase CopyChildRecord(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase CopyChild(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase CopyChildDeep(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
	protected RecordBase GetCopy(RecordBase child, string parentField, Hashtable copiedRecords) { return CopyDeep(child, parentField, copiedRecords); }
}
