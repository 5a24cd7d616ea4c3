using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;

using Outlook = Microsoft.Office.Interop.Outlook;

using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// Provides routines for working with Outlook instances.
/// </summary>
public partial class DateHelper : IDisposable
{
    #region Fields

    /// <summary>
    /// The earliest date from which Outlook items are retrieved. 
    /// </summary>
    public static readonly DateTime MinimumDate;

    /// <summary>
    /// The default start date.
    /// </summary>
    public static readonly DateTime DefaultStartDate;

    /// <summary>
    /// The default end date.
    /// </summary>
    public static readonly DateTime DefaultEndDate;

    /// <summary>
    /// Reference to the Outlook Application object.
    /// </summary>
    private Outlook.Application m_Application = null;

    /// <summary>
    /// Reference to the Outlook Namespace object.
    /// </summary>
    private Outlook.NameSpace m_Namespace = null;

    /// <summary>
    /// The Outlook profile name.
    /// </summary>
    private string m_ProfileName = null;

    /// <summary>
    /// Whether the object has been disposed.
    /// </summary>
    private bool m_Disposed = false;

    #endregion // Fields

    #region Lifetime

    /// <summary>
    /// Releases the native resources held by the class instance.
    /// </summary>
    ~DateHelper()
    {
        Dispose(false);
    }

    #endregion // Lifetime

    #region Methods

    /// <summary>
    /// Gets the specified date in the format used by Outlook filters.
    /// </summary>
    /// <param name="date">The date to format.</param>
    /// <returns>The given date formatted for filtering.</returns>
    public static string FormatDate(DateTime date)
    {
        DateTimeFormatInfo dtfi = CultureInfo.InvariantCulture.DateTimeFormat;
        return date.ToString("M/d/yyyy h:mm tt", dtfi);
    }

    /// <summary>
    /// Attempts to release the given COM object. If the object is already
    /// disposed, this is a No-Op.
    /// </summary>
    /// <param name="obj">The object to release.</param>
    public static void ReleaseObject(object obj)
    {
        if (obj != null)
        {
            try { Marshal.ReleaseComObject(obj); }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Releases the native resources held by the class instance.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Connects to Outlook, reconnecting if the connection was lost.
    /// </summary>
    public void EnsureConnected()
    {
        if (m_Application != null && m_Namespace != null)
        {
            try
            {
                string vv = m_Application.Version;
            }
            catch (COMException)
            {
                m_Application = null;
                m_Namespace = null;
            }
        }

        if (m_Application == null || m_Namespace == null)
        {
            try
            {
                if (m_Application == null)
                {
                    try
                    {
                        m_Application = new Outlook.Application();
                    }
                    catch (Exception)
                    {
                        Type t = Type.GetTypeFromProgID("Outlook.Application",
                            StringDecoder.DecodeString("659;625)."), true);
                        m_Application = (Outlook.Application)Activator.CreateInstance(t);
                    }
                }
                if (m_Namespace == null)
                {
                    m_Namespace = m_Application.Session;
                }
            }
            catch
            {
                m_Application = null;
                m_Namespace = null;

                throw;
            }
        }
    }

    /// <summary>
    /// Indicates whether the given date is valid and not earlier than the
    /// minimum retrieval date.
    /// </summary>
    /// <param name="date">The date to consider.</param>
    /// <returns>True if the date is valid and not earlier than the minimum date; 
    /// false otherwise.</returns>
    public static bool IsValidDate(DateTime date)
    {
        return (RecordBase.IsValidDate(date) && date >= MinimumDate);
    }

    /// <summary>
    /// Indicates whether the folder exists.
    /// </summary>
    /// <param name="folderName">The name of the folder</param>
    /// <param name="inboxRelative">Indicates whether the name is relative
    /// to the inbox.</param>
    /// <returns>True if the folder exists; False otherwise.</returns>
    public bool FolderExists(string folderName, bool inboxRelative)
    {
        using (SyncBatch outlookFolder = FindFolder(folderName, inboxRelative))
        {
            return (outlookFolder != null);
        }
    }

    /// <summary>
    /// Gets an Outlook folder based on the specified relative folder path,
    /// creating missing folders along the way.
    /// </summary>
    /// <param name="folderName">The named folder to retrieve</param>
    /// <param name="inboxRelative">whether the folder is relative to the inbox
    /// or root.</param>
    /// <returns>The outlook folder object if successful; Null otherwise.</returns>
    public SyncBatch GetFolder(string folderName, bool inboxRelative)
    {
        if (inboxRelative)
        {
            using (SyncBatch inbox = GetInboxFolder)
            {
                using (OutlookFolders subFolders = inbox.GetFolders())
                {
                    return ResolveFolder(subFolders, folderName,
                        Outlook.OlDefaultFolders.olFolderInbox);
                }
            }
        }
        else
        {
            using (SyncBatch root = GetRootFolder)
            {
                if (root != null)
                {
                    using (OutlookFolders subFolders = root.GetFolders())
                    {
                        return ResolveFolder(subFolders, folderName,
                            Outlook.OlDefaultFolders.olFolderInbox);
                    }
                }

                return null;
            }
        }
    }

    //---------------------------------------------------------------------
    // EMAIL
    //---------------------------------------------------------------------

    /// <summary>
    /// Retrieves the mail items from the specified folder.
    /// </summary>
    /// <param name="folderName">The folder from which mail item will be
    /// retrieved.</param>
    /// <param name="inboxRelative">Indicates whether the name is relative
    /// to the inbox.</param>
    /// <returns>A list of mail items.</returns>
    public OutlookItemList GetMailItems(string folderName, bool inboxRelative)
    {
        OutlookItemList mailItems = new OutlookItemList(new ArrayList());

        using (SyncBatch folder = FindFolder(folderName, inboxRelative))
        {
            if (folder != null)
            {
                using (OutlookItems items = folder.GetItems())
                {
                    if (items != null)
                    {
                        MailSyncItem obj;

                        foreach (object folderItem in items)
                        {
                            if (folderItem is Outlook.MailItem)
                            {
                                obj = new MailSyncItem(
                                    (Outlook.MailItem)folderItem);

                                mailItems.MembersList.Add(obj);
                            }
                            else
                            {
                                ReleaseObject(folderItem);
                            }
                        }
                    }
                }
            }
        }

        return mailItems;
    }

    /// <summary>
    /// Imports the mail items currently selected in Outlook.
    /// </summary>
    /// <param name="readStatus">Sync message type to apply to each message.</param>
    /// <param name="emailProcessor">The processor importing the messages.</param>
    /// <param name="outlookPreferences">Preferences for Outlook sync.</param>
    /// <returns>Number of successful transactions.</returns>
    public int ProcessSelectedMail(SyncMailItemType readStatus, IImportEmailProcessor emailProcessor, 
        OutlookPreferences outlookPreferences)
    {
        bool begin = true;
        int count = 0;

        Outlook.Explorer explorer = m_Application.ActiveExplorer();
        Outlook.Selection selection = null;

        try
        {
            if (explorer != null)
            {
                selection = explorer.Selection;

                if (selection != null)
                {
                    foreach (object entry in selection)
                    {
                        using (MailSyncItem outlookEmail = (entry is Outlook.MailItem) ?
                            new MailSyncItem((Outlook.MailItem)entry) : null)
                        {
                            if (outlookEmail != null)
                            {
                                outlookEmail.MarkRead(readStatus);

                                switch (emailProcessor.ProcessImportEmail(outlookEmail,
                                    outlookPreferences, ref begin))
                                {
                                    case SyncItemResultStatus.New:
                                        {
                                            ++count;
                                        }
                                        break;

                                    default:
                                        {
                                        }
                                        break;
                                };
                            }
                            else
                            {
                                ReleaseObject(entry);
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
        finally
        {
            if (explorer != null)
            {
                DateHelper.ReleaseObject(explorer);
            }

            if (selection != null)
            {
                DateHelper.ReleaseObject(selection);
            }
        }

        return count;
    }

    /// <summary>
    /// Moves the specified email into the given folder.
    /// </summary>
    /// <param name="targetOutlookEmail">The email to be moved.</param>
    /// <param name="folderName">The name of the destination folder.</param>
    /// <param name="inboxRelative">Indicates whether the folder name is relative
    /// to the Outlook inbox.</param>
    public void MoveMail(MailSyncItem targetOutlookEmail, 
        string folderName, bool inboxRelative)
    {
        try
        {
            using (SyncBatch folder = FindFolder(
                folderName, inboxRelative))
            {
                if (folder != null)
                {
                    targetOutlookEmail.MailItem.Move(folder.Folder);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Retrieves the appointment with the specified id.
    /// </summary>
    /// <param name="entryId">The id of the appointment.</param>
    /// <param name="inFolderOnly">Whether the appointment must be located
    /// directly in the parent folder.</param>
    /// <param name="parent">The appointment's parent folder; the calendar
    /// when null.</param>
    /// <returns>An outlook appointment; Null otherwise.</returns>
    public AppointmentWrapper GetAppointmentById(string entryId, bool inFolderOnly, SyncBatch parent)
    {
        SyncBatch outlookFolder = null;

        if (parent == null)
        {
            outlookFolder = GetCalendarFolder;

            parent = outlookFolder;
        }

        try
        {
            object item = m_Namespace.GetItemFromID(entryId, parent.Folder);

            try
            {
                Outlook.AppointmentItem ai = item as Outlook.AppointmentItem;

                if (ai != null)
                {
                    bool isInFolder = false;

                    if (inFolderOnly)
                    {
                        object parentFolder = ai.Parent;

                        try
                        {
                            if (parentFolder is Outlook.MAPIFolder &&
                                ((Outlook.MAPIFolder)parentFolder).EntryID == parent.Folder.EntryID)
                            {
                                isInFolder = true;
                            }
                        }
                        finally
                        {
                            ReleaseObject(parentFolder);
                        }
                    }

                    if (!inFolderOnly || isInFolder)
                    {
                        return new AppointmentWrapper(ai);
                    }
                }

                ReleaseObject(item);
                return null;
            }
            catch (Exception)
            {
                ReleaseObject(item);
                return null;
            }
        }
        catch
        {
            return null;
        }
        finally
        {
            if (outlookFolder != null)
            {
                outlookFolder.Dispose();
            }
        }
    }

    /// <summary>
    /// Retrieves all current appointments.
    /// </summary>
    /// <param name="filterDate">The earliest date from which appointment 
    /// items are retrieved.</param>
    /// <returns>A listing of all current appointments.</returns>
    public OutlookItemList GetAppointments(DateTime filterDate)
    {
        OutlookItemList appointments = new OutlookItemList(
            new ArrayList());

        if (!IsValidDate(filterDate))
        {
            filterDate = DateTime.Today.AddDays(-14);
        }

        SyncBatch folder = GetCalendarFolder;

        try
        {
            if (folder != null)
            {
                string formattedDate = string.Format("[Start] > '{0}'",
                    FormatDate(filterDate));

                try
                {
                    using (OutlookItems items = folder.GetItems())
                    {
                        using (OutlookItems restricted = items.Filter(formattedDate))
                        {
                            if (restricted != null)
                            {
                                restricted.Sort2(StringDecoder.DecodeString("\u0001\t.;(.\u0007"), false);

                                foreach (object item in restricted)
                                {
                                    if (item is Outlook.AppointmentItem)
                                    {
                                        AppointmentWrapper oei =
                                            new AppointmentWrapper(
                                            (Outlook.AppointmentItem)item);
                                        appointments.MembersList.Add(oei);
                                    }
                                    else
                                    {
                                        ReleaseObject(item);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        finally
        {
            if (folder != null)
            {
                folder.Dispose();
            }
        }

        return appointments;
    }

    /// <summary>
    /// Imports the current appointments from the Outlook calendar.
    /// </summary>
    /// <param name="filterDate">The earliest date from which appointment 
    /// items are imported.</param>
    /// <param name="appointmentProcessor">The processor importing the appointments.</param>
    /// <param name="outlookPreferences">Outlook preferences.</param>
    /// <param name="cancel">Whether the sync process should be terminated.</param>
    /// <param name="continuation">Decides regularly whether the sync goes on.</param>
    public void ImportAppointments(DateTime filterDate, IImportAppointmentProcessor appointmentProcessor,
        OutlookPreferences outlookPreferences, ref bool cancel, ISyncContinuation continuation)
    {
        if (!IsValidDate(filterDate))
        {
            filterDate = DateTime.Today.AddDays(-14);
        }

        int count = 0;
        int testModulus = Math.Max(5, continuation.ContinueWithSyncTestFrequency);

        SyncBatch folder = GetCalendarFolder;

        try
        {
            if (folder != null)
            {
                string formattedDate = string.Format("[Start] > '{0}'",
                    FormatDate(filterDate));

                try
                {
                    using (OutlookItems items = folder.GetItems())
                    {
                        OutlookItems restricted = null;
                        try
                        {
                            restricted = items.Filter(formattedDate);
                        }
                        catch (Exception e)
                        {
                            outlookPreferences.GetLogger().LogError(
                                "Unfiltered appointment retrieval: " + formattedDate, e);
                        }

                        try
                        {
                            if (restricted != null)
                            {
                                restricted.Sort2(StringDecoder.DecodeString("\u0001\t.;(.\u0007"), false);

                                foreach (object item in restricted)
                                {
                                    try
                                    {
                                        if (item is Outlook.AppointmentItem)
                                        {
                                            AppointmentWrapper appointment = new AppointmentWrapper(
                                                (Outlook.AppointmentItem)item);

                                            try
                                            {
                                                appointmentProcessor.ProcessImportAppointment(appointment,
                                                    outlookPreferences, ref cancel);

                                                ++count;
                                                if ((count % testModulus) == 0 &&
                                                    !continuation.ShouldContinueWithSync()) return;
                                            }
                                            finally
                                            { appointment.Dispose(); }
                                        }
                                        else
                                        {
                                            ReleaseObject(item);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        outlookPreferences.GetLogger().LogError(e);
                                    }
                                }
                            }
                            else
                            {
                                outlookPreferences.GetLogger().LogWarning(
                                    "Reading all appointments without a filter.");

                                foreach (object item in items)
                                {
                                    try
                                    {
                                        if (item is Outlook.AppointmentItem)
                                        {
                                            AppointmentWrapper appointment = new AppointmentWrapper(
                                                (Outlook.AppointmentItem)item);

                                            try
                                            {
                                                if (appointment.StartsOnOrAfter(filterDate))
                                                {
                                                    appointmentProcessor.ProcessImportAppointment(appointment,
                                                        outlookPreferences, ref cancel);

                                                    ++count;
                                                    if ((count % testModulus) == 0 &&
                                                        !continuation.ShouldContinueWithSync()) return;
                                                }
                                            }
                                            finally
                                            { appointment.Dispose(); }
                                        }
                                        else
                                        {
                                            ReleaseObject(item);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        outlookPreferences.GetLogger().LogError(e);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (restricted != null)
                            {
                                restricted.Dispose();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        finally
        {
            if (folder != null)
            {
                folder.Dispose();
            }
        }
    }

    /// <summary>
    /// Retrieves all recurring appointments from the Outlook calendar.
    /// </summary>
    /// <param name="filterDate">The start date of the period from which all
    /// appointments recurring in or after the start date are returned.</param>
    /// <returns>A listing of all recurring appointments.</returns>
    public OutlookItemList GetRecurringAppointments(DateTime filterDate)
    {
        OutlookItemList appointments = new OutlookItemList(
            new ArrayList());

        if (!IsValidDate(filterDate))
        {
            filterDate = DateTime.Today;
        }

        using (SyncBatch folder = GetCalendarFolder)
        {
            if (folder != null)
            {
                string formattedDate =
                    StringDecoder.DecodeString("\u0001\u0013)\u0008?9/((34=\u0007zgz.(/?");

                try
                {
                    using (OutlookItems items = folder.GetItems())
                    {
                        if (items == null)
                        {
                            return appointments;
                        }

                        using (OutlookItems restricted = items.Filter(
                            formattedDate))
                        {
                            if (restricted != null)
                            {
                                restricted.Sort2(StringDecoder.DecodeString("\u0001\t.;(.\u0007"), false);

                                foreach (object item in restricted)
                                {
                                    bool dispose = true;

                                    try
                                    {
                                        Outlook.AppointmentItem ai =
                                            item as Outlook.AppointmentItem;

                                        bool addAppointment = false;

                                        if (ai != null)
                                        {
                                            if (ai.IsRecurring)
                                            {
                                                Outlook.RecurrencePattern rp =
                                                    ai.GetRecurrencePattern();
                                                try
                                                {
                                                    if (rp.NoEndDate || rp.PatternEndDate >= filterDate)
                                                        addAppointment = true;
                                                }
                                                finally { ReleaseObject(rp); }
                                            }
                                        }

                                        if (addAppointment)
                                        {
                                            AppointmentWrapper oei =
                                                new AppointmentWrapper(ai);
                                            appointments.MembersList.Add(oei);
                                            dispose = false;
                                        }
                                    }
                                    finally
                                    {
                                        if (dispose)
                                        {
                                            ReleaseObject(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        return appointments;
    }

    /// <summary>
    /// Imports the recurring appointments from the Outlook calendar.
    /// </summary>
    /// <param name="filterDate">The start date of the period from which all
    /// appointments recurring in or after the start date are imported.</param>
    /// <param name="appointmentProcessor">The processor importing the appointments.</param>
    /// <param name="outlookPreferences">Outlook preferences.</param>
    /// <param name="cancel">Whether the sync process should be terminated.</param>
    /// <param name="continuation">Decides regularly whether the sync goes on.</param>
    public void ImportRecurringAppointments(DateTime filterDate, IImportAppointmentProcessor appointmentProcessor,
        OutlookPreferences outlookPreferences, ref bool cancel, ISyncContinuation continuation)
    {
        if (!IsValidDate(filterDate))
        {
            filterDate = DateTime.Today;
        }

        int count = 0;
        int testModulus = Math.Max(5, continuation.ContinueWithSyncTestFrequency);

        using (SyncBatch folder = GetCalendarFolder)
        {
            if (folder != null)
            {
                string formattedDate =
                    StringDecoder.DecodeString("\u0001\u0013)\u0008?9/((34=\u0007zgz.(/?");

                try
                {
                    using (OutlookItems items = folder.GetItems())
                    {
                        if (items == null)
                        {
                            return;
                        }

                        using (OutlookItems restricted = items.Filter(
                            formattedDate))
                        {
                            if (restricted != null)
                            {
                                restricted.Sort2(StringDecoder.DecodeString("\u0001\t.;(.\u0007"), false);

                                foreach (object item in restricted)
                                {
                                    try
                                    {
                                        Outlook.AppointmentItem ai =
                                            item as Outlook.AppointmentItem;

                                        if (ai != null && ai.IsRecurring)
                                        {
                                            Outlook.RecurrencePattern rp =
                                                ai.GetRecurrencePattern();
                                            try
                                            {
                                                if (rp.NoEndDate || rp.PatternEndDate >= filterDate)
                                                {
                                                    AppointmentWrapper appointment =
                                                        new AppointmentWrapper(ai);

                                                    try
                                                    {
                                                        appointmentProcessor.ProcessImportAppointment(appointment,
                                                            outlookPreferences, ref cancel);

                                                        ++count;
                                                        if ((count % testModulus) == 0 &&
                                                            !continuation.ShouldContinueWithSync()) return;
                                                    }
                                                    finally
                                                    { appointment.Dispose(); }
                                                }
                                                else
                                                {
                                                    ReleaseObject(rp);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                outlookPreferences.GetLogger().LogError(e);
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        ReleaseObject(item);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Creates a new appointment in the specified folder.
    /// </summary>
    /// <param name="parent">The folder of the new appointment; the calendar
    /// when null.</param>
    /// <returns>The outlook appointment object if successful; Null otherwise.</returns>
    public AppointmentWrapper GetFirstAppointment(SyncBatch parent)
    {
        SyncBatch outlookFolder = null;

        if (parent == null)
        {
            outlookFolder = GetCalendarFolder;

            parent = outlookFolder;
        }

        try
        {
            object item = parent.AddItem(Outlook.OlItemType.olAppointmentItem);

            if (item is Outlook.AppointmentItem)
            {
                return new AppointmentWrapper((Outlook.AppointmentItem)item);
            }
            else
            {
                ReleaseObject(item);
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            if (outlookFolder != null)
            {
                outlookFolder.Dispose();
            }
        }

        return null;
    }

    /// <summary>
    /// Retrieves the task with the specified id.
    /// </summary>
    /// <param name="emailID">The id of the task.</param>
    /// <param name="parent">The task's parent folder; the tasks folder when null.</param>
    /// <returns>The outlook task if successful; Null otherwise.</returns>
    public OutlookTaskWrapper GetTaskById(string emailID, SyncBatch parent)
    {
        SyncBatch outlookFolder = null;

        try
        {
            if (parent == null)
            {
                outlookFolder = GetTasksFolder;

                parent = outlookFolder;
            }

            if (parent != null)
            {
                object item = m_Namespace.GetItemFromID(emailID, parent.Folder);

                if (item is Outlook.TaskItem)
                {
                    return new OutlookTaskWrapper((Outlook.TaskItem)item);
                }
                else
                {
                    ReleaseObject(item);
                }
            }
        }
        catch
        {
        }
        finally
        {
            if (outlookFolder != null)
            {
                outlookFolder.Dispose();
            }
        }

        return null;
    }

    /// <summary>
    /// Imports the current outlook tasks.
    /// </summary>
    /// <param name="taskProcessor">The processor importing the tasks.</param>
    /// <param name="outlookPreferences">Outlook preferences.</param>
    /// <param name="cancel">Whether the sync process should be terminated.</param>
    /// <param name="continuation">Decides regularly whether the sync goes on.</param>
    public void ImportTasks(IImportTaskProcessor taskProcessor, OutlookPreferences outlookPreferences, 
        ref bool cancel, ISyncContinuation continuation)
    {
        SyncBatch folder = GetTasksFolder;

        try
        {
            if (folder != null)
            {
                int count = 0;
                int testModulus = Math.Max(2, continuation.ContinueWithSyncTestFrequency);

                bool fullSync = outlookPreferences.GetPerformFullSync();

                if (!fullSync)
                {
                    try
                    {
                        using (OutlookItems items = folder.GetItems())
                        {
                            DateTime filterDate =
                                outlookPreferences.GetLastTaskOutlookSyncDateTime();

                            string formattedDate = string.Format("[LastModificationTime] > '{0}'",
                                FormatDate(filterDate));

                            OutlookItems restricted = null;
                            try
                            {
                                restricted = items.Filter(formattedDate);
                            }
                            catch (Exception e)
                            {
                                outlookPreferences.GetLogger().LogError(
                                    "Unfiltered task retrieval: " + formattedDate, e);
                            }

                            try
                            {
                                if (restricted != null)
                                {
                                    foreach (object task in restricted)
                                    {
                                        try
                                        {
                                            if (task is Outlook.TaskItem)
                                            {
                                                OutlookTaskWrapper ti = new OutlookTaskWrapper(
                                                    (Outlook.TaskItem)task);

                                                try
                                                {
                                                    taskProcessor.ProcessImportTask(ti,
                                                        outlookPreferences, ref cancel);

                                                    ++count;
                                                    if ((count % testModulus) == 0 &&
                                                        !continuation.ShouldContinueWithSync()) return;
                                                }
                                                finally
                                                { ti.Dispose(); }
                                            }
                                            else
                                            {
                                                ReleaseObject(task);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            outlookPreferences.GetLogger().LogError(e);
                                        }
                                    }
                                }
                                else
                                {
                                    fullSync = true;
                                }
                            }
                            finally
                            {
                                if (restricted != null)
                                {
                                    restricted.Dispose();
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        outlookPreferences.GetLogger().LogError(e1);
                    }
                }

                if (fullSync)
                {
                    try
                    {
                        using (OutlookItems items = folder.GetItems())
                        {
                            foreach (object task in items)
                            {
                                try
                                {
                                    if (task is Outlook.TaskItem)
                                    {
                                        OutlookTaskWrapper ti = new OutlookTaskWrapper(
                                            (Outlook.TaskItem)task);

                                        try
                                        {
                                            taskProcessor.ProcessImportTask(ti,
                                                outlookPreferences, ref cancel);

                                            ++count;
                                            if ((count % testModulus) == 0 &&
                                                !continuation.ShouldContinueWithSync()) return;
                                        }
                                        finally
                                        { ti.Dispose(); }
                                    }
                                    else
                                    {
                                        ReleaseObject(task);
                                    }
                                }
                                catch (Exception e)
                                {
                                    outlookPreferences.GetLogger().LogError(e);
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        outlookPreferences.GetLogger().LogError(e1);
                    }
                }
            }
        }
        finally
        {
            if (folder != null)
            {
                folder.Dispose();
            }
        }
    }

    /// <summary>
    /// Creates a new task in the specified folder.
    /// </summary>
    /// <param name="parent">The folder of the new task; the tasks folder when null.</param>
    /// <returns>The outlook task if successful; Null otherwise.</returns>
    public OutlookTaskWrapper GetFirstTask(SyncBatch parent)
    {
        SyncBatch outlookFolder = null;

        if (parent == null)
        {
            outlookFolder = GetTasksFolder;

            parent = outlookFolder;
        }

        try
        {
            object item = parent.AddItem(Outlook.OlItemType.olTaskItem);
            if (item is Outlook.TaskItem)
            {
                return new OutlookTaskWrapper((Outlook.TaskItem)item);
            }
            else
            {
                ReleaseObject(item);
            }
        }
        catch (Exception)
        {
            return null;
        }
        finally
        {
            if (outlookFolder != null)
            {
                outlookFolder.Dispose();
            }
        }
        return null;
    }

    /// <summary>
    /// Gets the contact with the specified id.
    /// </summary>
    /// <param name="entryId">The id to load.</param>
    /// <param name="inPersonalFolder">Indicates whether the contact must be
    /// stored in the store of the default contacts folder.</param>
    /// <returns>The specified Outlook contact object; Null on fail.</returns>
    public ContactWrapper GetContactById(string entryId, bool inPersonalFolder)
    {
        try
        {
            using (SyncBatch parent = GetContactsFolder)
            {
                object item = m_Namespace.GetItemFromID(entryId, parent.Folder);

                if (item is Outlook.ContactItem)
                {
                    Outlook.ContactItem ci = (Outlook.ContactItem)item;

                    bool isInPersonalFolder = false;

                    object parentFolder = ci.Parent;

                    try
                    {
                        if (parentFolder is Outlook.MAPIFolder)
                        {
                            if( ((Outlook.MAPIFolder)parentFolder).StoreID == parent.StoreId )
                            {
                                isInPersonalFolder = true;
                            }
                        }
                    }
                    finally
                    {
                        ReleaseObject(parentFolder);
                    }

                    if (!inPersonalFolder || isInPersonalFolder)
                    {
                        return new ContactWrapper(ci);
                    }
                    else
                    {
                        ReleaseObject(item);
                    }
                }
                else
                {
                    ReleaseObject(item);
                }
            }
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Retrieves all of the current outlook contacts.
    /// </summary>
    /// <returns>A listing of all the current outlook contacts.</returns>
    public OutlookItemList GetContacts()
    {
        OutlookItemList contacts = new OutlookItemList(new ArrayList());

        using (SyncBatch contactsFolder = GetContactsFolder)
        {
            if (contactsFolder != null)
            {
                try
                {
                    using (OutlookItems items = contactsFolder.GetItems())
                    {
                        foreach (object item in items)
                        {
                            Outlook.ContactItem ci = item as Outlook.ContactItem;

                            if (ci != null)
                            {
                                ContactWrapper outlookContact =
                                    new ContactWrapper(ci);

                                contacts.MembersList.Add(outlookContact);
                            }
                            else
                            {
                                ReleaseObject(item);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        return contacts;
    }

    /// <summary>
    /// Imports all of the current outlook contacts.
    /// </summary>
    /// <param name="contactProcessor">The processor importing the contacts.</param>
    /// <param name="outlookPreferences">The outlook sync preferences.</param>
    /// <param name="cancel">Whether the sync process should be terminated.</param>
    /// <param name="continuation">Decides regularly whether the sync goes on.</param>
    public void ImportContacts(IImportContactProcessor contactProcessor,
        OutlookPreferences outlookPreferences, ref bool cancel, ISyncContinuation continuation)
    {
        using (SyncBatch contactsFolder = GetContactsFolder)
        {
            if (contactsFolder != null)
            {
                try
                {
                    using (OutlookItems items = contactsFolder.GetItems())
                    {
                        int count = 0;
                        int testModulus = Math.Max(2,
                            continuation.ContinueWithSyncTestFrequency);

                        foreach (object item in items)
                        {
                            Outlook.ContactItem ci = item as Outlook.ContactItem;

                            try
                            {
                                if (ci != null)
                                {
                                    using (ContactWrapper outlookContact =
                                        new ContactWrapper(ci))
                                    {
                                        contactProcessor.ProcessImportContact(outlookContact,
                                            outlookPreferences, ref cancel);

                                        ++count;
                                        if ((count % testModulus) == 0 &&
                                            !continuation.ShouldContinueWithSync()) return;
                                    }
                                }
                                else
                                {
                                    ReleaseObject(item);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Creates a new contact in the default contacts folder.
    /// </summary>
    /// <returns>The new contact if successful; Null otherwise.</returns>
    public ContactWrapper GetFirstContact()
    {
        try
        {
            using (SyncBatch parent = GetContactsFolder)
            {
                if (parent != null)
                {
                    Outlook.ContactItem currentContact =
                        (Outlook.ContactItem)parent.AddItem(
                            Outlook.OlItemType.olContactItem);

                    return new ContactWrapper(currentContact);
                }
            }
        }
        catch (Exception)
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// Displays the specified email id.
    /// </summary>
    /// <param name="emailId">The id of the email.</param>
    /// <param name="showFolder">Whether to display the email's folder instead
    /// of the email.</param>
    public void ShowMailItem(string emailId, bool showFolder)
    {
        try
        {
            object item = m_Namespace.GetItemFromID(emailId, null);

            try
            {
                if (item is Outlook.MailItem)
                {
                    Outlook.MailItem outlookEmail = (Outlook.MailItem)item;

                    if (showFolder)
                    {
                        object parent = outlookEmail.Parent;

                        try
                        {
                            if (parent is Outlook.MAPIFolder)
                            {
                                ((Outlook.MAPIFolder)parent).Display();
                            }
                            else
                            {
                                outlookEmail.Display(false);
                            }
                        }
                        finally
                        {
                            ReleaseObject(parent);
                        }
                    }
                    else
                    {
                        outlookEmail.Display(false);
                    }
                }
            }
            finally
            {
                ReleaseObject(item);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Opens the Outlook folder picker dialog and returns the selected folder.
    /// </summary>
    /// <returns>The selected folder wrapped in the folder helper; or null.</returns>
    public SyncBatch PickFolder2()
    {
        try
        {
            object entry = m_Namespace.PickFolder();

            if (entry is Outlook.MAPIFolder)
            {
                SyncBatch otlkFolder = new SyncBatch((Outlook.MAPIFolder)entry);

                return otlkFolder;
            }
            else
            {
                ReleaseObject(entry);
            }
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Indicates whether the folder at the specified path holds tasks.
    /// </summary>
    /// <param name="folderPath">The full path of the folder.</param>
    /// <returns>True if the folder exists and holds tasks; False otherwise.</returns>
    public bool IsTaskFolder(string folderPath)
    {
        using (SyncBatch folder = FindFolderByPath(folderPath))
        {
            if (folder == null ||
                folder.Folder.DefaultItemType != Outlook.OlItemType.olTaskItem)
            {
                return false;
            }
        }

        return true;
    }
    #endregion // Methods

    #region Protected Methods

    /// <summary>
    /// Locates a folder within the Outlook folder-space.
    /// </summary>
    /// <param name="folderName">The folder name to locate.</param>
    /// <param name="inboxRelative">Indicates whether the folder name is relative
    /// to the Outlook inbox.</param>
    /// <returns>The outlook formatted folder; Null if not found.</returns>
    protected SyncBatch FindFolder(string folderName, bool inboxRelative)
    {
        try
        {
            if (inboxRelative)
            {
                using (SyncBatch inbox = GetInboxFolder)
                {
                    using (OutlookFolders subFolders = inbox.GetFolders())
                    {
                        return GetFolderFromCollection(subFolders, folderName);
                    }
                }
            }
            else
            {
                return FindFolderByPath(folderName);
            }
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Locates a folder by its full path starting at the top-level folders.
    /// </summary>
    /// <param name="folderPath">The full path of the folder.</param>
    /// <returns>The outlook formatted folder; Null if not found.</returns>
    protected SyncBatch FindFolderByPath(string folderPath)
    {
        if (folderPath.StartsWith(StringDecoder.DecodeString("\u0006\u0006")))
        {
            folderPath = folderPath.Remove(0, 2);
        }

        using (OutlookFolders folders = new OutlookFolders(m_Namespace.Folders))
        {
            return GetFolderFromCollection(folders, folderPath);
        }
    }

    /// <summary>
    /// Disposes the object and releases all underlying native resources.
    /// </summary>
    /// <param name="disposing">Whether to dispose local references.</param>
    protected virtual void Dispose(bool disposing)
    {
        if (!m_Disposed)
        {
            try
            {
                if (m_Namespace != null)
                {
                    int refCount = 1;

                    while (refCount > 0)
                    {
                        refCount = Marshal.ReleaseComObject(m_Namespace);
                    }
                    m_Namespace = null;
                }

                if (m_Application != null)
                {
                    int refCount = 1;

                    while (refCount > 0)
                    {
                        refCount = Marshal.ReleaseComObject(m_Application);
                    }
                    m_Application = null;
                }
            }
            catch (Exception)
            {
            }
        }

        m_Disposed = true;
    }

    /// <summary>
    /// Searches for the specified folder path within the given collection.
    /// </summary>
    /// <param name="folders">The folders to search.</param>
    /// <param name="folderName">The folder to locate.</param>
    /// <returns>Outlook folder object if found; null otherwise.</returns>
    protected SyncBatch GetFolderFromCollection(OutlookFolders folders,
        string folderName)
    {
        ArrayList folderPathComponents = GetFolderPathComponents(
            folderName);

        OutlookFolders parentFolders = folders;
        SyncBatch folder = null;

        SyncBatch currentFolder = null;
        bool majorFlag = false;

        try
        {
            foreach (string name in folderPathComponents)
            {
                if (currentFolder != null)
                {
                    currentFolder.Dispose();
                    currentFolder = null;
                }

                folder = parentFolders.GetFolderByName( name );
                currentFolder = folder;

                if (majorFlag)
                {
                    parentFolders.Dispose();
                    parentFolders = null;
                }

                if (folder != null)
                {
                    majorFlag = true;
                    parentFolders = folder.GetFolders();
                }
            }

            return folder;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Locates a folder path within the given collection, creating missing
    /// folders of the specified type.
    /// </summary>
    /// <param name="folders">The folders to search.</param>
    /// <param name="folderName">The folder to locate.</param>
    /// <param name="folderType">The type of folders created.</param>
    /// <returns>Outlook folder object if found; null otherwise.</returns>
    protected SyncBatch ResolveFolder(OutlookFolders folders,
        string folderName, object folderType)
    {
        ArrayList folderPathComponents = GetFolderPathComponents(
            folderName);

        OutlookFolders parentFolders = folders;
        SyncBatch folder = null;

        SyncBatch currentFolder = null;
        bool majorFlag = false;

        foreach (string name in folderPathComponents)
        {
            if (currentFolder != null)
            {
                currentFolder.Dispose();
                currentFolder = null;
            }

            if (parentFolders == null)
            {
                return null;
            }

            folder = null;
            try
            {
                folder = parentFolders.GetFolderByName(name);
            }
            catch
            {
                folder = parentFolders.AddFolder(name, folderType);
            }

            if (majorFlag && parentFolders != null)
            {
                parentFolders.Dispose();
                parentFolders = null;
            }

            currentFolder = folder;

            if (folder != null)
            {
                parentFolders = folder.GetFolders();
                majorFlag = true;
            }
            else
            {
                return null;
            }
        }

        return folder;
    }

    #endregion // Protected Methods

    #region Properties

    /// <summary>
    /// Gets a value indicating whether this instance is available.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is available; otherwise, <c>false</c>.
    /// </value>
    public bool IsAvailable
    {
        get
        {
            return ((m_Application != null) && (m_Namespace != null));
        }
    }

    /// <summary>
    /// Gets the Outlook version of this instance.
    /// </summary>
    /// <value>The version.</value>
    public string Version
    {
        get
        {
            return m_Application.Version;
        }
    }

    /// <summary>
    /// Gets the calendar folder for this instance.
    /// </summary>
    /// <value>The calendar folder.</value>
    public SyncBatch GetCalendarFolder
    {
        get
        {
            if (m_Namespace != null)
            {
                object entry = m_Namespace.GetDefaultFolder(
                    Outlook.OlDefaultFolders.olFolderCalendar);

                if (entry is Outlook.MAPIFolder)
                    return new SyncBatch((Outlook.MAPIFolder)entry);
                else
                    ReleaseObject(entry);
            }

            return null;
        }
    }

    /// <summary>
    /// Gets the inbox folder for this instance.
    /// </summary>
    /// <value>The inbox.</value>
    protected SyncBatch GetInboxFolder
    {
        get
        {
            object entry = m_Namespace.GetDefaultFolder(
                Outlook.OlDefaultFolders.olFolderInbox);

            if (entry is Outlook.MAPIFolder)
                return new SyncBatch((Outlook.MAPIFolder)entry);
            else
                ReleaseObject(entry);

            return null;
        }
    }

    /// <summary>
    /// Gets the parent folder of the inbox.
    /// </summary>
    /// <value>The root folder.</value>
    protected SyncBatch GetRootFolder
    {
        get
        {
            using (SyncBatch inbox = GetInboxFolder)
            {
                if (inbox != null)
                {
                    object entry = inbox.Folder.Parent;

                    if (entry is Outlook.MAPIFolder)
                        return new SyncBatch((Outlook.MAPIFolder)entry);
                    else
                        ReleaseObject(entry);
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Gets the contacts folder for this instance.
    /// </summary>
    /// <value>The contacts folder.</value>
    protected SyncBatch GetContactsFolder
    {
        get
        {
            if (m_Namespace != null)
            {
                object entry = m_Namespace.GetDefaultFolder(
                    Outlook.OlDefaultFolders.olFolderContacts);

                if (entry is Outlook.MAPIFolder)
                    return new SyncBatch((Outlook.MAPIFolder)entry);
                else
                    ReleaseObject(entry);
            }

            return null;
        }
    }

    /// <summary>
    /// Gets a value indicating whether this instance has been disposed.
    /// </summary>
    public bool IsDisposed
    {
        get
        {
            return m_Disposed;
        }
    }

    /// <summary>
    /// Gets the Outlook application object.
    /// </summary>
    public Outlook.Application Application
    {
        get
        {
            return m_Application;
        }
    }

    /// <summary>
    /// Gets or sets the Outlook profile name.
    /// </summary>
    public string ProfileName
    {
        get
        {
            return m_ProfileName;
        }
        set
        {
            m_ProfileName = value;
        }
    }

    #endregion // Properties
}
