using System;
using System.Collections;

/// <summary>
/// A row of the master outline: stands for one record (a result area, a project or goal, a task)
/// at one node of the outline tree. Fields, id and order come from the record; the parent is the
/// record of the parent node. The kinds of rows say through the virtual members what they allow.
/// </summary>
public abstract class OutlineItem : RecordBase, IRecordGridNotifications
{
	private RecordNode node;
	private RecordBase record;
	private int outlineLevel;
	private int ordinalIndex = -1;
	private int effectivePriority = int.MinValue;

	/// <summary>Makes the row for record and attaches it to node.</summary>
	protected OutlineItem(RecordNode node, RecordBase record)
	{
		this.node = node;
		this.record = record;
		if (node != null)
			node.AttachRecord(this);
	}

	protected override void InitializeDatabaseTable()
	{
	}

	#region Record and node

	/// <summary>The record the row stands for.</summary>
	public RecordBase Record
	{
		get { return record; }
	}

	public RecordBase GetRecord()
	{
		return record;
	}

	/// <summary>The node of the outline tree that holds the row.</summary>
	public RecordNode Node
	{
		get { return node; }
	}

	public override object RecordId
	{
		get { return record != null ? record.RecordId : InvalidPrimaryKey; }
	}

	/// <summary>The id of the record of the parent node; TopLevelId at the top.</summary>
	public override object ParentId
	{
		get
		{
			OutlineItem parent = ParentItem;
			return parent != null ? parent.RecordId : TopLevelId;
		}
	}

	protected override GridRecord ResolveParentRecord()
	{
		return ParentItem;
	}

	public override RecordBase ParentRecord
	{
		get { return ParentItem; }
	}

	private OutlineItem ParentItem
	{
		get { return node != null && node.Parent != null ? node.Parent.Record : null; }
	}

	public override IRecordTable DatabaseTable
	{
		get { return record != null ? record.DatabaseTable : null; }
	}

	public override object this[string columnName]
	{
		get { return record[columnName]; }
		set { record[columnName] = value; }
	}

	public override object this[int index]
	{
		get { return record[index]; }
		set { record[index] = value; }
	}

	public override bool IsValid
	{
		get { return record != null && record.IsValid; }
	}

	/// <summary>The row still stands for a valid record and its node is wanted in the outline.</summary>
	public bool IsActive
	{
		get { return IsValid && node != null && node.IsWanted; }
	}

	public bool EqualId(GridRecord item)
	{
		return item != null && Equals(RecordId, item.RecordId);
	}

	public override ExpansionBatch DeleteRecord(bool undeletable, bool force)
	{
		return record != null ? record.DeleteRecord(undeletable, force) : null;
	}

	public override bool GetExpansionState()
	{
		return record != null && record.GetExpansionState();
	}

	public override void SetExpansionState(bool state)
	{
		if (record != null)
			record.SetExpansionState(state);
	}

	/// <summary>The rows under this row's node.</summary>
	public override ArrayList GetChildRecords()
	{
		ArrayList children = new ArrayList();
		if (node != null)
		{
			foreach (RecordNode child in node.Children)
			{
				if (child.Record != null)
					children.Add(child.Record);
			}
		}
		return children;
	}

	public override bool HasPotentialParentInCollection()
	{
		return record != null && record.HasPotentialParentInCollection();
	}

	public override bool GetPriorityCompleted()
	{
		return record != null && record.GetPriorityCompleted();
	}

	public override int GetPriority()
	{
		return record != null ? record.GetPriority() : 0;
	}

	#endregion

	#region Order and level

	public override int GetOrdinal()
	{
		return record != null ? record.GetOrdinal() : 0;
	}

	public override ExpansionBatch SetOrdinal(int ordinal, bool undoable)
	{
		ResetOrdinalIndexCache(null);
		return record != null ? record.SetOrdinal(ordinal, undoable) : null;
	}

	/// <summary>The place of the row among the rows of its parent node.</summary>
	public override int GetOrdinalIndex()
	{
		if (ordinalIndex < 0 && node != null && node.Siblings != null)
			ordinalIndex = node.Siblings.CopyItems().IndexOf(node);
		return ordinalIndex;
	}

	public void ResetOrdinalIndexCache(OutlineModel model)
	{
		ordinalIndex = -1;
	}

	public void SetOutlineLevel(int level)
	{
		outlineLevel = level;
	}

	/// <summary>The level the row was last collected at for display.</summary>
	public int OutlineLevel
	{
		get { return outlineLevel; }
	}

	#endregion

	#region Priority

	/// <summary>The own priority raised to the parent's effective priority, as the tree sets it.</summary>
	public int GetEffectivePriority()
	{
		return effectivePriority == int.MinValue ? GetPriority() : effectivePriority;
	}

	public void SetEffectivePriority(int priority)
	{
		effectivePriority = priority;
	}

	public int CalculatedAppearancePriority
	{
		get { return GetDisplayAppearancePriority(true, false); }
	}

	public override int GetDisplayAppearancePriority(bool useChildPriority, bool includeCancelledChildren)
	{
		return GetEffectivePriority();
	}

	public virtual void SetDefaultChildPriority(ViewContext context)
	{
	}

	#endregion

	#region Parent

	/// <summary>The node the record says it belongs under; the root when it names none.</summary>
	public RecordNode GetParentUsedByRecord(OutlineModel model)
	{
		bool hadPotentialParent;
		RecordNode parent = FindNodeMatchingParentRecord(model, out hadPotentialParent);
		return parent != null ? parent : model.Root;
	}

	/// <summary>The record names a parent other than the node the row hangs under.</summary>
	public bool NeedToReparent
	{
		get { return node != null && node.Model != null && GetParentUsedByRecord(node.Model) != node.Parent; }
	}

	public virtual RecordNode FindNodeMatchingParentRecord(OutlineModel model, out bool hadPotentialParent)
	{
		hadPotentialParent = false;
		return null;
	}

	/// <summary>Hangs the row under the row whose record has parentId (the grid's indent and outdent).</summary>
	public override void SetParentId(object parentId)
	{
		OutlineItem parent = null;
		OutlineModel model = node != null ? node.Model : null;
		if (model != null && parentId is Guid)
		{
			RecordNode parentNode = model.FindFirstNodeForRecord((Guid)parentId);
			if (parentNode != null)
				parent = parentNode.Record;
		}
		SetParent(parent);
		SetParentRecordId(parentId);
	}

	/// <summary>Makes the record of parent the parent of this row's record when both are of one kind;
	/// outdented under a row of another kind that CanMakeParentForOutdent takes, the record loses its parent.</summary>
	public override void SetParent(RecordBase parent)
	{
		if (record == null)
			return;
		OutlineItem parentItem = parent as OutlineItem;
		RecordBase parentRecord = parentItem != null ? parentItem.Record : parent;
		if (parentRecord == null)
			record.SetParent((RecordBase)null);
		else if (parentRecord.GetType() == record.GetType())
			record.SetParent(parentRecord);
		else if (ParentItem != null && parentItem == ParentItem.ParentItem && CanMakeParentForOutdent(parentItem))
			record.SetParent((RecordBase)null);
	}

	/// <summary>The parent the row hangs under is the tree's; the records keep their own links.</summary>
	public override void SetParentRecordId(object parentId)
	{
	}

	protected virtual bool CanMakeParentForDrop(RecordBase parent, RecordBase item, bool promote)
	{
		return false;
	}

	protected virtual bool CanMakeParentForOutdent(RecordBase parent)
	{
		return false;
	}

	protected virtual bool RequiresPromotion(RecordBase parent, RecordBase item, bool promote)
	{
		return false;
	}

	protected virtual bool CheckPerformPromotionForDrop(RecordBase parent, RecordBase item, bool promote)
	{
		return true;
	}

	/// <summary>The record kinds (FieldDefinition.AchieveRecordType) a new row under target may have.</summary>
	public virtual int[] GetAvailableChildTypes(OutlineItem target, bool forMove)
	{
		return new int[0];
	}

	#endregion

	#region Fields

	public virtual object GetOutlineFieldValue(FieldDefinition field)
	{
		return DBNull.Value;
	}

	/// <summary>Writes a cell of the outline into the record.</summary>
	public void SetOutlineFieldValue(FieldDefinition field, object value)
	{
		SetOutlineFieldValueImp(field, value);
		if (node != null)
			node.Refresh(false);
	}

	protected virtual void SetOutlineFieldValueImp(FieldDefinition field, object value)
	{
	}

	#endregion

	#region Kind

	/// <summary>Orders the kinds among siblings: result areas, then projects, then tasks.</summary>
	public virtual int OutlineRecordTypeSortValue
	{
		get { return 0; }
	}

	public virtual bool IsTask
	{
		get { return false; }
	}

	public virtual bool IsProject
	{
		get { return false; }
	}

	public virtual bool IsResultArea
	{
		get { return false; }
	}

	public virtual bool IsDreamOrGoal
	{
		get { return false; }
	}

	public virtual bool IsRecurring
	{
		get { return false; }
	}

	public virtual bool CanSetRecurrence
	{
		get { return false; }
	}

	public virtual bool CanConvertToGoal
	{
		get { return false; }
	}

	public virtual bool CanConvertToProject
	{
		get { return false; }
	}

	public virtual bool CanConvertToTask
	{
		get { return false; }
	}

	public virtual bool KnowsResultAreaCategory
	{
		get { return false; }
	}

	public virtual string ResultAreaCategory
	{
		get { return string.Empty; }
	}

	public virtual bool HasRecordGridCellNotifications
	{
		get { return false; }
	}

	public virtual short[] RecordGridCellNotifications
	{
		get { return null; }
	}

	public virtual string Title
	{
		get { return string.Empty; }
	}

	/// <summary>The caption of the outline when zoomed on this row.</summary>
	public virtual string ZoomRootTitle
	{
		get { return Title; }
	}

	/// <summary>The id of the information form that edits the record.</summary>
	public virtual int InformationFormId
	{
		get { return 0; }
	}

	#endregion

	#region Actions

	public virtual bool IsDeferred(ViewContext context)
	{
		return false;
	}

	public virtual void InitializeDefaultsForNewRecord(ViewContext context)
	{
	}

	public virtual void SetRecurrence(ViewContext context)
	{
	}

	public virtual RecordInformationForm CreateInformationForm(ViewContext context, Guid recordId, bool editMode)
	{
		return null;
	}

	public virtual bool ViewAttachments()
	{
		return false;
	}

	public virtual int GetNonCompletedChildCount()
	{
		return 0;
	}

	#endregion
}
