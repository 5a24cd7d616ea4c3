using System;
using System.Data;


/// <summary>
/// Business Object which represents data stored in Achievement Project Source table.
/// </summary>
public class WebLink: TaskAttachmentRecord
{
	public WebLink (PlannerDatabase database): base (database)
	{
		Initialise ();
	}
	
	/// <summary>
	/// Copy constructor
	/// </summary>
	/// <param name="ProjectSourceToCopy">wat project source to copy</param>
	public WebLink(WebLink ProjectSourceToCopy):base(ProjectSourceToCopy)
	{
		Initialise();
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="row">System.Data.DataRow</param>
	public WebLink(DataRow row) : base(row)
	{
	}

	private void Initialise ()
	{
	}

	/// <summary>
	/// Sets this instance's properties equal to the specified project source.
	/// </summary>
	/// <param name="newContent">sets properties of this instance Of ProjectSource equal to the specified source</param>
	public void CopyFrom (Attachment2 newContent)
	{
		// Only these four values are copied; the base record's own identity and task link stay as
		// they were.
		this.Description = newContent.Description;
		this.Name = newContent.Name;
		this.Priority = newContent.Priority;
		this.URL = newContent.URL;
	}

	#region Filter and Sort Options Class

	/// <summary>
	/// Details for this class.
	/// </summary>
	public class WebLinkConfig:TaskAttachmentRecordMarker
	{
	}
	#endregion //Filter and Sort Options Class
}
