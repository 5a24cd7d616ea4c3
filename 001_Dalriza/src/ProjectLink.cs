/*
 * A LinkBase record built from the planner database, another link or a DataRow. It can copy the
 * description, name, priority and URL of an AttachmentRecord.
 */
using System.Data;

public class ProjectLink :
	LinkBase
{
    public ProjectLink(PlannerDatabase database) : base((DataSetBase) database)
	{
		InitPTALinks();
	}

    public ProjectLink(ProjectLink source) : base(source)
	{
		InitPTALinks();
	}

    public ProjectLink(DataRow row) : base(row)
	{
	}

	private void InitPTALinks()
	{
	}

	public void CopyFrom(AttachmentRecord source)
	{
		Description = source.Description;
		Name = source.Name;
		Priority = source.Priority;
		URL = source.URL;
	}

    public class LinkSnapshot : LinkBase.LinkRecordBase
    {
        public LinkSnapshot() : base() {}
    }
}
