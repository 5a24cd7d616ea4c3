/// <summary>
/// The view of the projects window: the projects of the data file.
/// </summary>
public class CellColorApplier : RecordGridChildView
{
	public CellColorApplier(ViewContext context) : base(context, DataSetBase.RecordType.ProjectsTable)
	{
	}
}
