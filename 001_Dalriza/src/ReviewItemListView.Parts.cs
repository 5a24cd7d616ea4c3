/// <summary>
/// The links and files view (window 11): it lists the files and links of the data file that its
/// filter lets through; a row opens the links and files form (210).
/// </summary>
public partial class ReviewItemListView
{
	private bool allowColorInRowCellAppearance = true;

	public ReviewItemListView(ViewContext context) : base(context)
	{
		InitializeComponent();
		feCurrentFilter = new FileItemFilter();
	}

	public override void OnViewContainerDataLoaded(bool afterFirstShow)
	{
		base.OnViewContainerDataLoaded(afterFirstShow);
		LoadListData();
	}

	/// <summary>Whether rows are coloured by the state of their file (to purge, review due).</summary>
	protected bool AllowColorInRowCellAppearance
	{
		get { return allowColorInRowCellAppearance; }
		set { allowColorInRowCellAppearance = value; }
	}

	/// <summary>Lists the files and links of the data file that the filter lets through.</summary>
	private void LoadListData()
	{
		ViewContext context = GetViewContext();
		if (context == null || context.GetDatabase() == null)
			return;
		itemGrid.SetDataSelect(new FileItemCollection(context.GetDatabase(), feCurrentFilter.CreateSelectCriteria()));
	}

	/// <summary>Lists the files anew after the filter changed; clearing it is offered only while it filters.</summary>
	private void UpdateFileItemFilter()
	{
		clearFilterButton.Enabled = feCurrentFilter.GetQuickFilterText().Length > 0 || feCurrentFilter.HideClosedFiles();
		LoadListData();
	}
}
