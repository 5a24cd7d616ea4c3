using System;
using System.IO;

/// <summary>
/// The log of the mail client sync: its file, and the kinds of entries the sync writes.
/// </summary>
public partial class LogWriter2
{
	/// <summary>The name of the sync log in the user's data folder of the program.</summary>
	public const string SyncLogFileName = "OutlookSync.log";

	/// <summary>Opens the writer of the log file (appending) when it is not open yet.</summary>
	protected void FlushLog()
	{
		if (m_Writer == null && !string.IsNullOrEmpty(m_strLogFileName))
		{
			m_Writer = new StreamWriter(m_strLogFileName, true);
		}
	}

	/// <summary>Makes fileName the log file; the writer opens at the next entry.</summary>
	public void OpenLog(string fileName)
	{
		CloseWriter();
		m_strLogFileName = fileName;
	}

	/// <summary>Starts the log of a sync in the user's data folder and switches logging on.</summary>
	public void OpenLog(ViewContext.ViewSettings settings)
	{
		OpenLog(Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, SyncLogFileName));
		SetEnabled(true);
	}

	public void WriteException(string text, Exception e)
	{
		IncrementErrorCount();
		WriteEntry(string.IsNullOrEmpty(text) ? e.ToString() : text + ": " + e);
	}

	public void LogError(Exception e)
	{
		WriteException(string.Empty, e);
	}

	public void LogError(string text, Exception e)
	{
		WriteException(text, e);
	}

	public void AddException(string text, Exception e)
	{
		WriteException(text, e);
	}

	public void LogWarning(string text)
	{
		WriteEntry(text);
	}

	public void AddMessage(string text)
	{
		WriteEntry(text);
	}
}
