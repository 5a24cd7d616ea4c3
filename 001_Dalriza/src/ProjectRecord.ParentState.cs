using System;

public partial class ProjectRecord
{
	public partial class ParentProjectState
	{
		// The project's result area as SaveState found it; RestoreState puts it back.
		private Guid ResultAreaId;
	}
}
