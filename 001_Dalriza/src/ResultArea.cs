using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Dalriza.Record;
using System.Drawing;

[ColumnName("Name")]
public class ResultArea : ResultAreaBase, IInformationFormHost
{
	// The levels under which the wish brainstorming wizard keeps its further questions.
	public const int FirstLevel = 1;
	public const int SecondLevel = 2;
	public const int ThirdLevel = 3;

	public ResultArea(PlannerDatabase database) : base(database)
	{
		InsertInitializations();
	}

	private void InsertInitializations()
	{}

	//The copy constructor makes a copy of the record for duplication purposes.
	public ResultArea(ResultArea result_area) : base(result_area)
	{
		InsertInitializations();
	}

	//The DataRow constructor must accomodate the normal methods of DataSet population.
	public ResultArea(DataRow data_row) : base(data_row)
	{}

	public override ResultArea ParentResultArea
	{
		get
		{
			return MasterParentResultArea;
		}
		set
		{
			SetParent(value);
		}
	}

	//Importance is kept within the range 0 to 100.
	public override int Importance
	{
		get
		{
			return Math.Max(0, Math.Min(100, base.Importance));
		}
		set
		{
			base.Importance = Math.Max(0, Math.Min(100, value));
		}
	}

	//Returns the names of the parent result areas followed by this one.
	[System.Runtime.CompilerServices.SpecialName]
	public new string RecordTypeCode()
	{
		ResultArea parent_result_area = MasterParentResultArea;
		if (parent_result_area != null)
			return string.Format(StringDecoder.DecodeString("i{0w\x0113u"), parent_result_area.RecordTypeCode(), StringDecoder.DecodeString("\u0006"), Name);
		else
			return Name;
	}

	public virtual bool HasLabel
	{
		get
		{
			return RecordBase.IsValidId(LabelDataId);
		}
	}

	public class ResultAreaProxyEntry : ResultAreaBase.ResultAreaProxy
	{}

	//overrides the base getter to create the label on demand.
	public override ColorStyle LabelDataRecord
	{
		get
		{
			if (base.LabelDataRecord == null)
			{
				ColorStyle label_record = new ColorStyle((PlannerDatabase) Database);
				label_record.ForeColor = Color.White;
				label_record.BackColor = Color.Transparent;
				label_record.IsHatch = false;
				base.LabelDataRecord = label_record;
				return label_record;
			}
			return base.LabelDataRecord;
		}
		set
		{
			base.LabelDataRecord = value;
		}
	}

	//overrides the base ModifiedDate to allow for a default value.
	public override DateTime ModifiedDate
	{
		get {
			DateTime temp = base.ModifiedDate;
			if (!RecordBase.IsValidId(temp)) {
				temp = new DateTime(2005, 1, 1);
			}
			return temp;
		}
		set {
			base.ModifiedDate = value;
		}
	}

	protected override void OnRecordChanged()
	{
		base.OnRecordChanged();
		ModifiedDate = DateTime.Now;
	}

	public bool CanDisplayInMainForm
	{
		get { return true; }
	}
	public int FindDisplayViewContainerId
	{
		get { return 15; }
	}
	public bool CanOpenInformationForm
	{
		get { return true; }
	}

	public void GetInformationFormDetails(out object item_id, out int gui_id, out Type frame_type)
	{
		item_id = RecordId;
		gui_id = 40;
		frame_type = typeof(RecordDetailForm);
	}

	public void CollectDescendants(ArrayList work_set)
	{
		//Add this area to the work set.
		work_set.Add(this);
		//Add the top level projects of this area with their subprojects.
		foreach (Project3 project in Projects)
		{
			if (!project.HasParent)
				project.CollectWithTasks(work_set);
		}
		//Add the tasks of this area that belong to no project.
		foreach (TaskRecord task in Tasks)
		{
			if (!RecordBase.IsValidId(task.ProjectId))
				work_set.Add(task);
		}
		foreach (ResultArea child_result_area in ChildResultAreas)
			child_result_area.CollectDescendants(work_set);
	}

	#region ResultArea level-independent method
	public Brush CreateLabelBrush()
	{
		if (HasLabel)
			return LabelDataRecord.CreateBrush();
		return (Brush) Brushes.Transparent.Clone();
	}

	public Guid GetDefaultResourceGuid()
	{
		if (!RecordBase.IsValidId(DefaultResourceId))
		{
			Category category = Category;
			if (category != null)
				return category.GetDefaultResourceId();
		}
		return DefaultResourceId;
	}
	#endregion

	#region ResultArea level-independent method
	//overridden to add the names of the parent result areas
	public override void PerformSearch(ISearchCriteria search_handler, ArrayList work_area, string prefix, string parent_prefix, string expand_context, object root_record, object parent_record, object passback)
	{
		if (expand_context == null) {
			expand_context = RecordTypeCode();
		} else {
			expand_context = string.Format(StringDecoder.DecodeString("au\x008d!&\u00af\ue039\u0245}\ue0052(ug\u00b8b!&\u078auu89r\u0ddb\uf280r&\u001a__\x0fc4\u0188\u03c9"), expand_context, Name);
		}
		base.PerformSearch(search_handler, work_area, prefix, parent_prefix, expand_context, root_record, parent_record, passback);
	}

	public bool IsRelatedTo(ArrayList work_area, Hashtable containment_memory)
	{
		Guid area_id = ResultAreaId;
		object containment_check = (containment_memory != null ? containment_memory[area_id] : null);
		if (containment_check != null)
			return ((bool) containment_check);
		if (work_area.Contains(area_id))
		{
			if (containment_memory != null)
				containment_memory[area_id] = true;
			return true;
		}
		ResultArea parent_result_area = ParentResultArea;
		bool return_value = false;
		if (parent_result_area != null)
			return_value = parent_result_area.IsRelatedTo(work_area, containment_memory);
		else
		{
			Category category = Category;
			if (category != null)
				return_value = category.IsRelatedTo(work_area, containment_memory);
		}
		if (containment_memory != null)
			containment_memory[area_id] = return_value;
		return return_value;
	}
	#endregion
}
