/// <summary>
/// The master record a grid view's master list has selected: the view filters its records on it.
/// </summary>
public class MasterSelection
{
	private object id;

	public MasterSelection(object id)
	{
		this.id = id;
	}

	/// <summary>The id of the selected master record (null: none).</summary>
	public object GetId()
	{
		return id;
	}
}
