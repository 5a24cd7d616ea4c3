using System.Collections;
using System.Data;

// The schedule data that all copies of one project row share (Project3.GetSharedRecordData).
public partial class RecordStrategy
{
	private Hashtable projectSharedData = new Hashtable();

	/// <summary>The shared data of the project's row, made by the project (CreateSharedRecordData) on first use.</summary>
	public object GetObjectStorageClass(ProjectRecord project)
	{
		DataRow row = project != null ? project.DataRow : null;
		if (row == null)
			return null;
		object data = projectSharedData[row];
		if (data == null)
		{
			data = project.CreateSharedRecordData();
			if (data != null)
				projectSharedData[row] = data;
		}
		return data;
	}
}
