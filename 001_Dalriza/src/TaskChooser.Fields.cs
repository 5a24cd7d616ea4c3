using System.Windows.Forms;

/// <summary>
/// The designer part of the project capture wizard's task page: the question box over the grid of
/// the project's tasks.
/// </summary>
public partial class TaskChooserPage
{
	private System.ComponentModel.Container mClock;
	private ActionTrackingBase ReportStartingTimeControl;
	private NoteItemView GridControl;
	/// <summary>The questions the page asks, one after the other, in the question box.</summary>
	private GoalReviewSource MultiSet;
	/// <summary>The tasks of the project captured (in the wizard's copy of the data).</summary>
	private TaskRecordList mItemListAdoSqlProvider;

	private void InitializeComponent()
	{
		this.mClock = new System.ComponentModel.Container();
		this.ReportStartingTimeControl = new ActionTrackingBase();
		this.GridControl = new NoteItemView();
		this.SuspendLayout();
		this.ReportStartingTimeControl.Dock = DockStyle.Top;
		this.ReportStartingTimeControl.Multiline = true;
		this.ReportStartingTimeControl.Height = 64;
		this.ReportStartingTimeControl.TabIndex = 0;
		this.GridControl.Dock = DockStyle.Fill;
		this.GridControl.TabIndex = 1;
		this.Controls.Add(this.GridControl);
		this.Controls.Add(this.ReportStartingTimeControl);
		this.Size = new System.Drawing.Size(720, 470);
		this.ResumeLayout(false);
	}
}

/// <summary>
/// The values an entry of the task chooser keeps: its score and what it is made of, its place in the
/// order, its notes and the model it belongs to.
/// </summary>
public partial class TaskChooserEntry
{
	private static short[] noNotifications;

	private double mEntryScore;
	private double mPriorityMultiplier;
	private int mSortRank;
	private int mLowestAncestorPriority;
	private bool mAppearanceEnabled;
	private string mNotes;
	private ScheduleModel mOwningCollection;

	/// <summary>The id of the project the entry belongs to (empty for an entry without one).</summary>
	public virtual System.Guid ProjectId
	{
		get { return System.Guid.Empty; }
	}

	/// <summary>The earliest deadline of the entry: its own.</summary>
	public virtual System.DateTime EarliestDeadline
	{
		get { return Deadline; }
	}

	/// <summary>The record the entry shows.</summary>
	public RecordBase Record
	{
		get { return EntryRecord; }
	}

	public partial class TaskChooserComparer
	{
		private FilterSettings mTcFilter;
	}

	/// <summary>
	/// Refuses a grouping that names no column of the entries (an empty grouping groups nothing).
	/// </summary>
	public static void ValidateCategory(FilterSettings settings)
	{
		string category = settings.GetCategoryToGroupBy();
		if (category.Length > 0 && typeof(TaskChooserEntry).GetProperty(category) == null)
		{
			throw new UserMessageException(string.Format("There is no column \"{0}\" to group by.", category));
		}
	}
}

public partial class ScheduleModel
{
	/// <summary>The entry of the record with the id (null when the model holds none).</summary>
	public TaskChooserEntry FindRecordMatchingId(object id)
	{
		return id is System.Guid ? FindEntry((System.Guid) id) : null;
	}
}
