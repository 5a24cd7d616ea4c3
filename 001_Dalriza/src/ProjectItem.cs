/*
 * A Stakeholder with copy and DataRow constructors, plus a snapshot type derived from its
 * placeholder state.
 */
using System.Data;

public class ProjectItem :
	Stakeholder
{
	public ProjectItem(ProjectItem source) : base(source)
	{
	}

	public ProjectItem(DataRow row) : base(row)
	{
	}

    public class ProjectItemSnapshot : Stakeholder.StakeholderPlaceholderState
    {
		public ProjectItemSnapshot() : base() {}
    }
}
