using System.Collections;
using Dalriza.Achieve.Model;

/// <summary>
/// The settings the view windows keep in the model, one set per kind of window.
/// </summary>
public partial class ViewContext
{
	private Hashtable viewContainerData = new Hashtable();

	/// <summary>The settings kept for the window kind (null: none kept yet).</summary>
	public DirtyTracker GetViewContainerData(DocumentViewContainerId id)
	{
		return viewContainerData[id] as DirtyTracker;
	}

	public void SetViewContainerData(DocumentViewContainerId id, DirtyTracker data)
	{
		viewContainerData[id] = data;
	}
}
