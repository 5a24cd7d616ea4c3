using System;
using System.Data;

/// <summary>
/// The record tables of the planner database, by the names the database's own methods use.
/// </summary>
public partial class PlannerDatabase
{
	/// <summary>
	/// The category that records without one of their own fall into: the general category.
	/// </summary>
	public Category GetDefaultCategory()
	{
		return (Category) this.MasterCategories[GeneralCategoryId];
	}

	public DataTableHandler MasterTasks
	{
		get { return this.TableOf(RecordType.TasksTable); }
	}

	public DataTableHandler TaskTable
	{
		get { return this.TableOf(RecordType.TasksTable); }
	}

	public DataTableHandler MasterTaskDependencies
	{
		get { return this.TableOf(RecordType.TaskDependenciesTable); }
	}

	public DataTableHandler MasterProjects
	{
		get { return this.TableOf(RecordType.ProjectsTable); }
	}

	public DataTableHandler MasterContacts
	{
		get { return this.TableOf(RecordType.ContactsTable); }
	}

	public DataTableHandler MasterCategories
	{
		get { return this.TableOf(RecordType.ResultAreaCategoriesTable); }
	}

	public DataTableHandler MasterResultAreas
	{
		get { return this.TableOf(RecordType.ResultAreasTable); }
	}

	public DataTableHandler MasterResourcePools
	{
		get { return this.TableOf(RecordType.ResourcePoolsTable); }
	}

	public DataTableHandler MasterResources
	{
		get { return this.TableOf(RecordType.WorkResourcesTable); }
	}

	public DataTableHandler MasterKeywords
	{
		get { return this.TableOf(RecordType.MasterKeywordsTable); }
	}

	public DataTableHandler MasterSyncItems
	{
		get { return this.TableOf(RecordType.SyncItemsTable); }
	}

	public DataTableHandler MasterImages
	{
		get { return this.TableOf(RecordType.ImagesTable); }
	}

	/// <summary>
	/// True when the text holds one of the master keywords (letter case ignored).
	/// </summary>
	public bool ContainsMasterKeywords(string text)
	{
		if (text == null || text.Length == 0)
		{
			return false;
		}
		DataTable keywords = this.MasterKeywords.DataTable;
		DataColumn name = keywords.Columns[StringDecoder.DecodeString("\u0014;7?")];
		foreach (DataRow row in keywords.Rows)
		{
			if (row.RowState == DataRowState.Deleted)
			{
				continue;
			}
			string keyword = row[name] as string;
			if (keyword != null && keyword.Length > 0 && text.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Runs the consistency check of every record of every table.
	/// </summary>
	public void PerformConsistencyCheck()
	{
		for (int i = 0; i < this.TableCount; i++)
		{
			DataTableHandler table = (DataTableHandler) this.Data.GetHandler(i);
			foreach (object record in table.Select(null))
			{
				RecordBase recordBase = record as RecordBase;
				if (recordBase != null)
				{
					recordBase.PerformConsistencyCheck();
				}
			}
		}
	}
}
