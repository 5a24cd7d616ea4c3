/*
 * Wraps one Outlook TaskItem and keeps it in step with a planner TaskRecord or Project3.
 * SyncWithConflictResolution and SyncWithConflictLog drive a sync: DetectTaskConflicts or
 * DetectProjectConflicts compares modification dates through the SyncSchedule, ChooseResolution
 * turns the two change flags plus the import, export and full-sync options into a resolution, and
 * Manual is replaced by the answer read from a conflict form. The chosen side is then applied
 * through UpdateAchieveRecord or UpdateOutlookRecord, and the schedule is stamped. BuildTaskName
 * and BuildProjectName encode project and priority into a subject, and SetUserProperty writes
 * typed custom fields. The wrapper owns the COM reference and releases it in Dispose.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;

using Dalriza.Record;
using Dalriza.Achieve.Outlook;

using Microsoft.Office.Interop.Outlook;

public partial class OutlookTaskWrapper : System.IDisposable
{
    #region Constructors & Destructors

    /// <summary>
    /// COM reference owned by this wrapper; Dispose releases it and sets it to null, after which
    /// every member that touches it throws.
    /// </summary>
    TaskItem mTask = null;
    /// <summary>
    /// Set by Dispose so the COM release happens at most once, whether Dispose or the finalizer
    /// runs first.
    /// </summary>
    bool _disposed = false;

    /// <summary>
    /// Takes ownership of the passed task: disposing this wrapper releases that COM object, so the
    /// caller must not release it separately.
    /// </summary>
    public OutlookTaskWrapper(TaskItem task)
    {
        this.mTask = task;
    }
    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization; it still
    /// releases the COM reference.
    /// </summary>
    ~OutlookTaskWrapper()
    {
        this.Dispose(false);
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    #region public

    #region overrides

    /// <summary>
    /// Asks through the preferences before deleting; returns true once the user confirms, even if
    /// Delete then throws, because the exception is only logged, and false when the user declines.
    /// </summary>
    public bool DeleteIfSubjectMatches(OutlookPreferences prefs)
    {
        if (prefs.AskToConfirmDeletion("AchOutlookTask", this.mTask.Subject))
        {
            try
            {
                this.mTask.Delete();
            }
            catch (System.Exception ex)
            {
                prefs.GetLogger().AddException("AchOutlookTask.Delete", ex);
            }

            return true;
        }
        else
        {
            return false;
        }
    }

    #region Synchronization specifics

    /// <summary>
    /// The task item is saved after UpdateAchieveRecord so whatever that call puts into it is
    /// persisted in Outlook.
    /// </summary>
    public void SyncWithPlannerTask(TaskRecord aIssue, OutlookPreferences preferences)
    {
        this.UpdateAchieveRecord(aIssue, this.mTask, preferences);
        this.mTask.Save();
    }

    public void SyncWithPlannerProject(Project3 action, OutlookPreferences preferences)
    {
        this.UpdateAchieveRecord(action, this.mTask, preferences);
        this.mTask.Save();
    }

    /// <summary>
    /// Saves immediately, unlike the IsComplete setter, which changes the item without saving it.
    /// </summary>
    public void MarkComplete()
    {
        this.mTask.Complete = true;
        this.mTask.Save();
    }

    /// <summary>
    /// Runs UpdateOutlookRecord without calling Save on the task item, and passes the date-history
    /// flag by reference so the caller sees any change made to it.
    /// </summary>
    public void SyncTaskReportingChange(TaskRecord aIssue, OutlookPreferences preferences, ref bool onOutlookDateHistory)
    {
        this.UpdateOutlookRecord(aIssue, this.mTask, preferences, ref onOutlookDateHistory);
    }

    // Synchronization helper
    public void SyncWithConflictResolution(ViewContext context, RecordBase record, SyncSchedule schedule,
        OutlookPreferences appOptions, ref bool onOutlookDateHistory)
    {
        TaskRecord remoteIssue = null;
        Project3 remoteAction = null;

        bool useRemoteData, useLocalData;

        OutlookSyncConflictResolution resolveWith;

        if (record is TaskRecord)
        {
            remoteIssue = record as TaskRecord;

            this.DetectTaskConflicts(schedule, remoteIssue, out useRemoteData, out useLocalData);

            // With full sync on, resolution runs even when neither side changed; ChooseResolution
            // then returns UseAchievePlannerData for that case.
            if (useRemoteData || useLocalData || appOptions.GetPerformFullSync())
            {
                resolveWith = this.ChooseResolution(appOptions, useRemoteData, useLocalData);

                if (resolveWith == OutlookSyncConflictResolution.Manual)
                {
                    appOptions.GetLogger().AddMessage("Using manual conflict resolution.");
                    // The form's answer replaces Manual; if it is Manual again, none of the
                    // branches below match and nothing is applied.
                    resolveWith = this.PromptTaskConflict(context, remoteIssue, schedule, appOptions);
                }

                if (resolveWith == OutlookSyncConflictResolution.UseAchievePlannerData)
                {
                    appOptions.GetLogger().AddMessage("Use Achieve Planner data explicitly.");
                    this.UpdateAchieveRecord(remoteIssue, this.mTask, appOptions);
                    // Saved here because this path writes into the Outlook item, while the
                    // UseOutlookData path below saves nothing on the task item.
                    this.mTask.Save();
                }
                else if (resolveWith == OutlookSyncConflictResolution.UseOutlookData)
                {
                    appOptions.GetLogger().AddMessage("Use outlook data explicitly.");
                    this.UpdateOutlookRecord(remoteIssue, this.mTask, appOptions, ref onOutlookDateHistory);
                }
                else if (resolveWith == OutlookSyncConflictResolution.FlagAndIgnore)
                {
                    appOptions.GetLogger().AddMessage("Flag for manual comparision only.");
                    remoteIssue.FlagForManualComparison();
                }
            }

            // Stamped for a task record whether or not any resolution was applied, so the next
            // CheckSyncDates compares against this moment.
            schedule.LastSyncDate = DateTime.Now;
            schedule.ReadyForSyncCleanup = false;
        }
        else if (record is Project3)
        {
            remoteAction = record as Project3;

            this.DetectProjectConflicts(schedule, remoteAction, out useRemoteData, out useLocalData);

            if (useRemoteData || useLocalData || appOptions.GetPerformFullSync())
            {
                appOptions.GetLogger().AddMessage("Conflict to resolve!");

                resolveWith = this.ChooseResolution(appOptions, useRemoteData, useLocalData);

                if (resolveWith == OutlookSyncConflictResolution.Manual)
                {
                    resolveWith = this.PromptProjectConflict(context, remoteAction, schedule, appOptions);
                }

                if (resolveWith == OutlookSyncConflictResolution.UseAchievePlannerData)
                {
                    appOptions.GetLogger().AddMessage("Use Achieve Planner data explicitly.");
                    this.UpdateAchieveRecord(remoteAction, this.mTask, appOptions);
                    this.mTask.Save();
                }
                else if (resolveWith == OutlookSyncConflictResolution.UseOutlookData)
                {
                    appOptions.GetLogger().AddMessage("Use outlook data explicitly.");
                    this.UpdateOutlookRecord(remoteAction, this.mTask, appOptions, ref onOutlookDateHistory);
                }
                else if (resolveWith == OutlookSyncConflictResolution.FlagAndIgnore)
                {
                    appOptions.GetLogger().AddMessage("Flag for manual comparison only.");
                    // For projects, FlagAndIgnore calls EnsureNamePrefix rather than
                    // FlagForManualComparison, which is only used for tasks.
                    remoteAction.EnsureNamePrefix();
                }
            }

            schedule.LastSyncDate = DateTime.Now;
            schedule.ReadyForSyncCleanup = false;
        }
    }

    /// <summary>
    /// Same flow as SyncWithConflictResolution, with two differences: it logs both change flags and
    /// the full-sync option before resolving, and it applies Outlook data only when importing tasks
    /// is enabled.
    /// </summary>
    public void SyncWithConflictLog(ViewContext context, RecordBase record, SyncSchedule schedule,
        OutlookPreferences appOptions, ref bool onOutlookDateHistory)
    {
        TaskRecord remoteIssue = null;
        Project3 remoteAction = null;
        bool useRemoteData, useLocalData;

        OutlookSyncConflictResolution resolveWith;

        if (record is TaskRecord)
        {
            remoteIssue = record as TaskRecord;

            this.DetectTaskConflicts(schedule, remoteIssue, out useRemoteData, out useLocalData);

            if (useRemoteData || useLocalData || appOptions.GetPerformFullSync())
            {
                // Labels here say "Remote is outlook" for the first flag, while ChooseResolution
                // names the same argument useAchieveData; the values are the out flags from the
                // detect step.
                appOptions.GetLogger().AddMessage(string.Format("Conflict to resolve! Remote is outlook: {0}, Local is outlook: {1}, Always Sync Wins: {2}",
                    useRemoteData.ToString(), useLocalData.ToString(), appOptions.GetPerformFullSync().ToString()));

                resolveWith = this.ChooseResolution(appOptions, useRemoteData, useLocalData);

                if (resolveWith == OutlookSyncConflictResolution.Manual)
                {
                    resolveWith = this.PromptTaskConflict(context, remoteIssue, schedule, appOptions);
                }

                if (resolveWith == OutlookSyncConflictResolution.UseAchievePlannerData)
                {
                    appOptions.GetLogger().AddMessage("Use Achieve Planner data explicitly.");

                    this.UpdateAchieveRecord(remoteIssue, this.mTask, appOptions);
                    this.mTask.Save();
                }
                else if (resolveWith == OutlookSyncConflictResolution.UseOutlookData)
                {
                    appOptions.GetLogger().AddMessage("Use outlook data explicitly.");
                    // With imports disabled, an Outlook-wins resolution leaves both sides
                    // unchanged, yet the schedule below is still stamped.
                    if (appOptions.GetImportTasks())
                    {
                        this.UpdateOutlookRecord(remoteIssue, this.mTask, appOptions, ref onOutlookDateHistory);
                    }
                }
                else if (resolveWith == OutlookSyncConflictResolution.FlagAndIgnore)
                {
                    appOptions.GetLogger().AddMessage("Flag for manual comparison only.");
                    remoteIssue.FlagForManualComparison();
                }
            }

            schedule.LastSyncDate = DateTime.Now;
            schedule.ReadyForSyncCleanup = false;
        }
        else if (record is Project3)
        {
            remoteAction = record as Project3;

            this.DetectProjectConflicts(schedule, remoteAction, out useRemoteData, out useLocalData);

            if (useRemoteData || useLocalData || appOptions.GetPerformFullSync())
            {
                appOptions.GetLogger().AddMessage(string.Format("Conflict to resolve! Remote is outlook: {0}, Local is outlook: {1}, Always Sync Wins: {2}",
                    useRemoteData.ToString(), useLocalData.ToString(), appOptions.GetPerformFullSync().ToString()));

                resolveWith = this.ChooseResolution(appOptions, useRemoteData, useLocalData);

                if (resolveWith == OutlookSyncConflictResolution.Manual)
                {
                    resolveWith = this.PromptProjectConflict(context, remoteAction, schedule, appOptions);
                }

                // This project branch logs nothing about which resolution was applied, unlike the
                // task branch above.
                if (resolveWith == OutlookSyncConflictResolution.UseAchievePlannerData)
                {
                    this.UpdateAchieveRecord(remoteAction, this.mTask, appOptions);
                    this.mTask.Save();
                }
                else if (resolveWith == OutlookSyncConflictResolution.UseOutlookData)
                {
                    if (appOptions.GetImportTasks())
                    {
                        this.UpdateOutlookRecord(remoteAction, this.mTask, appOptions, ref onOutlookDateHistory);
                    }
                }
                else if (resolveWith == OutlookSyncConflictResolution.FlagAndIgnore)
                {
                    remoteAction.EnsureNamePrefix();
                }
            }
            
            schedule.LastSyncDate = DateTime.Now;
            schedule.ReadyForSyncCleanup = false;
        }
    }

    // Synchronization helper
    protected void DetectTaskConflicts(SyncSchedule schedule, TaskRecord remote, out bool useRemoteData, out bool useLocalData)
    {
        // MinValue stands in for the Outlook date when it cannot be read, so CheckSyncDates
        // receives the earliest possible date for the Outlook side.
        DateTime olModifyDate = DateTime.MinValue;

        try
        {
            olModifyDate = this.mTask.LastModificationTime;
        }
        catch
        {
            // could not comare to outlook item 
            // its missing (deleted) maybe
        }

        // Remote date is the first pair and the Outlook date the second; CheckSyncDates sets
        // useRemoteData and useLocalData from these.
        DateTime remoteModifyDate = remote.GetModifiedDate();
        schedule.CheckSyncDates(remoteModifyDate, out useRemoteData, olModifyDate, out useLocalData);
    }

    // Synchronization helper
    protected void DetectProjectConflicts(SyncSchedule schedule, Project3 remote, out bool useRemoteData, out bool useLocalData)
    {
        DateTime olModifyDate = DateTime.MinValue;

        try
        {
            olModifyDate = this.mTask.LastModificationTime;
        }
        catch
        {
            // could not comare to outlook item 
            // its missing (deleted) maybe
        }

        schedule.CheckSyncDates(remote.GetModifiedDate(), out useRemoteData, olModifyDate, out useLocalData);
    }

    // Synchronization helper
    protected OutlookSyncConflictResolution ChooseResolution(OutlookPreferences appOptions, bool useAchieveData, bool useOutlookData)
    {
        bool importTasks = appOptions.GetImportTasks();
        bool exportTasks = appOptions.GetExportTasks();
        bool performFullSync = appOptions.GetPerformFullSync();

        //-- both records were changed: use the default resolution
        if (useAchieveData && useOutlookData)
        {
            return appOptions.GetTaskConflictResolution();
        }

        // Planner side changed alone: both directions enabled or importing disabled gives planner
        // data; importing without exporting defers to the configured default.
        if (useAchieveData)
        {
            if (importTasks && exportTasks)
            {
                return OutlookSyncConflictResolution.UseAchievePlannerData;
            }

            if (importTasks)
            {
                return appOptions.GetTaskConflictResolution();
            }

            return OutlookSyncConflictResolution.UseAchievePlannerData;
        }

        // Outlook side changed alone: both directions without full sync gives Outlook data;
        // exporting in other cases defers to the default, and with exporting off Outlook data
        // wins.
        if (useOutlookData)
        {
            if (importTasks && exportTasks && !performFullSync)
            {
                return OutlookSyncConflictResolution.UseOutlookData;
            }

            if (exportTasks)
            {
                return appOptions.GetTaskConflictResolution();
            }

            return OutlookSyncConflictResolution.UseOutlookData;
        }

        //-- neither record was changed
        if (performFullSync)
        {
            return OutlookSyncConflictResolution.UseAchievePlannerData;
        }

        return OutlookSyncConflictResolution.FlagAndIgnore;
    }

    /// <summary>
    /// Builds the details text from the task's name, project, modified date, the link value and the
    /// Outlook subject and modification time, positions the form and reads its resolution; the form
    /// is disposed before the result is returned.
    /// </summary>
    protected OutlookSyncConflictResolution PromptTaskConflict(
        ViewContext context, TaskRecord remoteIssue, SyncSchedule schedule,
        OutlookPreferences appOptions)
    {
        string msg;
        OutlookSyncConflictResolution result;

        using (OutlookSyncConflictForm formResolve = new OutlookSyncConflictForm())
        {
            msg = string.Format(Properties.Resources.OutlookAchieveTaskConflictFmt,
                remoteIssue.Name, remoteIssue.FullProjectName, remoteIssue.GetModifiedDate(), SyncItemRecord.AchieveLinkValue, mTask.Subject, mTask.LastModificationTime);

            formResolve.SetDetailsText(msg);

            SyncItemRecord.CenterOrSetLocation(formResolve, null);

            // With "apply to all" checked, the choice is also stored through
            // SetTaskConflictResolution, so it is kept in the preferences as well as returned.
            if (formResolve.IsApplyToAllChecked())
                appOptions.SetTaskConflictResolution(formResolve.GetConflictResolution());

            result = formResolve.GetConflictResolution();
        }

        return result;
    }

    /// <summary>
    /// Same as PromptTaskConflict, but the second format argument is the result area's name, or an
    /// empty string when the project has none.
    /// </summary>
    protected OutlookSyncConflictResolution PromptProjectConflict(
        ViewContext context, Project3 remoteAction, SyncSchedule schedule,
        OutlookPreferences appOptions)
    {
        string msg;
        OutlookSyncConflictResolution result;

        using (OutlookSyncConflictForm formResolve = new OutlookSyncConflictForm())
        {
            msg = string.Format(Properties.Resources.OutlookAchieveTaskConflictFmt,
                remoteAction.Name, remoteAction.ResultArea != null ? remoteAction.ResultArea.Name : string.Empty, remoteAction.GetModifiedDate(), SyncItemRecord.AchieveLinkValue, mTask.Subject, mTask.LastModificationTime);

            formResolve.SetDetailsText(msg);

            SyncItemRecord.CenterOrSetLocation(formResolve, null);

            if (formResolve.IsApplyToAllChecked())
                appOptions.SetTaskConflictResolution(formResolve.GetConflictResolution());

            result = formResolve.GetConflictResolution();
        }

        return result;
    }


    // return the task name with project and priority encoded
    protected string BuildTaskName(TaskRecord clue, OutlookPreferences preferences)
    {
        StringBuilder name = new StringBuilder();

        // A task with no project gets only its own name before priority encoding.
        Project3 action = clue.Project;
        if (action != null)
        {
            switch (preferences.GetTaskProjectNameEncodingType())
            {
                // Angle and bracket styles share one format each; After passes (task, project) and
                // Before passes (project, task), so the placement comes only from argument order.
                case ProjectNameEncodingType.AfterAngle:
                    name.AppendFormat(Properties.Resources.OutlookAngleEncSectFmt, clue.Name, action.Name);
                    break;
                case ProjectNameEncodingType.AfterBracket:
                    name.AppendFormat(Properties.Resources.OutlookSquareEncSectFmt, clue.Name, action.Name);
                    break;
                case ProjectNameEncodingType.BeforeAngle:
                    name.AppendFormat(Properties.Resources.OutlookAngleEncSectFmt, action.Name, clue.Name);
                    break;
                case ProjectNameEncodingType.BeforeBracket:
                    name.AppendFormat(Properties.Resources.OutlookSquareEncSectFmt, action.Name, clue.Name);
                    break;
                case ProjectNameEncodingType.NoEncoding:
                    name.Append(clue.Name);
                    break;
            }
        }
        else
        {
            name.Append(clue.Name);
        }

        // add priority postfix/prefix ...
        switch (preferences.GetTaskPriorityNameEncodingType())
        {
            case PriorityNameEncodingType.NoEncoding:
                break;

            case PriorityNameEncodingType.AfterDash:
                // Unprioritized tasks get no marker in every style; the label is built with or
                // without leading zeros according to the preferences.
                if (RecordBase.GetPriorityRange(clue.Priority) != PriorityRange.Unprioritized)
                    name.AppendFormat(Properties.Resources.OutlookDashedSuffixEncSectFmt, RecordBase.GetPriorityLabel(clue.Priority, preferences.GetUseLeadingZerosInPriority()));
                break;
            case PriorityNameEncodingType.AfterParen:
                if (RecordBase.GetPriorityRange(clue.Priority) != PriorityRange.Unprioritized)
                    name.AppendFormat(Properties.Resources.OutlookParenSuffixEncSectFmt, RecordBase.GetPriorityLabel(clue.Priority, preferences.GetUseLeadingZerosInPriority()));
                break;
            case PriorityNameEncodingType.BeforeDash:
                // Before styles insert at position 0, so the priority prefix precedes the whole
                // project-encoded text. Example: BeforeDash with project encoding BeforeBracket
                // puts the priority prefix first, then the project and task text.
                if (RecordBase.GetPriorityRange(clue.Priority) != PriorityRange.Unprioritized)
                    name.Insert(0, string.Format(Properties.Resources.OutlookDashedPrefixEncSectFmt,
                        RecordBase.GetPriorityLabel(clue.Priority, preferences.GetUseLeadingZerosInPriority())));
                break;
            case PriorityNameEncodingType.BeforeParen:
                if (RecordBase.GetPriorityRange(clue.Priority) != PriorityRange.Unprioritized)
                    name.Insert(0, string.Format(Properties.Resources.OutlookParenPrefixEncSectFmt,
                        RecordBase.GetPriorityLabel(clue.Priority, preferences.GetUseLeadingZerosInPriority())));
                break;
        }

        return name.ToString();
    }

    // return the project name with priority encoded
    protected string BuildProjectName(Project3 action, OutlookPreferences preferences)
    {
        StringBuilder name = new StringBuilder(action.Name);

        // add priority postfix/prefix ...
        switch (preferences.GetTaskPriorityNameEncodingType())
        {
            case PriorityNameEncodingType.NoEncoding:
                break;

            case PriorityNameEncodingType.AfterDash:
                if (RecordBase.GetPriorityRange(action.Priority) != PriorityRange.Unprioritized)
                    name.AppendFormat(Properties.Resources.OutlookDashedSuffixEncSectFmt, RecordBase.GetPriorityLabel(action.Priority, preferences.GetUseLeadingZerosInPriority()));
                break;
            case PriorityNameEncodingType.AfterParen:
                if (RecordBase.GetPriorityRange(action.Priority) != PriorityRange.Unprioritized)
                    name.AppendFormat(Properties.Resources.OutlookParenSuffixEncSectFmt, RecordBase.GetPriorityLabel(action.Priority, preferences.GetUseLeadingZerosInPriority()));
                break;
            case PriorityNameEncodingType.BeforeDash:
                if (RecordBase.GetPriorityRange(action.Priority) != PriorityRange.Unprioritized)
                    name.Insert(0, string.Format(Properties.Resources.OutlookDashedPrefixEncSectFmt,
                        RecordBase.GetPriorityLabel(action.Priority, preferences.GetUseLeadingZerosInPriority())));
                break;
            case PriorityNameEncodingType.BeforeParen:
                if (RecordBase.GetPriorityRange(action.Priority) != PriorityRange.Unprioritized)
                    name.Insert(0, string.Format(Properties.Resources.OutlookParenPrefixEncSectFmt,
                        RecordBase.GetPriorityLabel(action.Priority, preferences.GetUseLeadingZerosInPriority())));
                break;
        }

        return name.ToString();
    }


    #region helpers

    /// <summary>
    /// Finds or creates a custom property and assigns the value. A missing property is created
    /// typed by the value: DateTime as date, bool as yes/no, int or long as number, anything else
    /// as text holding ToString(). An existing property receives the value unconverted.
    /// </summary>
    protected void SetUserProperty(TaskItem item, string propertyName, object value)
    {
        UserProperties properties = item.UserProperties;

        if (properties != null)
        {
            try
            {
                try
                {
                    bool convertToString = false;

                    // The true argument makes the lookup include custom fields.
                    UserProperty property = properties.Find(propertyName, true);

                    try
                    {
                        if (property == null)
                        {
                            // Type is chosen only when the property is created; an existing
                            // property keeps its type whatever value is passed.
                            if (value is DateTime)
                            {
                                property = properties.Add(propertyName, OlUserPropertyType.olDateTime, true);
                            }
                            else if (value is bool)
                            {
                                property = properties.Add(propertyName, OlUserPropertyType.olYesNo, true);
                            }
                            else if (value is int || value is long)
                            {
                                property = properties.Add(propertyName, OlUserPropertyType.olNumber, true);
                            }
                            else
                            {
                                convertToString = true;
                                property = properties.Add(propertyName, OlUserPropertyType.olText, true);
                            }
                        }

                        if (property != null)
                        {
                            if (convertToString)
                            {
                                // A null value here throws, and the catch below absorbs it, so the
                                // property is created but left unset.
                                property.Value = value.ToString();
                            }
                            else
                            {
                                // Dates failing IsValidDate are replaced with
                                // DateHelper.DefaultEndDate before assignment, for new and
                                // existing date properties alike.
                                if (value is DateTime && !RecordBase.IsValidDate((DateTime)value))
                                    value = DateHelper.DefaultEndDate;

                                property.Value = value;
                            }
                        }
                    }
                    finally
                    {
                        // Releases the property's COM reference even when creation or assignment
                        // throws; a null property reaches this call when Add returned nothing.
                        DateHelper.ReleaseObject(property);
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // The UserProperties collection is released last, after the property obtained from
                // it.
                DateHelper.ReleaseObject(properties);
            }
        }
    }

    #endregion
    
    // Cleanup Method
    protected virtual void Dispose(bool disposing)
    {
        if (!_disposed)
        {
            try
            {
                if (mTask != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mTask);
                    mTask = null;
                }
            }
            catch (System.Exception) { }
        }
        _disposed = true;
    }

    #endregion

    #endregion

    #endregion

    #region properties

    /// <summary>
    /// Outlook's identifier for the item; throws once the wrapper is disposed.
    /// </summary>
    public string EntryId
    {
        get
        {
            return this.mTask.EntryID;
        }
    }

    /// <summary>
    /// True only for olPrivate; setting false writes olNormal, so any other sensitivity is
    /// replaced, and nothing is saved here.
    /// </summary>
    public bool IsPrivate
    {
        get
        {
            return (this.mTask.Sensitivity == OlSensitivity.olPrivate);
        }
        set
        {
            if (value)
            {
                this.mTask.Sensitivity = OlSensitivity.olPrivate;
            }
            else
            {
                this.mTask.Sensitivity = OlSensitivity.olNormal;
            }
        }
    }

	/// <summary>
	/// True when the item's parent is a folder whose default item type is task, and either no
	/// folder is given or its EntryID equals the given folder's; a parent that is not a MAPIFolder
	/// gives false.
	/// </summary>
	public bool BelongsToTaskFolder(SyncBatch tasksFolder)
	{
        bool isMemberOfTasksFolder;

	    var container = mTask.Parent;

        if (container is MAPIFolder)
        {
            //-- must be a task, use it's container to see if it's in tasksFolder
            using (SyncBatch aFolder = new SyncBatch((MAPIFolder)container))
            {
                isMemberOfTasksFolder = (
                    aFolder.Folder.DefaultItemType == OlItemType.olTaskItem &&
                    (tasksFolder == null ||
                    aFolder.Folder.EntryID == tasksFolder.Folder.EntryID)
                    );
            }
        }
        else
        {
            return false;
        }

	    return isMemberOfTasksFolder;
	}

    /// <summary>
    /// Setter changes the item without saving; MarkComplete is the path that sets and saves
    /// together.
    /// </summary>
    public bool IsComplete
    {
        get
        {
            return this.mTask.Complete;
        }
        set
        {
            this.mTask.Complete = value;
        }
    }

    /// <summary>
    /// Reads straight from Outlook; unlike the detect helpers, a failure here is not caught.
    /// </summary>
    public DateTime LastModifiedDate
    {
        get
        {
            return this.mTask.LastModificationTime;
        }
    }

    /// <summary>
    /// Setter does not save; the change persists only after a later Save on the item.
    /// </summary>
    public string Subject
    {
        get
        {
            return this.mTask.Subject;
        }
        set
        {
            this.mTask.Subject = value;
        }
    }

    /// <summary>
    /// Reports whether Dispose has run, so callers can avoid touching the released task.
    /// </summary>
    public bool Disposed
    {
        get
        {
            return this._disposed;
        }
    }
    #endregion
}
