using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

/// <summary>
/// What the handheld sync sends and takes. The handheld knows the result areas, projects and
/// tasks by the program's own ids; a full sync sends them as
/// &lt;handheld&gt;&lt;item id kind parent name done/&gt;...&lt;/handheld&gt; (kind: area, project or
/// task; parent: the id of the project or area above, empty at the top). A query or delete
/// request carries an id as text, an edit request "project" or "task", an update request one
/// &lt;item id name done/&gt;. Records deleted on the handheld but kept in the program are
/// remembered in the settings (HandheldDeleted) and not sent again.
/// </summary>
public static class ActiveSyncHelper
{
	private const string DeletedKey = "HandheldDeleted";

	/// <summary>The id that stands for the whole plan (the handheld's root).</summary>
	public static readonly Guid RootId = ViewContext.Project;

	/// <summary>Adds the result areas, projects and tasks to send (all but those deleted on the handheld).</summary>
	public static void CollectUnparentedRecords(ViewContext context, ArrayList records)
	{
		ArrayList deleted = GetDeleted(context);
		PlannerDatabase db = context.GetDatabase();
		foreach (DataSetBase.RecordType table in new DataSetBase.RecordType[] { DataSetBase.RecordType.ResultAreasTable, DataSetBase.RecordType.ProjectsTable, DataSetBase.RecordType.TasksTable })
		{
			foreach (RecordBase record in db.TableOf(table).Select(null))
			{
				if (!deleted.Contains(record.RecordId.ToString()))
					records.Add(record);
			}
		}
	}

	public static string BuildSyncXml(ViewContext context, ArrayList records, bool logging)
	{
		StringBuilder text = new StringBuilder();
		using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
		{
			writer.WriteStartElement("handheld");
			foreach (RecordBase record in records)
				WriteItem(writer, record);
			writer.WriteEndElement();
		}
		return text.ToString();
	}

	public static string BuildRecordXml(ViewContext context, Guid id)
	{
		bool isProject;
		RecordBase record = FindRecord(context, id, out isProject);
		StringBuilder text = new StringBuilder();
		using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
		{
			if (record != null)
				WriteItem(writer, record);
			else
				writer.WriteElementString("none", id.ToString());
		}
		return text.ToString();
	}

	public static string BuildIdResponseXml(ViewContext context, Guid id, bool created, bool isProject)
	{
		return string.Format("<item id=\"{0}\" kind=\"{1}\" created=\"{2}\"/>", id, isProject ? "project" : "task", created ? "true" : "false");
	}

	/// <summary>The id of a query or delete request; Guid.Empty when it holds none.</summary>
	public static Guid ParseSyncGuid(string payload)
	{
		Guid id;
		return Guid.TryParse((payload ?? string.Empty).Trim(), out id) ? id : Guid.Empty;
	}

	/// <summary>Whether an edit request asks for a project (otherwise a task).</summary>
	public static bool ParseSyncFlag(string payload)
	{
		return string.Equals((payload ?? string.Empty).Trim(), "project", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>The id of the item of an update request; Guid.Empty when it holds none.</summary>
	public static Guid ParseResponseGuid(string payload)
	{
		XmlElement item = ParseItem(payload);
		return item != null ? ParseSyncGuid(item.GetAttribute("id")) : Guid.Empty;
	}

	/// <summary>The record with the id (a project or area sets isProject); Guid.Empty when there is none.</summary>
	public static Guid GetRecordIdForSyncId(ViewContext context, Guid syncId, out bool isProject)
	{
		RecordBase record = FindRecord(context, syncId, out isProject);
		return record != null ? syncId : Guid.Empty;
	}

	/// <summary>Remembers that the record was deleted on the handheld, so it is not sent again.</summary>
	public static void MarkDeletedInPi(ViewContext context, Guid syncId)
	{
		ArrayList deleted = GetDeleted(context);
		if (!deleted.Contains(syncId.ToString()))
		{
			deleted.Add(syncId.ToString());
			context.GetSettings().Store.SetValue(DeletedKey, string.Join(";", (string[]) deleted.ToArray(typeof(string))), true);
		}
	}

	public static void ClearDeletedFlags(ViewContext context)
	{
		context.GetSettings().Store.SetValue(DeletedKey, string.Empty, true);
	}

	/// <summary>Starts the handheld sync afresh: nothing counts as deleted and synced records are kept.</summary>
	public static void ResetSyncState(ViewContext context)
	{
		ClearDeletedFlags(context);
		context.GetSettings().SetDeleteSyncedRecords(false);
	}

	public static void UpdateTask(ViewContext context, TaskRecord task, string payload)
	{
		XmlElement item = ParseItem(payload);
		if (item == null)
			return;
		if (item.HasAttribute("name"))
			task.Name = item.GetAttribute("name");
		if (item.HasAttribute("done"))
			task.IsCompleted = item.GetAttribute("done") == "true";
	}

	public static void UpdateProject(ViewContext context, Project3 project, string payload, bool isProject)
	{
		XmlElement item = ParseItem(payload);
		if (item == null)
			return;
		if (item.HasAttribute("name"))
			project.Name = item.GetAttribute("name");
		if (item.HasAttribute("done"))
			project.IsCompleted = item.GetAttribute("done") == "true";
	}

	public static void UpdateResultArea(ViewContext context, ResultArea area, string payload, bool isProject)
	{
		XmlElement item = ParseItem(payload);
		if (item != null && item.HasAttribute("name"))
			area.Name = item.GetAttribute("name");
	}

	private static RecordBase FindRecord(ViewContext context, Guid id, out bool isProject)
	{
		PlannerDatabase db = context.GetDatabase();
		isProject = false;
		RecordBase record = db.TableOf(DataSetBase.RecordType.TasksTable)[id] as RecordBase;
		if (record != null)
			return record;
		isProject = true;
		record = db.TableOf(DataSetBase.RecordType.ProjectsTable)[id] as RecordBase;
		return record ?? db.TableOf(DataSetBase.RecordType.ResultAreasTable)[id] as RecordBase;
	}

	private static void WriteItem(XmlWriter writer, RecordBase record)
	{
		string kind, name, parent = string.Empty;
		bool done = false;
		TaskRecord task = record as TaskRecord;
		Project3 project = record as Project3;
		ResultArea area = record as ResultArea;
		if (task != null)
		{
			kind = "task";
			name = task.Name;
			done = task.IsCompleted;
			if (RecordBase.IsValidId(task.ProjectId))
				parent = task.ProjectId.ToString();
		}
		else if (project != null)
		{
			kind = "project";
			name = project.Name;
			done = project.IsCompleted;
			if (project.ParentProject != null)
				parent = project.ParentProject.RecordId.ToString();
			else if (project.ResultArea != null)
				parent = project.ResultArea.RecordId.ToString();
		}
		else if (area != null)
		{
			kind = "area";
			name = area.Name;
		}
		else
		{
			return;
		}
		writer.WriteStartElement("item");
		writer.WriteAttributeString("id", record.RecordId.ToString());
		writer.WriteAttributeString("kind", kind);
		writer.WriteAttributeString("parent", parent);
		writer.WriteAttributeString("name", name ?? string.Empty);
		writer.WriteAttributeString("done", done ? "true" : "false");
		writer.WriteEndElement();
	}

	private static XmlElement ParseItem(string payload)
	{
		try
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(payload ?? string.Empty);
			return doc.DocumentElement != null && doc.DocumentElement.Name == "item" ? doc.DocumentElement : null;
		}
		catch (XmlException)
		{
			return null;
		}
	}

	private static ArrayList GetDeleted(ViewContext context)
	{
		ArrayList deleted = new ArrayList();
		ViewContext.SettingsStore store = context.GetSettings().Store;
		if (store.KeyExists(DeletedKey))
		{
			foreach (string id in (store.GetString(DeletedKey) ?? string.Empty).Split(';'))
			{
				if (id.Length > 0)
					deleted.Add(id);
			}
		}
		return deleted;
	}
}
