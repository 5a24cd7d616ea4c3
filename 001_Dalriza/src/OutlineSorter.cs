using System;
using Dalriza.Record;

/// <summary>
/// Orders the nodes of one level of the outline tree (RecordSortComparer orders them by the
/// sorts of the view's select criteria).
/// </summary>
public interface OutlineSorter
{
	/// <summary>Compares two RecordNodes: below zero when left comes first.</summary>
	int Compare(object left, object right);

	/// <summary>Takes the sorts of select; true when the order changed.</summary>
	bool ApplyCriteria(OutlineModel model, RecordSelectCriteria select);
}
