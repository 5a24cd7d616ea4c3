/// <summary>
/// The parts of the goals view (window 7) that the rest of ProjectGridView uses but no file
/// declares: its goals grid, its model, and the name its start view (all, open or completed goals)
/// is kept under in the view's settings.
/// </summary>
public partial class ProjectGridView
{
	private const string MODEL_VIEW_CONTAINER_START_PROPERTY_ID = "StartViewId";

	/// <summary>The grid of the goals.</summary>
	protected NoteItemView RecordGrid
	{
		get { return notificationGrid; }
	}

	private ResultAreaCollection resultAreaMasters;

	/// <summary>The result areas the view's master list (its popup tree) offers.</summary>
	private ResultAreaCollection m_customerReferenceRecordFilter
	{
		get
		{
			if (resultAreaMasters == null)
				resultAreaMasters = new ResultAreaCollection(ClientApplication.Database, null);
			return resultAreaMasters;
		}
	}

	protected ViewContext ClientApplication
	{
		get { return GetViewContext(); }
	}
}
