using System;
using System.Windows.Forms;

/// <summary>
/// The life plan window as a view container of the main window: it shows its one document view
/// (no container views), so its layout holds no views.
/// </summary>
public partial class DocumentViewForm
{
	private IViewContainer parentViewContainer;

	public event ViewEventHandler ViewActivated;
	public event ViewEventHandler ViewDeactivated;

	public Control Control
	{
		get { return this; }
	}

	public void ActivateViewContainer()
	{
		Activate();
	}

	public IViewContainer ParentViewContainer
	{
		get { return parentViewContainer; }
		set { parentViewContainer = value; }
	}

	public ContainerView ActiveView
	{
		get { return null; }
	}

	public ContainerLayoutData GetContainerLayoutData()
	{
		return new ContainerLayoutData();
	}

	public void RestoreLayout(ContainerLayoutData layoutData)
	{
	}

	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated(e);
		if (ViewActivated != null)
			ViewActivated(this, ActiveView);
	}

	protected override void OnDeactivate(EventArgs e)
	{
		base.OnDeactivate(e);
		if (ViewDeactivated != null)
			ViewDeactivated(this, ActiveView);
	}
}
