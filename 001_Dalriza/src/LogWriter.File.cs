using System;
using System.IO;

/// <summary>
/// The file of the handheld sync log.
/// </summary>
public partial class LogWriter
{
	/// <summary>The name of the handheld sync log in the user's data folder of the program.</summary>
	public const string SyncLogFileName = "ActiveSync.log";

	/// <summary>Makes the handheld sync log of the user's data folder this log's file.</summary>
	public void Configure(PlannerDatabase database)
	{
		OpenFile(Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, SyncLogFileName));
	}

	/// <summary>Makes path the log file; the writer opens at the next entry.</summary>
	protected void OpenFile(string path)
	{
		CloseWriter();
		m_filePath = path;
	}

	/// <summary>Opens the writer of the log file (appending) when it is not open yet.</summary>
	protected void EnsureWriterOpen()
	{
		if (m_writer == null && !string.IsNullOrEmpty(m_filePath))
		{
			m_writer = new StreamWriter(m_filePath, true);
		}
	}

	public void WriteException(Exception e)
	{
		IncrementErrors();
		WriteEntry(e.ToString());
	}
}
