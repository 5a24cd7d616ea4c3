// What the project records read from the model: the options (Value) and the ranks a close-to-deadline
// or due-soon project must not exceed to be kept from deferral (Project3.IsDeferred compares
// the defer options' priorities of these states with them).
public partial class ViewContext
{
	internal OptionsSettings Value
	{
		get { return Options; }
	}

	/// <summary>Close-to-deadline projects whose defer priority reaches this rank are never deferred.</summary>
	public int Ranking
	{
		get { return GetOption("CloseToDeadlineRanking", 0); }
	}

	/// <summary>Due-soon projects with a deadline whose defer priority reaches this rank are never deferred.</summary>
	public int DueSoonRanking
	{
		get { return GetOption("DueSoonRanking", 0); }
	}
}
