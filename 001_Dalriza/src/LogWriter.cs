/*
 * Writes date and time stamped lines to a text writer, but only while logging is switched on,
 * flushing after every line. The writer is opened on demand by EnsureWriterOpen before each entry,
 * and CloseWriter drops it. An error counter and a prompt flag travel with the log: ResetErrors
 * clears both, and ConfirmContinue asks the user at most once until the flag is set again.
 */
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Writes time stamped entries of a sync session to a log file
/// </summary>
public partial class LogWriter
{
	private string m_filePath;
	private TextWriter m_writer;
	/// <summary>
	/// Starts false, so WriteEntry writes nothing until SetEnabled(true) is called.
	/// </summary>
	private bool m_enabled = false;
	private int m_errorCount = 0;
	private bool m_promptEnabled = true;

	public LogWriter()
	{
	}

	public void WriteEntry(string text)
	{
		if (IsEnabled())
		{
			EnsureWriterOpen();

			// If the writer still could not be opened, the entry is silently dropped.
			if (m_writer != null)
			{
				DateTime now = DateTime.Now;
				m_writer.WriteLine(string.Format(StringDecoder.DecodeString(""), now.ToShortDateString(), now.ToLongTimeString(), text));
				// Flushing after each line keeps the file current even if the process stops before
				// CloseWriter.
				m_writer.Flush();
			}
		}
	}

	public void CloseWriter()
	{
		if (m_writer != null)
		{
			m_writer.Close();
			// Clearing the field makes repeated CloseWriter calls do nothing.
			m_writer = null;
		}
	}

	public void ResetErrors()
	{
		m_errorCount = 0;
		m_promptEnabled = true;
	}

	public void IncrementErrors()
	{
		m_errorCount++;
	}

	/// <summary>
	/// Asks whether logging should be switched on, once per session
	/// </summary>
	protected bool ConfirmContinue()
	{
		// Returns true only when logging is off, the prompt is allowed and the user answers Yes;
		// answering No clears m_promptEnabled, so later calls return false without asking until
		// ResetErrors or SetPromptEnabled(true).
		if (!IsEnabled() && m_promptEnabled)
		{
			if (SyncItemRecord.ShowMessage(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u001B9.3,?\t#49\u00165=\u001B/.5\u001F4;86?"), StringDecoder.DecodeString("")), TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u001B9.3,?\t#49\u00165=\u001B/.5\u001F4;86?\u000E?\"."), StringDecoder.DecodeString("")), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				return true;
			}

			m_promptEnabled = false;
		}

		return false;
	}

	public string GetFilePath()
	{
		return m_filePath;
	}

	public void SetFilePath(string value)
	{
		OpenFile(value);
	}

	public bool IsEnabled()
	{
		return m_enabled;
	}

	public void SetEnabled(bool value)
	{
		m_enabled = value;
	}

	public int ErrorCount()
	{
		return m_errorCount;
	}

	public bool IsPromptEnabled()
	{
		return m_promptEnabled;
	}

	public void SetPromptEnabled(bool value)
	{
		m_promptEnabled = value;
	}
}
