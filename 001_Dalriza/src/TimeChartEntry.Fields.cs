// The description of a time chart, which its item page (ItemEditForm) shows and edits with its name.
public partial class TimeChartEntry
{
	public virtual string Description
	{
		get { object value = this["Description"]; return value is string ? (string) value : string.Empty; }
		set { this["Description"] = value; }
	}
}
