/*
 * Writes date- and time-stamped status lines to a text writer while logging is enabled, and keeps
 * a count of minor errors plus two flags that ConfirmContinue uses. ResetState puts the count back
 * to zero and both flags back to true. SetFilePath passes the path to OpenLog, and CloseWriter
 * closes the writer and releases it.
 */
using System;
using System.Windows.Forms;
using System.IO;

public partial class LogWriter2 {
    private string m_strLogFileName;
    private System.IO.TextWriter m_Writer;
    private bool m_logOpen = false;
    private int m_minorErrors = 0;
    private bool m_enableAlerts = true;
    private bool m_allowLogging = true;

    public LogWriter2() { }

    /// <summary>
    /// Writes only when IsEnabled is true and m_Writer is non-null after FlushLog. Each line holds
    /// the short date, the long time and the status, formatted through the ComposingStatus key with
    /// "{0} {1} {2}" as the second argument. It is flushed at once so the text reaches the file
    /// straight away.
    /// </summary>
    public void WriteEntry(string strStatus) {
        if (IsEnabled()) {
            FlushLog();
            if (null != m_Writer) {
                DateTime oDT = DateTime.Now;
                m_Writer.WriteLine(string.Format(TextFormatter.Format("ComposingStatus", "{0} {1} {2}"), oDT.ToShortDateString(), oDT.ToLongTimeString(), strStatus));
                m_Writer.Flush();
            }
        }
    }
    public void WriteException(Exception e) { WriteException(string.Empty, e); }
    public void CloseWriter() {
        // The field is set to null after closing, so a second call does nothing.
        if (null != m_Writer) {
            m_Writer.Close();
            m_Writer = null;
        }
    }
    public void ResetState() {
        m_minorErrors = 0;
        m_enableAlerts = true;
        m_allowLogging = true;
    }
    public void IncrementErrorCount() { m_minorErrors++; }

    /// <summary>
    /// When logging is disabled and alerts are still on, this shows one Yes/No question and turns
    /// alerts off first, so later calls don't ask again. Yes returns true and No returns false. In
    /// every other case it returns m_allowLogging.
    /// </summary>
    protected bool ConfirmContinue() {
        if (!IsEnabled() && m_enableAlerts) {
            m_enableAlerts = false;
            if (DialogResult.Yes != SyncItemRecord.ShowMessage(
                    TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u00165=\u001B/.5\u001F4;86?"), string.Empty),
                    TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u0005\u0015/.6551\t#49\u00165=\u001B/.5\u001F4;86?\u000E?\"."), string.Empty),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                return false;
            }
            return true;
        }
        return m_allowLogging;
    }

    public string GetLogFileName() => m_strLogFileName;
    public void SetFilePath(string fileName) => OpenLog(fileName);
    public bool IsEnabled() => m_logOpen;
    public void SetEnabled(bool enabled) => m_logOpen = enabled;
    public int GetErrorCount() => m_minorErrors;
}
