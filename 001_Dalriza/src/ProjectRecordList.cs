using System;
using System.Collections;


/// <summary>
/// A list of project records ordered so that each record is followed by its children.
/// </summary>
public class ProjectRecordList : DataViewRecordList
{
	#region Private variables

	private ArrayList m_RawRecordList;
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
