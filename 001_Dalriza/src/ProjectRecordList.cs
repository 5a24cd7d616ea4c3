using System;
using System.Collections;


/// <summary>
/// A list of project records ordered so that each record is followed by its children.
/// </summary>
public class ProjectRecordList : DataViewRecordList
{
	#region Private variables

	private ArrayList m_RawRecordList;
	private Hashtable m_ChildRecords = new Hashtable();
	#endregion

	#region Constructor stuff
	public ProjectRecordList()
	{
	}

	#endregion

	/// <summary>Shows the given entries; with sort they are put parents first, each followed by its children.</summary>
	public void Init(ArrayList records, bool sort)
	{
		m_RawRecordList = records;
		InnerList.Clear();
		InnerList.AddRange(records);
		if (sort)
			PerformInternalSort(false);
		OnListChanged(Reset);
	}

	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u0014;7?");
	}
	protected override bool PerformInternalSort(bool visibility)
	{
		// Sort the record list by its parent/child hierarchy and return true only
		// if we altered the order and a reset event was raised.
		if(!SupportsParentChildRelationships)
			return base.PerformInternalSort(visibility);

		int count = InnerList.Count;
		
		// If we support parent/child info, then build the parent/child mappings
		if(SupportsParentChildRelationships)
			RebuildParentChildMappings();

		int current;
		int childTHETA = 0;
		bool changed = false;

		// Then, place each record that has no parent, followed by its children
		for(current = 0; current < count; current++)
		{
			RecordBase ret = (RecordBase)m_RawRecordList[current];
			
			// Handle the highest level
			if(this.GetParentRecord(ret) == null)
			{
				if(InnerList[childTHETA] != ret)
				{
					InnerList[childTHETA] = ret;
					changed = true;
				}
				childTHETA++;

				if(AddChildRecords(ret, InnerList, ref childTHETA))
					changed = true;
			}
		}

		if(changed)
		{
			if(visibility == true)
			{
				GenerateResetEvent();
				return true;
			}
		}

		return false;
	}

	/// <summary>Maps each parent of the shown entries to its children, in the order of the entries.</summary>
	private void RebuildParentChildMappings()
	{
		m_ChildRecords.Clear();
		foreach (RecordBase record in m_RawRecordList)
		{
			GridRecord parent = GetParentRecord(record);
			if (parent == null)
				continue;
			ArrayList children = (ArrayList)m_ChildRecords[parent];
			if (children == null)
				m_ChildRecords[parent] = children = new ArrayList();
			children.Add(record);
		}
	}

	/// <summary>Places the children of the parent (each followed by its own) from the position on; true when the order changed.</summary>
	private bool AddChildRecords(GridRecord parent, ArrayList list, ref int position)
	{
		ArrayList children = (ArrayList)m_ChildRecords[parent];
		if (children == null)
			return false;
		bool changed = false;
		foreach (GridRecord child in children)
		{
			if (list[position] != child)
			{
				list[position] = child;
				changed = true;
			}
			position++;
			if (AddChildRecords(child, list, ref position))
				changed = true;
		}
		return changed;
	}

	private void GenerateResetEvent()
	{
		OnListChanged(Reset);
	}
	
	protected override Type GetRecordComponentType()
	{
		return typeof(TaskChooserEntry);
	}

	protected override object AddNew()
	{
		throw new NotSupportedException();
	}
	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}
	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}
	public override bool AllowEdit
	{
		get
		{
			return true;
		}
	}
}
