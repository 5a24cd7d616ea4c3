using System;
using System.Collections;
using System.Drawing;

// The parts of the outline tree, the outline columns and the master outline's model that their
// callers name: the node's record link and state, the column ids and kinds, the columns of the
// master outline and its link to the data.

public partial class RecordNode
{
	private OutlineItem outlineRec;

	/// <summary>Marked when detached or invalidated and not hung into the tree again since.</summary>
	public bool IsOrphaned
	{
		get { return IsSelected; }
	}

	public int OutlineChildCount
	{
		get { return Children.Count; }
	}

	/// <summary>The caption of the outline when zoomed on this node.</summary>
	public string DocumentText
	{
		get { return outlineRec != null && outlineRec.IsValid ? outlineRec.ZoomRootTitle : string.Empty; }
	}
}

public partial class FieldDefinition
{
	/// <summary>The kinds of rows of the master outline; DisplayType holds them for a row.</summary>
	public enum AchieveRecordType
	{
		ResultArea = 0,
		Project = 1,
		Task = 2,
		Goal = 3,
		Dream = 4,
	}

	/// <summary>The columns of the master outline by their ids.</summary>
	public enum ColumnType
	{
		PriorityText = 1000,
		PriorityVal = 1010,
		Name = 1020,
		DisplayType = 1030,
		Complete = 1040,
		AbbreviatedStatus = 1045,
		StatusText = 1050,
		Deadline = 1060,
		ScheduleStatus = 1070,
		Keywords = 1080,
		ExpectedEffort = 1090,
		EffortLeft = 1100,
		AssignedTo = 1110,
		StartDate = 1120,
		TargetDate = 1130,
		ProjectDate = 1140,
		Notes = 1150,
		ResultAreaName = 1160,
		EffectivePriority = 1170,
		EffortDriven = 1180,
		LeadTime = 1190,
		CompletedDate = 1200,
		InFocus = 1210,
		ActualEffort = 1220,
		DateCreated = 1230,
		Predecessors = 1240,
		DeferredDate = 1250,
		FreeText1 = 1260,
		FreeText2 = 1270,
		FreeText3 = 1280,
		FreeNum1 = 1290,
		FreeNum2 = 1300,
		FreeFlag1 = 1310,
		FreeDate1 = 1320,
		TaskNumber = 1330,
		TreePath = 1340,
		Context = 1350,
		AppearancePriorityVal = 1360,
		Importance = 1370,
	}

	/// <summary>The column's id (a ColumnType value).</summary>
	public int Id
	{
		get { return (int)Handle; }
	}

	public int OutlineColumnId
	{
		get { return (int)Handle; }
	}
}

public partial class DocumentOutlineModel
{
	/// <summary>Builds the tree again, keeping the nodes of records still there.</summary>
	public void Rebuild()
	{
		Rebuild(true);
	}

	/// <summary>The columns of the master outline: one per ColumnType, named after it.</summary>
	protected void InitializeColumns()
	{
		AddField(FieldDefinition.ColumnType.PriorityText, typeof(string), false);
		AddField(FieldDefinition.ColumnType.PriorityVal, typeof(int), false);
		AddField(FieldDefinition.ColumnType.Name, typeof(OutlineNode), false);
		AddField(FieldDefinition.ColumnType.DisplayType, typeof(int), true);
		AddField(FieldDefinition.ColumnType.Complete, typeof(bool), false);
		AddField(FieldDefinition.ColumnType.AbbreviatedStatus, typeof(bool), true);
		AddField(FieldDefinition.ColumnType.StatusText, typeof(string), false);
		AddField(FieldDefinition.ColumnType.Deadline, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.ScheduleStatus, typeof(string), true);
		AddField(FieldDefinition.ColumnType.Keywords, typeof(string), false);
		AddField(FieldDefinition.ColumnType.ExpectedEffort, typeof(string), false);
		AddField(FieldDefinition.ColumnType.EffortLeft, typeof(string), false);
		AddField(FieldDefinition.ColumnType.AssignedTo, typeof(string), false);
		AddField(FieldDefinition.ColumnType.StartDate, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.TargetDate, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.ProjectDate, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.Notes, typeof(string), false);
		AddField(FieldDefinition.ColumnType.ResultAreaName, typeof(string), true);
		AddField(FieldDefinition.ColumnType.EffectivePriority, typeof(string), true);
		AddField(FieldDefinition.ColumnType.EffortDriven, typeof(bool), false);
		AddField(FieldDefinition.ColumnType.LeadTime, typeof(string), false);
		AddField(FieldDefinition.ColumnType.CompletedDate, typeof(DateTime), true);
		AddField(FieldDefinition.ColumnType.InFocus, typeof(bool), false);
		AddField(FieldDefinition.ColumnType.ActualEffort, typeof(string), false);
		AddField(FieldDefinition.ColumnType.DateCreated, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.Predecessors, typeof(string), false);
		AddField(FieldDefinition.ColumnType.DeferredDate, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.FreeText1, typeof(string), false);
		AddField(FieldDefinition.ColumnType.FreeText2, typeof(string), false);
		AddField(FieldDefinition.ColumnType.FreeText3, typeof(string), false);
		AddField(FieldDefinition.ColumnType.FreeNum1, typeof(int), false);
		AddField(FieldDefinition.ColumnType.FreeNum2, typeof(double), false);
		AddField(FieldDefinition.ColumnType.FreeFlag1, typeof(bool), false);
		AddField(FieldDefinition.ColumnType.FreeDate1, typeof(DateTime), false);
		AddField(FieldDefinition.ColumnType.TaskNumber, typeof(string), true);
		AddField(FieldDefinition.ColumnType.TreePath, typeof(string), true);
		AddField(FieldDefinition.ColumnType.Context, typeof(string), true);
		AddField(FieldDefinition.ColumnType.AppearancePriorityVal, typeof(object), true);
		AddField(FieldDefinition.ColumnType.Importance, typeof(int), false);
	}

	private void AddField(FieldDefinition.ColumnType column, Type type, bool readOnly)
	{
		AddColumn(new FieldDefinition(column.ToString(), (long)column, type, readOnly));
	}

	/// <summary>Follows the changes of result areas, projects and tasks in the document's data.</summary>
	protected void AttachFilterEvents(ViewContext document)
	{
		IRecordTable table;
		if ((table = GetTable(document, DataSetBase.RecordType.ResultAreasTable)) != null)
			table.RecordChanged += OnResultAreaChanged;
		if ((table = GetTable(document, DataSetBase.RecordType.ProjectsTable)) != null)
			table.RecordChanged += OnProjectChanged;
		if ((table = GetTable(document, DataSetBase.RecordType.TasksTable)) != null)
			table.RecordChanged += OnTaskChanged;
	}

	protected void DetachFilterEvents(ViewContext document)
	{
		IRecordTable table;
		if ((table = GetTable(document, DataSetBase.RecordType.ResultAreasTable)) != null)
			table.RecordChanged -= OnResultAreaChanged;
		if ((table = GetTable(document, DataSetBase.RecordType.ProjectsTable)) != null)
			table.RecordChanged -= OnProjectChanged;
		if ((table = GetTable(document, DataSetBase.RecordType.TasksTable)) != null)
			table.RecordChanged -= OnTaskChanged;
	}

	private static IRecordTable GetTable(ViewContext document, DataSetBase.RecordType recordType)
	{
		DataSetBase data = document != null ? document.DataStore : null;
		if (data == null)
			return null;
		for (int i = 0; i < data.TableCount; i++)
		{
			DataSetBase.DataTableHandler handler = data.GetTable(i) as DataSetBase.DataTableHandler;
			if (handler != null && handler.RecordType == (int)recordType)
				return handler;
		}
		return null;
	}
}
