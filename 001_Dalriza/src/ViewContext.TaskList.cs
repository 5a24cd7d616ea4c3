using System.Windows.Forms;

// What the task list view asks of its view context: the tool tip and completed-filter options,
// whether a record may be assigned, and the styling of its own controls.
public partial class ViewContext
{
	/// <summary>Whether the views show their tool tips (on unless the user turned them off).</summary>
	public bool GetToolTipsEnabled()
	{
		return GetOption("ShowToolTips", true);
	}

	/// <summary>Whether the completed filter of a list hides completed tasks by their icon column.</summary>
	public bool GetFilterCompletedByIcon()
	{
		return GetOption("FilterCompletedByIcon", false);
	}

	/// <summary>Whether the record is a task the user may assign (edit).</summary>
	public bool CanAssignRecord(RecordBase record)
	{
		return record is TaskRecord && CanEdit(record);
	}

	public ViewManager GetViewManager()
	{
		return new ViewManager(this);
	}
}

/// <summary>Styles the views' controls and hands out the options of the view context.</summary>
public class ViewManager
{
	private readonly ViewContext context;

	public ViewManager(ViewContext context)
	{
		this.context = context;
	}

	/// <summary>Gives a bar of the view the header style of the view context.</summary>
	public void SetWinControlStyle(Control control)
	{
		context.StyleSet.ApplyToHeader(control);
	}

	public ViewContext GetOptions()
	{
		return context;
	}
}
