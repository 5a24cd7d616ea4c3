using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;

/// <summary>
/// The resources window: the work resources of the data file.
/// </summary>
public class ResourcesView : RecordTableWindow
{
	public ResourcesView(ViewContext context, bool allowCreate)
		: base(context, (int) DocumentViewContainerId.Resources, DataSetBase.RecordType.WorkResourcesTable, "Resources")
	{
	}
}
