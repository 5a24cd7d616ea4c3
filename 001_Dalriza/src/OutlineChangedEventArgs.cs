using System;
using Dalriza.Achieve.Outline;

/// <summary>Tells what changed in an outline model: a node added, deleted or changed, or the whole tree.</summary>
public class OutlineChangedEventArgs : EventArgs
{
	private OutlineChangeType changeType;
	private RecordNode node;

	public OutlineChangedEventArgs(OutlineChangeType changeType, RecordNode node)
	{
		this.changeType = changeType;
		this.node = node;
	}

	public OutlineChangeType ChangeType
	{
		get { return changeType; }
	}

	/// <summary>The node concerned; null for a reset.</summary>
	public RecordNode Node
	{
		get { return node; }
	}
}
