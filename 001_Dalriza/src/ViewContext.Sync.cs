using System;
using System.Collections;
using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.Sync;

/// <summary>
/// The model's side of the mail client synchronization: it pairs each appointment, task,
/// contact and imported mail of the data file with its item in the mail client through the sync
/// items table (one SyncSchedule per pair: the program's id, the mail client's entry id, and the
/// dates of the last synchronization), creates the missing counterparts, and lets the wrappers
/// copy changes the way that the dates and the preferences decide.
/// </summary>
public partial class ViewContext : IImportAppointmentProcessor, IImportEmailProcessor, IImportContactProcessor, IImportTaskProcessor
{
	/// <summary>The entry ids of the mail client items already handled by the import of this run.</summary>
	private Hashtable syncHandled = new Hashtable();

	private OutlookPreferences outlookPreferences;

	/// <summary>
	/// The mail client sync preferences of this model: at first appointments, tasks and contacts
	/// go both ways, deletions are confirmed and a change on both sides is put to the user.
	/// </summary>
	public OutlookPreferences GetOutlookPreferences()
	{
		if (outlookPreferences == null)
		{
			OutlookPreferences preferences = new OutlookPreferences(dataStore);
			preferences.SetImportAppointments(true);
			preferences.SetExportAppointments(true);
			preferences.SetReimportAppointmentChanges(true);
			preferences.SetImportTasks(true);
			preferences.SetExportTasks(true);
			preferences.SetIncludeTasksInTaskExport(true);
			preferences.SetImportContacts(true);
			preferences.SetExportContacts(true);
			preferences.SetReimportContactChanges(true);
			preferences.SetConfirmOutlookDataDeletion(true);
			preferences.SetTaskConflictResolution(OutlookSyncConflictResolution.Manual);
			outlookPreferences = preferences;
		}
		return outlookPreferences;
	}

	#region Sync items

	/// <summary>The pair of the given kind whose mail client item has the entry id, or null.</summary>
	public SyncSchedule FindSyncItem(SyncItemType type, string externalId)
	{
		foreach (SyncSchedule item in SyncItems(type))
		{
			if (item.ExternalItemId == externalId)
				return item;
		}
		return null;
	}

	/// <summary>The pair of the given kind whose program record has the id, or null.</summary>
	public SyncSchedule FindSyncItem(SyncItemType type, Guid internalId)
	{
		foreach (SyncSchedule item in SyncItems(type))
		{
			if (item.InternalItemId == internalId)
				return item;
		}
		return null;
	}

	/// <summary>Records a new pair, synchronized now.</summary>
	public SyncSchedule LinkSyncItem(SyncItemType type, Guid internalId, string externalId, DateTime externalModified, SyncDirection direction)
	{
		SyncSchedule item = new SyncSchedule(dataStore);
		item.SyncItemType = type;
		item.InternalItemId = internalId;
		item.ExternalItemId = externalId;
		item.ExternalItemLocation = (int) SyncExternalLocation.Outlook;
		item.SyncDirection = direction;
		item.LastExternalItemModificationDate = externalModified;
		item.LastSyncDate = DateTime.Now;
		syncHandled[externalId] = true;
		return item;
	}

	private ArrayList SyncItems(SyncItemType type)
	{
		ArrayList items = new ArrayList();
		System.Data.DataTable table = dataStore.MasterSyncItems.DataTable;
		if (table == null)
			return items;
		foreach (System.Data.DataRow row in table.Rows)
		{
			if (row.RowState == System.Data.DataRowState.Deleted || row.RowState == System.Data.DataRowState.Detached)
				continue;
			SyncSchedule item = new SyncSchedule(row);
			if (item.SyncItemType == type && !item.SkipSynchronization)
				items.Add(item);
		}
		return items;
	}

	private void RemoveSyncItems(SyncItemType type)
	{
		foreach (SyncSchedule item in SyncItems(type))
			item.DataRow.Delete();
	}

	private ArrayList AllRecords(DataSetBase.RecordType table)
	{
		return dataStore.TableOf(table).Select(null);
	}

	#endregion

	#region Appointments

	public void PrepareForAppointments(OutlookPreferences preferences)
	{
		if (preferences.Database == null)
			preferences.Database = dataStore;
		syncHandled = new Hashtable();
	}

	/// <summary>
	/// A mail client appointment met by the import: a paired one is synchronized both ways, an
	/// unpaired one that matches an appointment of the program is paired with it, any other is
	/// created in the program.
	/// </summary>
	public SyncItemResultStatus ProcessImportAppointment(AppointmentWrapper appointment, OutlookPreferences preferences, ref bool shouldCommit)
	{
		if (appointment.IsPrivate && !preferences.GetImportPrivateAppointments())
			return SyncItemResultStatus.NoChange;

		string entryId = appointment.GetEntryId;
		SyncSchedule mapping = FindSyncItem(SyncItemType.Appointment, entryId);
		syncHandled[entryId] = true;
		if (mapping != null)
		{
			appointment.SyncFromAppointment(preferences, mapping, dataStore, ref shouldCommit);
			if (mapping.DataRow.RowState != System.Data.DataRowState.Deleted)
				mapping.LastSyncDate = DateTime.Now;
			return SyncItemResultStatus.Changed;
		}

		if (appointment.MatchesAnyRecord(this, preferences))
			return SyncItemResultStatus.NoChange;

		Appointment record = appointment.CreateRecord(preferences, dataStore, ref shouldCommit);
		LinkSyncItem(SyncItemType.Appointment, record.AppointmentId, entryId, appointment.Appointment.LastModificationTime, SyncDirection.Import);
		preferences.GetLogger().WriteEntry("Imported appointment " + record.Subject);
		return SyncItemResultStatus.New;
	}

	/// <summary>
	/// Accepts an appointment of the program that is paired with nothing yet as the match of the
	/// mail client appointment, and pairs the two.
	/// </summary>
	public bool SearchRecordFilter(AppointmentWrapper appointment, Appointment record)
	{
		if (FindSyncItem(SyncItemType.Appointment, record.AppointmentId) != null)
			return false;
		LinkSyncItem(SyncItemType.Appointment, record.AppointmentId, appointment.GetEntryId, appointment.Appointment.LastModificationTime, SyncDirection.Import);
		return true;
	}

	/// <summary>The appointments of the program to export: from the sync start date on, private ones only when allowed.</summary>
	public ArrayList SearchAppointmentFolder(OutlookPreferences preferences)
	{
		ArrayList result = new ArrayList();
		DateTime from = preferences.GetAppointmentSyncStartDate();
		foreach (object o in AllRecords(DataSetBase.RecordType.AppointmentsTable))
		{
			Appointment appointment = o as Appointment;
			if (appointment == null)
				continue;
			if (RecordBase.IsValidDate(from) && appointment.StartDateTime < from)
				continue;
			if (appointment.IsPrivate && !preferences.GetExportPrivateAppointments())
				continue;
			result.Add(appointment);
		}
		return result;
	}

	/// <summary>
	/// Exports an appointment of the program: a paired one that the import did not meet is
	/// synchronized with its mail client item (or unpaired when that item is gone), an unpaired
	/// one is created in the mail client.
	/// </summary>
	public void ExportAppointment(DateHelper handler, OutlookPreferences preferences, Appointment record, ref bool shouldCommit, SyncBatch batch)
	{
		SyncSchedule mapping = FindSyncItem(SyncItemType.Appointment, record.AppointmentId);
		if (mapping != null)
		{
			if (syncHandled.ContainsKey(mapping.ExternalItemId))
				return;
			using (AppointmentWrapper appointment = handler.GetAppointmentById(mapping.ExternalItemId, false, batch))
			{
				if (appointment == null)
				{
					preferences.GetLogger().WriteEntry("The mail client appointment of " + record.Subject + " is gone; unpaired.");
					mapping.DataRow.Delete();
					return;
				}
				appointment.SyncFromAppointment(preferences, mapping, dataStore, ref shouldCommit);
				if (mapping.DataRow.RowState != System.Data.DataRowState.Deleted)
					mapping.LastSyncDate = DateTime.Now;
			}
			return;
		}

		using (AppointmentWrapper appointment = handler.GetFirstAppointment(batch))
		{
			if (appointment == null)
				return;
			appointment.UpdateRecordFromAppointment(preferences, record);
			LinkSyncItem(SyncItemType.Appointment, record.AppointmentId, appointment.GetEntryId, appointment.Appointment.LastModificationTime, SyncDirection.Export);
			preferences.GetLogger().WriteEntry("Exported appointment " + record.Subject);
		}
	}

	public void ApptComplete(DateHelper handler, OutlookPreferences preferences)
	{
		syncHandled = new Hashtable();
	}

	/// <summary>Drops the appointment pairs, so that the next synchronization pairs them anew.</summary>
	public void PerformReplaceAppointments()
	{
		RemoveSyncItems(SyncItemType.Appointment);
	}

	#endregion

	#region Tasks

	public void PrepareForTasks()
	{
		syncHandled = new Hashtable();
	}

	private RecordBase FindTaskOrProject(Guid id)
	{
		RecordBase record = dataStore.TableOf(DataSetBase.RecordType.TasksTable)[id] as RecordBase;
		return record ?? dataStore.TableOf(DataSetBase.RecordType.ProjectsTable)[id] as RecordBase;
	}

	/// <summary>
	/// A mail client task met by the import: a paired one is synchronized (a change on both sides
	/// is a conflict that the preferences or the user resolve), one whose program task is gone is
	/// deleted when allowed, an unpaired one becomes a task of the program.
	/// </summary>
	public void ProcessImportTask(OutlookTaskWrapper task, OutlookPreferences preferences, ref bool shouldCommit)
	{
		string entryId = task.EntryId;
		SyncSchedule mapping = FindSyncItem(SyncItemType.Task, entryId);
		syncHandled[entryId] = true;
		if (mapping != null)
		{
			RecordBase record = FindTaskOrProject(mapping.InternalItemId);
			if (record == null)
			{
				if (preferences.GetDeleteNonExportedTasksInOutlook())
					task.DeleteIfSubjectMatches(preferences);
				mapping.DataRow.Delete();
				return;
			}
			task.SyncWithConflictLog(this, record, mapping, preferences, ref shouldCommit);
			mapping.LastExternalItemModificationDate = task.LastModifiedDate;
			return;
		}

		if (task.IsComplete && !preferences.GetImportCompletedTasks())
			return;

		TaskRecord created = new TaskRecord(dataStore);
		task.SyncTaskReportingChange(created, preferences, ref shouldCommit);
		LinkSyncItem(SyncItemType.Task, created.TaskId, entryId, task.LastModifiedDate, SyncDirection.Import);
		preferences.GetLogger().WriteEntry("Imported task " + created.Name);
	}

	/// <summary>
	/// Exports the program's tasks (and projects when the preferences say so) that the import did
	/// not meet: paired ones are synchronized, unpaired ones are created in the mail client.
	/// </summary>
	public void ExportTasks(ISyncContinuation continuation, DateHelper handler, OutlookPreferences preferences, ref bool shouldCommit)
	{
		ArrayList records = new ArrayList();
		if (preferences.GetIncludeTasksInTaskExport())
			records.AddRange(AllRecords(DataSetBase.RecordType.TasksTable));
		if (preferences.GetIncludeProjectsInTaskExport())
			records.AddRange(AllRecords(DataSetBase.RecordType.ProjectsTable));

		int count = 0;
		foreach (RecordBase record in records)
		{
			TaskRecord taskRecord = record as TaskRecord;
			Project3 project = record as Project3;
			if (taskRecord == null && project == null)
				continue;
			bool completed = taskRecord != null ? taskRecord.IsCompleted : project.IsCompleted;
			Guid id = (Guid) record.RecordId;

			SyncSchedule mapping = FindSyncItem(SyncItemType.Task, id);
			if (mapping != null)
			{
				if (!syncHandled.ContainsKey(mapping.ExternalItemId))
				{
					using (OutlookTaskWrapper task = handler.GetTaskById(mapping.ExternalItemId, null))
					{
						if (task == null)
						{
							mapping.DataRow.Delete();
						}
						else
						{
							task.SyncWithConflictLog(this, record, mapping, preferences, ref shouldCommit);
							mapping.LastExternalItemModificationDate = task.LastModifiedDate;
						}
					}
				}
			}
			else if (!completed || preferences.GetExportCompletedTasksToOutlook())
			{
				using (OutlookTaskWrapper task = handler.GetFirstTask(null))
				{
					if (task == null)
						continue;
					if (taskRecord != null)
						task.SyncWithPlannerTask(taskRecord, preferences);
					else
						task.SyncWithPlannerProject(project, preferences);
					LinkSyncItem(SyncItemType.Task, id, task.EntryId, task.LastModifiedDate, SyncDirection.Export);
					preferences.GetLogger().WriteEntry("Exported task " + task.Subject);
				}
			}

			if ((++count % Math.Max(1, continuation.ContinueWithSyncTestFrequency)) == 0 && !continuation.ShouldContinueWithSync())
				return;
		}
	}

	public void TaskComplete(DateHelper handler, OutlookPreferences preferences)
	{
		syncHandled = new Hashtable();
	}

	#endregion

	#region Contacts

	public void PrepareForSyncOfContacts()
	{
		syncHandled = new Hashtable();
	}

	/// <summary>
	/// A mail client contact met by the import: a paired one that changed there since the last
	/// synchronization is copied into the program's contact (any other paired one is left to the
	/// export); an unpaired one becomes a contact of the program.
	/// </summary>
	public SyncItemResultStatus ProcessImportContact(ContactWrapper contact, OutlookPreferences preferences, ref bool shouldCommit)
	{
		if (contact.IsPrivate && !preferences.GetImportPrivateContacts())
			return SyncItemResultStatus.NoChange;

		string entryId = contact.EntryId;
		SyncSchedule mapping = FindSyncItem(SyncItemType.Contact, entryId);
		if (mapping != null)
		{
			Contact record = dataStore.MasterContacts[mapping.InternalItemId] as Contact;
			if (record == null || contact.LastModificationTime <= mapping.LastExternalItemModificationDate || !preferences.GetReimportContactChanges())
				return SyncItemResultStatus.NoChange;
			syncHandled[entryId] = true;
			contact.CopyToRecord(record);
			mapping.LastExternalItemModificationDate = contact.LastModificationTime;
			mapping.LastSyncDate = DateTime.Now;
			return SyncItemResultStatus.Changed;
		}

		Contact created = new Contact(dataStore);
		contact.CopyToRecord(created);
		LinkSyncItem(SyncItemType.Contact, (Guid) created.RecordId, entryId, contact.LastModificationTime, SyncDirection.Import);
		return SyncItemResultStatus.New;
	}

	/// <summary>The contacts of the program to export.</summary>
	public ArrayList SearchContactFolder(OutlookPreferences preferences)
	{
		ArrayList result = new ArrayList();
		foreach (object o in AllRecords(DataSetBase.RecordType.ContactsTable))
		{
			if (o is Contact)
				result.Add(o);
		}
		return result;
	}

	/// <summary>Exports a contact of the program that the import did not take: paired ones changed since the last synchronization are updated, unpaired ones are created in the mail client.</summary>
	public void CreateContact(DateHelper handler, OutlookPreferences preferences, Contact record, ref bool shouldCommit)
	{
		SyncSchedule mapping = FindSyncItem(SyncItemType.Contact, (Guid) record.RecordId);
		if (mapping != null)
		{
			if (syncHandled.ContainsKey(mapping.ExternalItemId) || record.DateModified <= mapping.LastSyncDate)
				return;
			using (ContactWrapper contact = handler.GetContactById(mapping.ExternalItemId, false))
			{
				if (contact == null)
				{
					mapping.DataRow.Delete();
					return;
				}
				contact.CopyFromRecord(record);
				mapping.LastExternalItemModificationDate = contact.LastModificationTime;
				mapping.LastSyncDate = DateTime.Now;
			}
			return;
		}

		using (ContactWrapper contact = handler.GetFirstContact())
		{
			if (contact == null)
				return;
			contact.CopyFromRecord(record);
			LinkSyncItem(SyncItemType.Contact, (Guid) record.RecordId, contact.EntryId, contact.LastModificationTime, SyncDirection.Export);
		}
	}

	public void ContactComplete(DateHelper handler, OutlookPreferences preferences)
	{
		syncHandled = new Hashtable();
	}

	/// <summary>Drops the contact pairs, so that the next synchronization pairs them anew.</summary>
	public void PerformReplaceContacts()
	{
		RemoveSyncItems(SyncItemType.Contact);
	}

	#endregion

	#region Mail

	/// <summary>A mail met by the mail import becomes a task of the program, once.</summary>
	public SyncItemResultStatus ProcessImportEmail(MailSyncItem mail, OutlookPreferences preferences, ref bool shouldCommit)
	{
		string entryId = mail.MailItem.EntryID;
		if (FindSyncItem(SyncItemType.Email, entryId) != null)
			return SyncItemResultStatus.NoChange;

		TaskRecord task = new TaskRecord(dataStore);
		task.Name = mail.MailItem.Subject;
		if (preferences.GetImportEmailBody())
		{
			string body = mail.MailItem.Body ?? string.Empty;
			int cutoff = preferences.GetEmailBodyTextCutoff();
			task.Description = cutoff > 0 && body.Length > cutoff ? body.Substring(0, cutoff) : body;
		}
		LinkSyncItem(SyncItemType.Email, task.TaskId, entryId, mail.MailItem.LastModificationTime, SyncDirection.Import);
		return SyncItemResultStatus.New;
	}

	#endregion

	/// <summary>Remembers the signed-in user as the synchronization's user when none is set yet.</summary>
	public void UpdateDefaultUsernameIfNeeded()
	{
		if (!settings.Store.KeyExists("SyncUserName"))
			settings.Store.SetValue("SyncUserName", System.Environment.UserName);
	}

	/// <summary>Opens the address kept in the settings for the synchronization (SyncLink); false when there is none or it cannot be opened.</summary>
	public bool OpenSugarLink()
	{
		string link = settings.Store.KeyExists("SyncLink") ? settings.Store.GetString("SyncLink") : null;
		if (string.IsNullOrEmpty(link))
			return false;
		try
		{
			System.Diagnostics.Process.Start(link);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	public partial class ViewSettings
	{
		/// <summary>Whether the program runs without the synchronization's web link (MapMode).</summary>
		public bool IsMapMode()
		{
			return Store.KeyExists("MapMode") && Store.GetBool("MapMode");
		}

		public bool GetShowShortcutKeys()
		{
			return Store.KeyExists("ShowShortcutKeys") && Store.GetBool("ShowShortcutKeys");
		}

		public void SetShowShortcutKeys(bool value)
		{
			Store.SetValue("ShowShortcutKeys", value, true);
		}

		/// <summary>Whether records deleted on the handheld are deleted in the program too.</summary>
		public bool GetDeleteSyncedRecords()
		{
			return Store.KeyExists("DeleteSyncedRecords") && Store.GetBool("DeleteSyncedRecords");
		}

		public void SetDeleteSyncedRecords(bool value)
		{
			Store.SetValue("DeleteSyncedRecords", value, true);
		}
	}
}
