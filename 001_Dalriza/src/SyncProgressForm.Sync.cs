using System;
using System.Windows.Forms;
using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// The run of a synchronization with the mail client: connecting, the mail import, then
/// appointments, tasks and contacts; and the dialog's help.
/// </summary>
public partial class SyncProgressForm
{
    /// <summary>Connects to the mail client (once per dialog); false when it cannot be reached.</summary>
    protected bool ConvertUID()
    {
        m_syncState = OutlookSyncState.Connecting;
        try
        {
            if (m_handler == null)
            {
                m_handler = new DateHelper();
            }
            m_handler.EnsureConnected();
            return m_handler.IsAvailable;
        }
        catch (Exception e)
        {
            m_preferences.GetLogger().WriteException(e);
            return false;
        }
    }

    /// <summary>Runs the whole synchronization; false when it could not connect, was cancelled or failed.</summary>
    protected bool PerformSync()
    {
        _terminateAnyCurrentOperation = false;
        buttonOK.Enabled = false;
        try
        {
            if (m_preferences.Database == null)
            {
                m_preferences.Database = m_sugar.GetDatabase();
            }
            if (!ConvertUID() || !ExamineFolders())
            {
                return false;
            }

            bool cancel = false;
            string mailFolder = m_preferences.GetOutlookEmailSyncFolder();
            if (m_preferences.GetImportEmail() && !string.IsNullOrEmpty(mailFolder))
            {
                m_syncState = OutlookSyncState.ImportEmail;
                if (!SyncMailItems(mailFolder, true, SyncMailItemType.Todo, ref cancel))
                {
                    return false;
                }
            }

            if (!SyncAppointments(ref cancel) || !SyncTasks(ref cancel) || !SyncContacts(ref cancel))
            {
                return false;
            }

            m_preferences.SetLastTaskOutlookSyncDateTime(DateTime.Now);
            m_preferences.SetPerformFullSync(false);
            progressBar.Value = progressBar.Maximum;
            return true;
        }
        catch (Exception e)
        {
            m_preferences.GetLogger().WriteException(e);
            return false;
        }
        finally
        {
            m_preferences.GetLogger().CloseWriter();
            buttonOK.Enabled = true;
        }
    }

    /// <summary>Lets the user pick a folder of the mail client; its full path, or empty when none was picked.</summary>
    public string Lookup()
    {
        if (!ConvertUID())
        {
            return string.Empty;
        }
        using (SyncBatch folder = m_handler.PickFolder2())
        {
            return folder != null ? folder.Folder.FolderPath : string.Empty;
        }
    }

    private void m_buttonCancel_Click(object sender, EventArgs e)
    {
        WizardForm.TechSupportButton_Click();
    }

    private void SyncProgressForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        WizardForm.TechSupportButton_Click();
        hlpevent.Handled = true;
    }
}
