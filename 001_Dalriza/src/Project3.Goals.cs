/// <summary>What the goal views read of a project that is a goal.</summary>
public partial class Project3
{
	/// <summary>The name of the project's result area; empty when it has none.</summary>
	public virtual string ResultAreaName
	{
		get
		{
			ResultArea resultArea = ResultArea;
			return resultArea != null ? resultArea.Name : string.Empty;
		}
	}
}
