using System;
using Dalriza.Record;

// The parts of the project list view's designer that its code uses but that were not kept: the
// grid the code calls uvsPlanViews (the project grid built in InitializeComponent), the result
// areas offered as masters, the projects shown, and the result area chosen as master.
public partial class ProjectGridForm
{
	private NoteItemView uvsPlanViews;
	private ResultAreaRecordCollection dsResultAreaMasters;
	private ProjectGridForm.ProjectList dsProjectsStarter;
	private object SelectedResultAreaId;

	public ProjectGridForm(ViewContext context) : base(context)
	{
		InitializeComponent();
	}

	/// <summary>The projects of the data file, narrowed to one result area by FilterOnResultAreaId.</summary>
	public class ProjectList : DataViewRecordList
	{
		private object defaultResultAreaId;

		public ProjectList(PlannerDatabase database, RecordSelectCriteria criteria)
		{
			database.TableOf(DataSetBase.RecordType.ProjectsTable).InitializeList(this, criteria);
		}

		protected override Type GetRecordComponentType()
		{
			return typeof(Project3);
		}

		/// <summary>The result area the list is narrowed to (null: all projects).</summary>
		public object DefaultResultAreaId
		{
			get { return defaultResultAreaId; }
		}

		public void FilterOnResultAreaId(object resultAreaId)
		{
			RemoveSelectCriteria("-");
			if (resultAreaId != null)
			{
				RecordSelectCriteria criteria = new RecordSelectCriteria("-", true);
				criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"), resultAreaId);
				AddSelectCriteria(criteria);
			}
			defaultResultAreaId = resultAreaId;
			Refresh();
		}
	}
}
