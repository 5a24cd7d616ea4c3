/// <summary>
/// The time charts view's construction and the view settings its designer part makes: its
/// captions (one chart, the list of charts) and whether it may be docked.
/// </summary>
public partial class ScheduleFormView
{
	private bool isDockable;

	public ScheduleFormView(ViewContext context) : base(context)
	{
		InitializeComponent();
		workspace.Dock = System.Windows.Forms.DockStyle.Fill;
	}

	/// <summary>The grid lists the time charts of the data.</summary>
	public override void OnViewContainerDataLoaded(bool afterFirstShow)
	{
		base.OnViewContainerDataLoaded(afterFirstShow);
		workspace.SetRecordCollection(new TimeChartList(Database.GetDatabase(), null));
	}

	/// <summary>The model of the view.</summary>
	protected ViewContext Database
	{
		get { return GetViewContext(); }
	}

	public bool IsDockable
	{
		get { return isDockable; }
	}

	private void SetIsDockable(bool value)
	{
		isDockable = value;
	}

	private void SetCaption(string caption)
	{
		SetItemCaption(caption);
	}

	private void SetPluralCaption(string caption)
	{
		SetListCaption(caption);
	}
}
