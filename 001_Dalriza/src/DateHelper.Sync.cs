using System;
using System.Collections;

using Outlook = Microsoft.Office.Interop.Outlook;

using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// The tasks folder, folder paths, the mail import and the export batch of the mail client session.
/// </summary>
public partial class DateHelper
{
    /// <summary>
    /// Gets the default tasks folder for this instance.
    /// </summary>
    protected SyncBatch GetTasksFolder
    {
        get
        {
            if (m_Namespace != null)
            {
                object entry = m_Namespace.GetDefaultFolder(
                    Outlook.OlDefaultFolders.olFolderTasks);

                if (entry is Outlook.MAPIFolder)
                    return new SyncBatch((Outlook.MAPIFolder)entry);
                else
                    ReleaseObject(entry);
            }

            return null;
        }
    }

    /// <summary>
    /// The folder names of a path such as "Inbox\To do" (backslash separated; empty parts dropped).
    /// </summary>
    protected static ArrayList GetFolderPathComponents(string folderPath)
    {
        ArrayList components = new ArrayList();
        foreach (string part in (folderPath ?? string.Empty).Split('\\'))
        {
            if (part.Trim().Length > 0)
                components.Add(part.Trim());
        }
        return components;
    }

    /// <summary>
    /// The folder that exported appointments go to (the calendar); the caller disposes it.
    /// </summary>
    public SyncBatch BeginBatch()
    {
        return GetCalendarFolder;
    }

    /// <summary>
    /// Whether the contacts of the mail client can be read for the given user, so that contacts
    /// that did not sync can be reported.
    /// </summary>
    public bool GenerateExceptionReportsForContactsNotSynced(string userId)
    {
        using (SyncBatch contacts = GetContactsFolder)
        {
            return contacts != null;
        }
    }

    /// <summary>
    /// Imports the mails of a folder as the given kind of item.
    /// </summary>
    /// <param name="folderName">The folder of the mails.</param>
    /// <param name="inboxRelative">Whether the name is relative to the inbox.</param>
    /// <param name="itemType">The kind the mails are imported as.</param>
    /// <param name="emailProcessor">The processor importing the mails.</param>
    /// <param name="outlookPreferences">Preferences for Outlook sync.</param>
    /// <param name="cancel">Whether the sync process should be terminated.</param>
    /// <param name="continuation">Decides regularly whether the sync goes on.</param>
    public void SyncMailItems(string folderName, bool inboxRelative, SyncMailItemType itemType,
        IImportEmailProcessor emailProcessor, OutlookPreferences outlookPreferences, ref bool cancel,
        ISyncContinuation continuation)
    {
        int count = 0;
        int testModulus = Math.Max(2, continuation.ContinueWithSyncTestFrequency);

        using (SyncBatch folder = FindFolder(folderName, inboxRelative))
        {
            if (folder == null)
            {
                return;
            }

            using (OutlookItems items = folder.GetItems())
            {
                foreach (object item in items)
                {
                    Outlook.MailItem mail = item as Outlook.MailItem;
                    if (mail == null)
                    {
                        ReleaseObject(item);
                        continue;
                    }

                    try
                    {
                        using (MailSyncItem outlookEmail = new MailSyncItem(mail))
                        {
                            outlookEmail.MarkRead(itemType);
                            emailProcessor.ProcessImportEmail(outlookEmail, outlookPreferences, ref cancel);
                        }
                    }
                    catch (Exception e)
                    {
                        outlookPreferences.GetLogger().LogError(e);
                    }

                    ++count;
                    if ((count % testModulus) == 0 && !continuation.ShouldContinueWithSync()) return;
                }
            }
        }
    }
}
