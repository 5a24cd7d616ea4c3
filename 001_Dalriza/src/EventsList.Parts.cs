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

	/// <summary>The goals of the data: the projects whose type is goal (a goal added here is one).</summary>
	private class GoalCollection : RecordCollectionBase
	{
		public GoalCollection(PlannerDatabase database) : base(database, GoalCriteria())
		{
		}

		public override IRecordTable GetTable()
		{
			return database != null ? database.TableOf(DataSetBase.RecordType.ProjectsTable) : null;
		}

		private static Dalriza.Record.RecordSelectCriteria GoalCriteria()
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter("ProjectType", Dalriza.Record.RecordFilterOperator.Equal, (int)Dalriza.Achieve.PTA.ProjectGoalType.Goal);
			return criteria;
		}
	}
}
