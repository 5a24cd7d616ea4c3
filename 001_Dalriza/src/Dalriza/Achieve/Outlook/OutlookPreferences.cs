/*
 * Holds the Outlook synchronization settings for email, appointments, tasks and contacts as
 * private fields, most of them tagged with a PropertyAlias name, and exposes them through paired
 * Get and Set methods plus a group of private properties. Most accessors only read or write one
 * field. The setters for task-related options first compare the new value with the old one and, on
 * a real change, call ResetLastTaskSyncDateTime, which puts mLastTaskOutlookSyncDateTime back to
 * cDefaultSyncDateTime. OnLoadCompleted folds the mOnlyExportProjects flag into the two include
 * flags, and AskToConfirmDeletion puts deletions behind an optional Yes/No prompt. A few getters
 * correct what they return: the appointment start date falls back to a computed date, and the
 * auto-sync period is kept at one or more.
 */
namespace Dalriza.Achieve.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Dalriza.Model.Persistence;

    [Serializable]
    [ClassAlias("{36A64F6B-6340-4929-BCD7-AD20834D1D0C}")]
    [FormAlias("{36A64F6B-6340-4929-BCD7-AD20834D1D0C}", StoreStructureLayout.TwoLevel)]
    public partial class OutlookPreferences
    {
        /// <summary>
        /// Value that ResetLastTaskSyncDateTime writes back into mLastTaskOutlookSyncDateTime
        /// whenever a task-related option changes. Being static readonly, it is shared by every
        /// instance and cannot be reassigned after type initialization.
        /// </summary>
        public static readonly DateTime cDefaultSyncDateTime;

        /// <summary>
        /// Created on first use by GetLogger rather than at construction, so it stays null until
        /// something asks for the logger.
        /// </summary>
        private LogWriter2 mLogger;

        /// <summary>
        /// Each field tagged with PropertyAlias carries a string name beside it. The attribute
        /// argument is separate from the field identifier, so renaming a field does not change its
        /// alias, and changing an alias does not rename the field.
        /// </summary>
        [PropertyAlias("AttemptRestrictedDataImport")]
        private bool mAttemptRestrictedDataImport;
        [PropertyAlias("ImportEmail")]
        private bool mImportEmail;
        [PropertyAlias("ImportTodoFolder")]
        private bool mImportTodoFolder;
        [PropertyAlias("TodoFolderPath")]
        private string mTodoFolderPath;
        [PropertyAlias("TodoFolderPathRelativeToInbox")]
        private bool mTodoFolderPathRelativeToInbox;
        [PropertyAlias("ImportWaitingForFolder")]
        private bool mImportWaitingForFolder;
        [PropertyAlias("WaitingForFolderPath")]
        private string mWaitingForFolderPath;
        [PropertyAlias("WaitingForFolderPathRelativeToInbox")]
        private bool mWaitingForFolderPathRelativeToInbox;
        [PropertyAlias("ImportPostponedFolder")]
        private bool mImportPostponedFolder;
        [PropertyAlias("PostponedFolderPath")]
        private string mPostponedFolderPath;
        [PropertyAlias("PostponedFolderPathRelativeToInbox")]
        private bool mPostponedFolderPathRelativeToInbox;
        [PropertyAlias("ProcessedFolderPath")]
        private string mProcessedFolderPath;
        [PropertyAlias("ProcessedFolderPathRelativeToInbox")]
        private bool mProcessedFolderPathRelativeToInbox;
        [PropertyAlias("MoveCompletedEmailItemsToProcessedFolder")]
        private bool mMoveCompletedEmailItemsToProcessedFolder;
        [PropertyAlias("MoveDeletedEmailItemsToProcessedFolder")]
        private bool mMoveDeletedEmailItemsToProcessedFolder;
        [PropertyAlias("EmailBodyTextCutoff")]
        private int mEmailBodyTextCutoff;
        [PropertyAlias("ImportEmailSenderRecipient")]
        private bool mImportEmailSenderRecipient;
        [PropertyAlias("ImportEmailBody")]
        private bool mImportEmailBody;

        [PropertyAlias("ImportAppointments")]
        private bool mImportAppointments;
        [PropertyAlias("ExportAppointments")]
        private bool mExportAppointments;
        [PropertyAlias("ExportProjectAppointments")]
        private bool mExportProjectAppointments;
        [PropertyAlias("ExportPrivateAppointments")]
        private bool mExportPrivateAppointments;
        [PropertyAlias("ImportPrivateAppointments")]
        private bool mImportPrivateAppointments;
        /// <summary>
        /// May hold a value that DateHelper.IsValidDate rejects, for example one that was never
        /// set. GetAppointmentSyncStartDate substitutes a fallback in that case but never writes
        /// the fallback back into this field.
        /// </summary>
        [PropertyAlias("AppointmentSyncStartDate")]
        private DateTime mAppointmentSyncStartDate;
        [PropertyAlias("ReimportAppointmentChanges")]
        private bool mReimportAppointmentChanges;
        [PropertyAlias("PropagateImportAppointmentDelete")]
        private bool mPropagateImportAppointmentDelete;
        [PropertyAlias("PropagateExportAppointmentDelete")]
        private bool mPropagateExportAppointmentDelete;

        [PropertyAlias("ImportTasks")]
        private bool mImportTasks;
        [PropertyAlias("ImportCompletedTasks")]
        private bool mImportCompletedTasks;
        [PropertyAlias("ExportTasks")]
        private bool mExportTasks;

        [PropertyAlias("ImportContacts")]
        private bool mImportContacts;
        [PropertyAlias("ExportContacts")]
        private bool mExportContacts;
        [PropertyAlias("ImportPrivateContacts")]
        private bool mImportPrivateContacts;
        [PropertyAlias("ExportPrivateContacts")]
        private bool mExportPrivateContacts;
        [PropertyAlias("ReimportContactChanges")]
        private bool mReimportContactChanges;
        [PropertyAlias("PropagateExportContactDelete")]
        private bool mPropagateExportContactDelete;

        [PropertyAlias("ConfirmOutlookDataDeletion")]
        private bool mConfirmOutlookDataDeletion;

        [PropertyAlias("OutlookTaskSyncFolder")]
        private string mOutlookTaskSyncFolder;

        [PropertyAlias("OutlookTaskImportProjectName")]
        private string mOutlookTaskImportProjectName;

        /// <summary>
        /// Kept as an int and exposed as OutlookSyncConflictResolution through casts in both
        /// directions. A stored number with no matching enum member is returned as that undefined
        /// enum value, not rejected.
        /// </summary>
        [PropertyAlias("TaskConflictResolution")]
        private int mTaskConflictResolution;
        [PropertyAlias("TaskExportPriorityFilter")]
        private int mTaskExportPriorityFilter;
        [PropertyAlias("DeleteNonExportedTasksInOutlook")]
        private bool mDeleteNonExportedTasksInOutlook;
        [PropertyAlias("ExportCompletedTasksToOutlook")]
        private bool mExportCompletedTasksToOutlook;
        /// <summary>
        /// Has no public accessor. Only OnLoadCompleted reads it, and that method clears it after
        /// converting it into the two include flags.
        /// </summary>
        [PropertyAlias("OnlyExportProjects")]
        private bool mOnlyExportProjects;
        [PropertyAlias("OnlyExportLeafTasks")]
        private bool mOnlyExportLeafTasks;
        [PropertyAlias("TaskSyncNotesInsteadOfDescription")]
        private bool mTaskSyncNotesInsteadOfDescription;
        [PropertyAlias("TaskProjectNameEncodingType")]
        private int mTaskProjectNameEncodingType;
        [PropertyAlias("TaskPriorityNameEncodingType")]
        private int mTaskPriorityNameEncodingType;
        [PropertyAlias("IncludeProjectNameInExportedCategories")]
        private bool mIncludeProjectNameInExportedCategories;
        [PropertyAlias("ProjectIdentifierCategoryKeyword")]
        private string mProjectIdentifierCategoryKeyword;
        [PropertyAlias("ParentIdentifierCategoryKeyword")]
        private string mParentIdentifierCategoryKeyword;
        [PropertyAlias("ExportTaskCustomFields")]
        private bool mExportTaskCustomFields;
        [PropertyAlias("ReestablishLinksToExistingItems")]
        private bool mReestablishLinksToExistingItems;
        /// <summary>
        /// The only setting here without a PropertyAlias, and its setter does not touch the last
        /// task sync time.
        /// </summary>
        private bool mPerformFullSync;
        /// <summary>
        /// Many task-option setters move this back to cDefaultSyncDateTime when their value
        /// changes. SetLastTaskOutlookSyncDateTime stores whatever it is given.
        /// </summary>
        [PropertyAlias("LastTaskOutlookSyncDateTime")]
        private DateTime mLastTaskOutlookSyncDateTime;
        [PropertyAlias("ReminderToStartOutlook")]
        private bool mReminderToStartOutlook;
        [PropertyAlias("SyncTaskDates")]
        private bool mSyncTaskDates;

        [PropertyAlias("PerformAutoSync")]
        private bool mPerformAutoSync;
        /// <summary>
        /// Reads and writes through the accessors both pass through Math.Max(1, ...), so callers
        /// never see a value below 1 even if this field holds 0 or less.
        /// </summary>
        [PropertyAlias("AutoSyncPeriod")]
        private int mAutoSyncPeriod;

        /// <summary>
        /// Both ints are stored and returned unchanged. Neither accessor validates them.
        /// </summary>
        [PropertyAlias("EIHKeyCode")]
        private int mEIHKeyCode;
        [PropertyAlias("EIHModifiers")]
        private int mEIHModifiers;

        [PropertyAlias("OutlookEmailSyncFolder")]
        private string mOutlookEmailSyncFolder;

        [PropertyAlias("SyncAppointmentReminders")]
        private bool mSyncAppointmentReminders;
        [PropertyAlias("SyncTaskReminders")]
        private bool mSyncTaskReminders;

        /// <summary>
        /// This alias string, and the next one, keep the field's m prefix, unlike the other aliases
        /// in this class. The attribute argument is what stays fixed, whatever the field is named.
        /// </summary>
        [PropertyAlias("mIncludeProjectsInTaskExport")]
        private bool mIncludeProjectsInTaskExport;
        [PropertyAlias("mIncludeTasksInTaskExport")]
        private bool mIncludeTasksInTaskExport;

        [PropertyAlias("ExportWorkPTs")]
        private bool mExportWorkPTs;
        [PropertyAlias("ExportPersonalPTs")]
        private bool mExportPersonalPTs;

        [PropertyAlias("ExportTaskNotes")]
        private bool mExportTaskNotes;

        [PropertyAlias("DeleteTasksInAPWhenDeletedInOutlook")]
        private bool mDeleteTasksInAPWhenDeletedInOutlook;

        [PropertyAlias("OutlookProcessedEmailFolder")]
        private string mOutlookProcessedEmailFolder;
        [PropertyAlias("UseLeadingZerosInPriority")]
        private bool mUseLeadingZerosInPriority;

        /// <summary>
        /// When mOnlyExportProjects is true, it is replaced by the pair IncludeTasks false and
        /// IncludeProjects true, then cleared. A later call therefore finds it false and leaves
        /// both include flags as they are. The fields are assigned directly instead of through
        /// SetIncludeTasksInTaskExport and SetIncludeProjectsInTaskExport, so this conversion does
        /// not reset the last task sync time.
        /// </summary>
        public void OnLoadCompleted()
        {
            // When the flag is false, nothing changes. That includes the include flags, which keep
            // whatever values they already hold.
            if (mOnlyExportProjects)
            {
                mIncludeTasksInTaskExport = false;
                mIncludeProjectsInTaskExport = true;
                mOnlyExportProjects = false;
            }
        }

        /// <summary>
        /// Returns whether a deletion may go ahead. With ConfirmOutlookDataDeletion off, the answer
        /// is true without any prompt. With it on, the user sees a Yes/No question, and only Yes
        /// gives true; No or closing the box gives false.
        /// </summary>
        public bool AskToConfirmDeletion(string aProblem, string aSuggestedFix)
        {
            if (GetConfirmOutlookDataDeletion())
            {
                // aProblem and aSuggestedFix are the first and second arguments to the
                // OutlookDataDeletionMessageFormat format string. The caption comes from
                // StringDecoder.DecodeString. Button2 makes No the default, so pressing Enter
                // declines the deletion.
                DialogResult lAnswer = SyncItemRecord.ShowMessage(String.Format(OutlookTaskSynchronizationFormStrings.OutlookDataDeletionMessageFormat, aProblem, aSuggestedFix), StringDecoder.DecodeString("\u001E?6?.?z\u0015/.6551z\u001E;.;"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                return lAnswer == DialogResult.Yes;
            }
            else
            {
                // With confirmation switched off, every deletion request is approved.
                return true;
            }
        }

        /// <summary>
        /// Called by the task-option setters whenever their value actually changes. It is public,
        /// so callers can also reset the sync point without changing any option.
        /// </summary>
        public void ResetLastTaskSyncDateTime()
        {
            mLastTaskOutlookSyncDateTime = cDefaultSyncDateTime;
        }

        #region Properties

        public bool GetAttemptRestrictedDataImport()
        {
            return this.mAttemptRestrictedDataImport;
        }

        public void SetAttemptRestrictedDataImport(bool aValue)
        {
            this.mAttemptRestrictedDataImport = aValue;
        }

        public bool GetImportEmail()
        {
            return this.mImportEmail;
        }

        public void SetImportEmail(bool aValue)
        {
            this.mImportEmail = aValue;
        }

        public int GetEmailBodyTextCutoff()
        {
            return this.mEmailBodyTextCutoff;
        }

        public void SetEmailBodyTextCutoff(int aValue)
        {
            this.mEmailBodyTextCutoff = aValue;
        }

        public bool GetImportEmailSenderRecipient()
        {
            return this.mImportEmailSenderRecipient;
        }

        public void SetImportEmailSenderRecipient(bool aValue)
        {
            this.mImportEmailSenderRecipient = aValue;
        }

        public bool GetImportEmailBody()
        {
            return this.mImportEmailBody;
        }

        public void SetImportEmailBody(bool aValue)
        {
            this.mImportEmailBody = aValue;
        }

        public bool GetImportAppointments()
        {
            return this.mImportAppointments;
        }

        public void SetImportAppointments(bool aValue)
        {
            this.mImportAppointments = aValue;
        }

        public bool GetExportAppointments()
        {
            return this.mExportAppointments;
        }

        public void SetExportAppointments(bool aValue)
        {
            this.mExportAppointments = aValue;
        }

        public bool GetExportProjectAppointments()
        {
            return this.mExportProjectAppointments;
        }

        public void SetExportProjectAppointments(bool aValue)
        {
            this.mExportProjectAppointments = aValue;
        }

        public bool GetExportPrivateAppointments()
        {
            return this.mExportPrivateAppointments;
        }

        public void SetExportPrivateAppointments(bool aValue)
        {
            this.mExportPrivateAppointments = aValue;
        }

        public bool GetImportPrivateAppointments()
        {
            return this.mImportPrivateAppointments;
        }

        public void SetImportPrivateAppointments(bool aValue)
        {
            this.mImportPrivateAppointments = aValue;
        }

        /// <summary>
        /// Reports on the stored field itself, not on GetAppointmentSyncStartDate. It stays false
        /// even while the getter is returning its fallback date.
        /// </summary>
        public bool IsAppointmentSyncStartDateValid()
        {
            return DateHelper.IsValidDate(this.mAppointmentSyncStartDate);
        }

        /// <summary>
        /// If the stored date fails DateHelper.IsValidDate, the result is DateTime.Today minus 14
        /// days, which is midnight local time two weeks before the current day. The fallback moves
        /// forward each day and is recomputed on every call, because it is never stored.
        /// </summary>
        public DateTime GetAppointmentSyncStartDate()
        {
            return (!DateHelper.IsValidDate(this.mAppointmentSyncStartDate) ? DateTime.Today.AddDays(-14) : this.mAppointmentSyncStartDate);
        }

        /// <summary>
        /// Stores the date without validation. An invalid value is accepted here and only replaced
        /// on the way out by GetAppointmentSyncStartDate.
        /// </summary>
        public void SetAppointmentSyncStartDate(DateTime aValue)
        {
            this.mAppointmentSyncStartDate = aValue;
        }

        public bool GetReimportAppointmentChanges()
        {
            return this.mReimportAppointmentChanges;
        }

        public void SetReimportAppointmentChanges(bool aValue)
        {
            this.mReimportAppointmentChanges = aValue;
        }

        public bool GetPropagateImportAppointmentDelete()
        {
            return this.mPropagateImportAppointmentDelete;
        }

        public void SetPropagateImportAppointmentDelete(bool aValue)
        {
            this.mPropagateImportAppointmentDelete = aValue;
        }

        public bool GetPropagateExportAppointmentDelete()
        {
            return this.mPropagateExportAppointmentDelete;
        }

        public void SetPropagateExportAppointmentDelete(bool aValue)
        {
            this.mPropagateExportAppointmentDelete = aValue;
        }

        public bool GetImportTasks()
        {
            return this.mImportTasks;
        }

        /// <summary>
        /// The comparison has to read the old value before the assignment below overwrites it.
        /// Setting the same value again leaves the last task sync time untouched.
        /// </summary>
        public void SetImportTasks(bool aValue)
        {
            if (aValue != this.mImportTasks)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mImportTasks = aValue;
        }

        public bool GetExportTasks()
        {
            return this.mExportTasks;
        }

        /// <summary>
        /// Same pattern as SetImportTasks: only an actual change from true to false, or from false
        /// to true, resets the last task sync time.
        /// </summary>
        public void SetExportTasks(bool aValue)
        {
            if (aValue != this.mExportTasks)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mExportTasks = aValue;
        }

        public bool GetImportCompletedTasks()
        {
            return this.mImportCompletedTasks;
        }

        /// <summary>
        /// A real change to whether completed tasks are imported also resets the last task sync
        /// time.
        /// </summary>
        public void SetImportCompletedTasks(bool aValue)
        {
            if (aValue != this.mImportCompletedTasks)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mImportCompletedTasks = aValue;
        }

        public bool GetImportContacts()
        {
            return this.mImportContacts;
        }

        /// <summary>
        /// Contact settings, like the email and appointment settings above, are stored without
        /// resetting the last task sync time.
        /// </summary>
        public void SetImportContacts(bool aValue)
        {
            this.mImportContacts = aValue;
        }

        public bool GetExportContacts()
        {
            return this.mExportContacts;
        }

        public void SetExportContacts(bool aValue)
        {
            this.mExportContacts = aValue;
        }

        public bool GetImportPrivateContacts()
        {
            return this.mImportPrivateContacts;
        }

        public void SetImportPrivateContacts(bool aValue)
        {
            this.mImportPrivateContacts = aValue;
        }

        public bool GetExportPrivateContacts()
        {
            return this.mExportPrivateContacts;
        }

        public void SetExportPrivateContacts(bool aValue)
        {
            this.mExportPrivateContacts = aValue;
        }

        public bool GetReimportContactChanges()
        {
            return this.mReimportContactChanges;
        }

        public void SetReimportContactChanges(bool aValue)
        {
            this.mReimportContactChanges = aValue;
        }

        public bool GetPropagateExportContactDelete()
        {
            return this.mPropagateExportContactDelete;
        }

        public void SetPropagateExportContactDelete(bool aValue)
        {
            this.mPropagateExportContactDelete = aValue;
        }

        public bool GetConfirmOutlookDataDeletion()
        {
            return this.mConfirmOutlookDataDeletion;
        }

        public void SetConfirmOutlookDataDeletion(bool aValue)
        {
            this.mConfirmOutlookDataDeletion = aValue;
        }

        public string GetOutlookTaskSyncFolder()
        {
            return this.mOutlookTaskSyncFolder;
        }

        /// <summary>
        /// Uses C# string equality, which compares by value. Assigning an equal string does nothing
        /// extra, but null and an empty string count as different, so switching between them resets
        /// the last task sync time.
        /// </summary>
        public void SetOutlookTaskSyncFolder(string aValue)
        {
            if (aValue != mOutlookTaskSyncFolder)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mOutlookTaskSyncFolder = aValue;
        }

        public string GetOutlookEmailSyncFolder()
        {
            return this.mOutlookEmailSyncFolder;
        }

        public void SetOutlookEmailSyncFolder(string aValue)
        {
            this.mOutlookEmailSyncFolder = aValue;
        }

        /// <summary>
        /// Plain store, with no comparison and no reset of the last task sync time.
        /// </summary>
        public void SetOutlookTaskImportProjectName(string aValue)
        {
            this.mOutlookTaskImportProjectName = aValue;
        }

        /// <summary>
        /// Direct cast of the stored int, with no range check.
        /// </summary>
        public OutlookSyncConflictResolution GetTaskConflictResolution()
        {
            return (OutlookSyncConflictResolution)this.mTaskConflictResolution;
        }

        /// <summary>
        /// Stores the enum's underlying int without a comparison, so changing the conflict
        /// resolution does not reset the last task sync time.
        /// </summary>
        public void SetTaskConflictResolution(OutlookSyncConflictResolution aValue)
        {
            this.mTaskConflictResolution = (int)aValue;
        }

        public TaskExportPriorityFilter GetTaskExportPriorityFilter()
        {
            return (TaskExportPriorityFilter)this.mTaskExportPriorityFilter;
        }

        /// <summary>
        /// The comparison is made on the underlying int, so any two enum values with the same
        /// number count as no change.
        /// </summary>
        public void SetTaskExportPriorityFilter(TaskExportPriorityFilter aValue)
        {
            if ((int)aValue != this.mTaskExportPriorityFilter)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mTaskExportPriorityFilter = (int)aValue;
        }

        public bool GetDeleteNonExportedTasksInOutlook()
        {
            return this.mDeleteNonExportedTasksInOutlook;
        }

        /// <summary>
        /// Not among the setters that reset the last task sync time.
        /// </summary>
        public void SetDeleteNonExportedTasksInOutlook(bool aValue)
        {
            this.mDeleteNonExportedTasksInOutlook = aValue;
        }

        public bool GetExportCompletedTasksToOutlook()
        {
            return this.mExportCompletedTasksToOutlook;
        }

        /// <summary>
        /// A real change to whether completed tasks are exported to Outlook resets the last task
        /// sync time.
        /// </summary>
        public void SetExportCompletedTasksToOutlook(bool aValue)
        {
            if (aValue != mExportCompletedTasksToOutlook)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mExportCompletedTasksToOutlook = aValue;
        }

        public bool GetIncludeProjectsInTaskExport()
        {
            return this.mIncludeProjectsInTaskExport;
        }

        /// <summary>
        /// Also written directly by OnLoadCompleted, and that path skips this reset.
        /// </summary>
        public void SetIncludeProjectsInTaskExport(bool aValue)
        {
            if (aValue != mIncludeProjectsInTaskExport)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mIncludeProjectsInTaskExport = aValue;
        }

        public bool GetIncludeTasksInTaskExport()
        {
            return this.mIncludeTasksInTaskExport;
        }

        /// <summary>
        /// Also written directly by OnLoadCompleted, and that path skips this reset.
        /// </summary>
        public void SetIncludeTasksInTaskExport(bool aValue)
        {
            if (aValue != mIncludeTasksInTaskExport)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mIncludeTasksInTaskExport = aValue;
        }

        public bool GetOnlyExportLeafTasks()
        {
            return this.mOnlyExportLeafTasks;
        }

        /// <summary>
        /// A real change to the leaf-only export option resets the last task sync time.
        /// </summary>
        public void SetOnlyExportLeafTasks(bool aValue)
        {
            if (aValue != mOnlyExportLeafTasks)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mOnlyExportLeafTasks = aValue;
        }

        public bool GetTaskSyncNotesInsteadOfDescription()
        {
            return this.mTaskSyncNotesInsteadOfDescription;
        }

        /// <summary>
        /// Stored without a reset of the last task sync time, unlike most task-related setters.
        /// </summary>
        public void SetTaskSyncNotesInsteadOfDescription(bool aValue)
        {
            this.mTaskSyncNotesInsteadOfDescription = aValue;
        }

        public ProjectNameEncodingType GetTaskProjectNameEncodingType()
        {
            return (ProjectNameEncodingType)this.mTaskProjectNameEncodingType;
        }

        /// <summary>
        /// Compared and stored as the underlying int, like SetTaskExportPriorityFilter. A real
        /// change resets the last task sync time.
        /// </summary>
        public void SetTaskProjectNameEncodingType(ProjectNameEncodingType aValue)
        {
            if ((int)aValue != this.mTaskProjectNameEncodingType)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mTaskProjectNameEncodingType = (int)aValue;
        }

        public PriorityNameEncodingType GetTaskPriorityNameEncodingType()
        {
            return (PriorityNameEncodingType)this.mTaskPriorityNameEncodingType;
        }

        /// <summary>
        /// Same int-based comparison as SetTaskProjectNameEncodingType.
        /// </summary>
        public void SetTaskPriorityNameEncodingType(PriorityNameEncodingType aValue)
        {
            if ((int)aValue != this.mTaskPriorityNameEncodingType)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mTaskPriorityNameEncodingType = (int)aValue;
        }

        public bool GetIncludeProjectNameInExportedCategories()
        {
            return this.mIncludeProjectNameInExportedCategories;
        }

        /// <summary>
        /// A real change to whether project names go into exported categories resets the last task
        /// sync time.
        /// </summary>
        public void SetIncludeProjectNameInExportedCategories(bool aValue)
        {
            if (aValue != mIncludeProjectNameInExportedCategories)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mIncludeProjectNameInExportedCategories = aValue;
        }

        public string GetProjectIdentifierCategoryKeyword()
        {
            return this.mProjectIdentifierCategoryKeyword;
        }

        /// <summary>
        /// Value-based string comparison. For example, changing "" to null, or "A" to "a", counts
        /// as a change and resets the last task sync time.
        /// </summary>
        public void SetProjectIdentifierCategoryKeyword(string aValue)
        {
            if (aValue != mProjectIdentifierCategoryKeyword)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mProjectIdentifierCategoryKeyword = aValue;
        }

        public string GetParentIdentifierCategoryKeyword()
        {
            return this.mParentIdentifierCategoryKeyword;
        }

        /// <summary>
        /// Same value-based string rule as SetProjectIdentifierCategoryKeyword.
        /// </summary>
        public void SetParentIdentifierCategoryKeyword(string aValue)
        {
            if (aValue != mParentIdentifierCategoryKeyword)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mParentIdentifierCategoryKeyword = aValue;
        }

        public bool GetExportTaskCustomFields()
        {
            return this.mExportTaskCustomFields;
        }

        /// <summary>
        /// A real change to whether custom fields are exported resets the last task sync time.
        /// </summary>
        public void SetExportTaskCustomFields(bool aValue)
        {
            if (aValue != mExportTaskCustomFields)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mExportTaskCustomFields = aValue;
        }

        public bool GetReestablishLinksToExistingItems()
        {
            return this.mReestablishLinksToExistingItems;
        }

        /// <summary>
        /// Stored without a reset of the last task sync time.
        /// </summary>
        public void SetReestablishLinksToExistingItems(bool aValue)
        {
            this.mReestablishLinksToExistingItems = aValue;
        }

        /// <summary>
        /// Builds the LogWriter2 on the first call and returns that same instance on every later
        /// call on this object.
        /// </summary>
        public LogWriter2 GetLogger()
        {
            if (this.mLogger == null)
            {
                this.mLogger = new LogWriter2();
            }
            return this.mLogger;
        }

        public bool GetPerformFullSync()
        {
            return this.mPerformFullSync;
        }

        /// <summary>
        /// Plain store. It neither resets nor reads the last task sync time.
        /// </summary>
        public void SetPerformFullSync(bool aValue)
        {
            this.mPerformFullSync = aValue;
        }

        public DateTime GetLastTaskOutlookSyncDateTime()
        {
            return this.mLastTaskOutlookSyncDateTime;
        }

        /// <summary>
        /// Stores the value unchanged. ResetLastTaskSyncDateTime is the way to return it to
        /// cDefaultSyncDateTime.
        /// </summary>
        public void SetLastTaskOutlookSyncDateTime(DateTime aValue)
        {
            this.mLastTaskOutlookSyncDateTime = aValue;
        }

        public bool GetReminderToStartOutlook()
        {
            return this.mReminderToStartOutlook;
        }

        public void SetReminderToStartOutlook(bool aValue)
        {
            this.mReminderToStartOutlook = aValue;
        }

        public bool GetSyncTaskDates()
        {
            return this.mSyncTaskDates;
        }

        /// <summary>
        /// A real change to date syncing resets the last task sync time.
        /// </summary>
        public void SetSyncTaskDates(bool aValue)
        {
            if (aValue != this.mSyncTaskDates)
            {
                ResetLastTaskSyncDateTime();
            }
            this.mSyncTaskDates = aValue;
        }

        public bool GetPerformAutoSync()
        {
            return this.mPerformAutoSync;
        }

        public void SetPerformAutoSync(bool aValue)
        {
            this.mPerformAutoSync = aValue;
        }

        /// <summary>
        /// Clamped again on read, so a field value that never went through the setter still comes
        /// out as at least 1. For example, a stored 0 or -5 returns 1, and 30 returns 30.
        /// </summary>
        public int GetAutoSyncPeriod()
        {
            return Math.Max(1, this.mAutoSyncPeriod);
        }

        /// <summary>
        /// Clamps before storing. For example, 0 is stored as 1.
        /// </summary>
        public void SetAutoSyncPeriod(int aValue)
        {
            this.mAutoSyncPeriod = Math.Max(1, aValue);
        }

        public int GetEIHKeyCode()
        {
            return this.mEIHKeyCode;
        }

        public void SetEIHKeyCode(int aValue)
        {
            this.mEIHKeyCode = aValue;
        }

        public int GetEIHModifiers()
        {
            return this.mEIHModifiers;
        }

        public void SetEIHModifiers(int aValue)
        {
            this.mEIHModifiers = aValue;
        }

        public bool GetSyncAppointmentReminders()
        {
            return this.mSyncAppointmentReminders;
        }

        public void SetSyncAppointmentReminders(bool aValue)
        {
            this.mSyncAppointmentReminders = aValue;
        }

        public bool GetSyncTaskReminders()
        {
            return this.mSyncTaskReminders;
        }

        /// <summary>
        /// A real change to task reminder syncing resets the last task sync time. The appointment
        /// reminder setter above does not reset it.
        /// </summary>
        public void SetSyncTaskReminders(bool aValue)
        {
            if (aValue != this.mSyncTaskReminders)
            {
                ResetLastTaskSyncDateTime();
            }
            mSyncTaskReminders = aValue;
        }

        public bool GetExportWorkPTs()
        {
            return mExportWorkPTs;
        }

        public void SetExportWorkPTs(bool aValue)
        {
            // Only the reset belongs to the if. The assignment after it on the same line runs on
            // every call.
            if (aValue != mExportWorkPTs) ResetLastTaskSyncDateTime(); mExportWorkPTs = aValue;
        }

        public bool GetExportPersonalPTs()
        {
            return mExportPersonalPTs;
        }

        public void SetExportPersonalPTs(bool aValue)
        {
            // Only the reset belongs to the if. The assignment after it on the same line runs on
            // every call.
            if (aValue != mExportPersonalPTs) ResetLastTaskSyncDateTime(); mExportPersonalPTs = aValue;
        }

        public bool GetExportTaskNotes()
        {
            return this.mExportTaskNotes;
        }

        /// <summary>
        /// Unlike SetTaskSyncNotesInsteadOfDescription, this note-related setter does reset the
        /// last task sync time on a real change.
        /// </summary>
        public void SetExportTaskNotes(bool aValue)
        {
            if (aValue != this.mExportTaskNotes)
                ResetLastTaskSyncDateTime();

            this.mExportTaskNotes = aValue;
        }

        public bool GetDeleteTasksInAPWhenDeletedInOutlook()
        {
            return mDeleteTasksInAPWhenDeletedInOutlook;
        }

        /// <summary>
        /// A real change resets the last task sync time. The assignment below runs whether or not
        /// the value changed.
        /// </summary>
        public void SetDeleteTasksInAPWhenDeletedInOutlook(bool aValue)
        {
            if (aValue != mDeleteTasksInAPWhenDeletedInOutlook)
                ResetLastTaskSyncDateTime();

            mDeleteTasksInAPWhenDeletedInOutlook = aValue;
        }

        public string GetOutlookProcessedEmailFolder()
        {
            return this.mOutlookProcessedEmailFolder;
        }

        public void SetOutlookProcessedEmailFolder(string aValue)
        {
            this.mOutlookProcessedEmailFolder = aValue;
        }

        public bool GetUseLeadingZerosInPriority()
        {
            return mUseLeadingZerosInPriority;
        }

        /// <summary>
        /// Stored without a reset of the last task sync time, even though priority encoding changes
        /// elsewhere do reset it.
        /// </summary>
        public void SetUseLeadingZerosInPriority(bool aValue)
        {
            mUseLeadingZerosInPriority = aValue;
        }

        /// <summary>
        /// Declared without an access modifier, so this property and the ones after it are private
        /// to the class. Each one reads or writes its field directly and never resets the last task
        /// sync time.
        /// </summary>
        bool ImportTodoFolder
        {
            get
            {
                return this.mImportTodoFolder;
            }
            set
            {
                this.mImportTodoFolder = value;
            }
        }

        string TodoFolderPath
        {
            get
            {
                return this.mTodoFolderPath;
            }
            set
            {
                this.mTodoFolderPath = value;
            }
        }

        bool TodoFolderPathRelativeToInbox
        {
            get
            {
                return this.mTodoFolderPathRelativeToInbox;
            }
            set
            {
                this.mTodoFolderPathRelativeToInbox = value;
            }
        }

        bool ImportWaitingForFolder
        {
            get
            {
                return this.mImportWaitingForFolder;
            }
            set
            {
                this.mImportWaitingForFolder = value;
            }
        }

        /// <summary>
        /// Holds the path as given, with no normalization. Whether it is read relative to the inbox
        /// is carried separately by WaitingForFolderPathRelativeToInbox.
        /// </summary>
        string WaitingForFolderPath
        {
            get
            {
                return this.mWaitingForFolderPath;
            }
            set
            {
                this.mWaitingForFolderPath = value;
            }
        }

        bool WaitingForFolderPathRelativeToInbox
        {
            get
            {
                return this.mWaitingForFolderPathRelativeToInbox;
            }
            set
            {
                this.mWaitingForFolderPathRelativeToInbox = value;
            }
        }

        bool ImportPostponedFolder
        {
            get
            {
                return this.mImportPostponedFolder;
            }
            set
            {
                this.mImportPostponedFolder = value;
            }
        }

        /// <summary>
        /// Holds the path as given, with no normalization. Whether it is read relative to the inbox
        /// is carried separately by PostponedFolderPathRelativeToInbox.
        /// </summary>
        string PostponedFolderPath
        {
            get
            {
                return this.mPostponedFolderPath;
            }
            set
            {
                this.mPostponedFolderPath = value;
            }
        }

        bool PostponedFolderPathRelativeToInbox
        {
            get
            {
                return this.mPostponedFolderPathRelativeToInbox;
            }
            set
            {
                this.mPostponedFolderPathRelativeToInbox = value;
            }
        }

        /// <summary>
        /// A separate field from mOutlookProcessedEmailFolder, which has its own public Get and Set
        /// methods. Writing one does not change the other.
        /// </summary>
        string ProcessedFolderPath
        {
            get
            {
                return this.mProcessedFolderPath;
            }
            set
            {
                this.mProcessedFolderPath = value;
            }
        }

        bool ProcessedFolderPathRelativeToInbox
        {
            get
            {
                return this.mProcessedFolderPathRelativeToInbox;
            }
            set
            {
                this.mProcessedFolderPathRelativeToInbox = value;
            }
        }

        /// <summary>
        /// The two move flags here are independent booleans. Setting one has no effect on the other
        /// or on ProcessedFolderPath.
        /// </summary>
        bool MoveCompletedEmailItemsToProcessedFolder
        {
            get
            {
                return this.mMoveCompletedEmailItemsToProcessedFolder;
            }
            set
            {
                this.mMoveCompletedEmailItemsToProcessedFolder = value;
            }
        }

        bool MoveDeletedEmailItemsToProcessedFolder
        {
            get
            {
                return this.mMoveDeletedEmailItemsToProcessedFolder;
            }
            set
            {
                this.mMoveDeletedEmailItemsToProcessedFolder = value;
            }
        }

        #endregion
    }
}
