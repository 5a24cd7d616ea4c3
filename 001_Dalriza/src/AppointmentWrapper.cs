/*
 * Wraps one Outlook appointment COM object and keeps it in step with a planner database
 * Appointment record. CreateRecord imports a new item. SyncFromAppointment compares the
 * modification times held on a SyncSchedule mapping to decide whether to import into the record,
 * export to the item, or delete. Shared helpers copy fields in each direction and reconcile
 * recurrence exceptions. The item is tagged with the record's AppointmentId in a user property,
 * which ReadStoredRecordId reads back. COM sub-objects are released in finally blocks, and Dispose
 * releases the wrapped item itself, after which the wrapper no longer holds an item.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Outlook = Microsoft.Office.Interop.Outlook;
using Dalriza.Record;
using Dalriza.Achieve;
using Dalriza.Achieve.Outlook;
using Dalriza.Achieve.DWP;

public partial class AppointmentWrapper : IDisposable
{
	/// <summary>
	/// The wrapped COM item; set to null by Dispose once released.
	/// </summary>
	private Outlook.AppointmentItem _appointmentItem;
	private bool _disposed = false;

	public AppointmentWrapper( Outlook.AppointmentItem appointmentItem )
	{
		_appointmentItem = appointmentItem;
	}

	/// <summary>
	/// The finalizer takes the same release path as Dispose, since Dispose(bool) does not consult
	/// its flag.
	/// </summary>
	~AppointmentWrapper()
	{
		Dispose( false );
	}

	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
	}

    public bool StartsOnOrAfter( DateTime value )
    {
        return _appointmentItem.Start >= value;
    }

	/// <summary>
	/// Builds a new database record from the wrapped item, including its recurrence rule and its
	/// deleted and changed occurrences, inside one BeginEdit/EndEdit pair that the finally always
	/// closes.
	/// </summary>
	public Appointment CreateRecord( OutlookPreferences prefs, PlannerDatabase database, ref bool deletedGroups )
	{
		Appointment record = new Appointment( database );

		record.BeginEdit();
		// Stores the new record's AppointmentId as text in the item's user property and saves at
		// once, so the item carries its link before any field is copied; ReadStoredRecordId reads
		// the same property name back.
		SetUserProperty( _appointmentItem, StringDecoder.DecodeString( "\u001B\n\u0008?95(>\u0013>\u000E?\"." ), record.AppointmentId.ToString() );
		_appointmentItem.Save();

		try
		{
			// The item is passed explicitly because the same helper also copies the per-occurrence
			// exception items below.
			this.CopyAppointmentToRecord( prefs, record, _appointmentItem, ref deletedGroups );

			if ( _appointmentItem.IsRecurring == true )
			{
				RecurrencePatternWrapper pattern = new RecurrencePatternWrapper( _appointmentItem.GetRecurrencePattern() );
				try
				{
					// Outlook's pattern is translated into a RecurrenceRule anchored on the
					// pattern start date, then applied to a new RecurringAppointment that is
					// attached to the master record.
					RecurrenceRule info = new RecurrenceRule( pattern.Value.PatternStartDate );
					OutlookRecurrenceMapper.ReadOutlookPattern( pattern.Value, info );

					RecurringAppointment recurrenceRecord = new RecurringAppointment( database );
					recurrenceRecord.ApplyPattern( info );

					record.IsRecurring = true;
					record.RecurrenceRecord = recurrenceRecord;

					try
					{
						// Any failure while fetching or walking the exceptions lands in the catch
						// below, so the master and its rule are still returned without them.
						ExceptionsWrapper exceptions = pattern.ExceptionsWrapper;
						try
						{
							// Loop over the occurence exceptions:
							foreach ( Outlook.Exception item in exceptions.Exceptions )
							{
								try
								{
									// A deleted occurrence removes that slot from the series by
									// its original date; a changed one gets its own exception
									// record, keyed by the original date and given the new start,
									// and filled from the occurrence's item.
									if ( item.Deleted == true )
									{
										record.DeleteAppointmentOccurrence( item.OriginalDate, false );
									}
									else
									{
										Appointment exception = record.CreateRecurrenceExceptionRecord( item.OriginalDate, item.AppointmentItem.Start );
										this.CopyAppointmentToRecord( prefs, exception, item.AppointmentItem, ref deletedGroups );
									}
								}
								finally
								{
									// Each exception COM object is released even when copying it
									// throws.
									DateHelper.ReleaseObject( item );
								}

							} // foreach exception

						} // Exceptions:
						finally
						{
							if ( exceptions != null )
							{
								exceptions.Dispose();
							}
						}
					}
					catch ( Exception )
					{
						// Exceptions might not be available, and attempting to access them could result in an exception.
					}

					// When run on day N, this stores midnight of day N-1, taken from
					// DateTime.Today.
					if ( record.HasReminder == true )
					{
						record.LastExpiredReminder = DateTime.Today.AddDays( -1 );
					}

				}
				finally
				{
					if ( pattern != null )
					{
						pattern.Dispose();
					}
				}
			}
		}
		finally
		{
			record.EndEdit();
		}

		return record;
	}

	/// <summary>
	/// Reconciles the wrapped item with the record named by the mapping, using the mapping's stored
	/// times to decide the direction: import into the record, export to the item, delete the item,
	/// or do nothing. Each decision is logged.
	/// </summary>
	public void SyncFromAppointment( OutlookPreferences prefs, SyncSchedule mapping, PlannerDatabase database, ref bool deletedGroups )
	{

		// A null result means the mapping's internal record is not in the database, which leads to
		// the deletion branches below.
		Appointment record = (Appointment)( prefs.Database.GetRecord( mapping.InternalItemId ) );

		// The previous mapping times are captured first, because the mapping fields are
		// overwritten below and every comparison must use the pre-sync values.
		DateTime existingLastExternalItemModificationDate = mapping.LastExternalItemModificationDate;
		DateTime existingLastSyncDate = mapping.LastSyncDate;
		// Read before the Save below, which can move LastModificationTime, so the comparison
		// reflects the item's own edit time.
		DateTime modificationDate = _appointmentItem.LastModificationTime;
		mapping.LastExternalItemModificationDate = modificationDate;

		if ( record != null )
		{
			SetUserProperty( _appointmentItem, StringDecoder.DecodeString( "\u001B\n\u0008?95(>\u0013>\u000E?\"." ), record.AppointmentId.ToString() );
			_appointmentItem.Save();
			// The post-save time is stored so that this save is not seen as an external change on
			// the next run.
			mapping.LastExternalItemModificationDate = _appointmentItem.LastModificationTime;
		}

		if ( mapping.HasBeenLinked() == false )
		{
			prefs.GetLogger().WriteEntry( "External record has not been linked; is valid." );
			if ( record != null )
			{
				prefs.GetLogger().WriteEntry( "SEARCH: Internal record ID = " + record.RecordId.ToString() );
				prefs.GetLogger().WriteEntry( string.Format( "Internal record read: subject = {0} start = {1} end = {2} isRecurring = {3}",
					record.Subject, record.StartDateTime.ToString(), record.EndDateTime.ToString(), record.IsRecurring ) );

				// Example: the mapping held 10:00 and the item now reports 10:05, so the item is
				// imported. Otherwise the record's DateModified is checked against the last sync.
				// In this branch an external change takes precedence over an internal one.
				if ( modificationDate > existingLastExternalItemModificationDate ) 
				{
					prefs.GetLogger().WriteEntry( "External record is newer than LastExternalItemModificationDate." );

					if ( prefs.GetImportAppointments() == true && prefs.GetReimportAppointmentChanges() == true )
					{
						prefs.GetLogger().WriteEntry( "update from external.." );

						this.CopyAppointmentToRecord( prefs, record, _appointmentItem, ref deletedGroups );
						this.SyncRecurrenceExceptions( prefs, record, _appointmentItem, ref deletedGroups );
					}
					else
					{
						prefs.GetLogger().WriteEntry( "update from external, not enabled.." );
					}
				}
				else
				{
					if ( record.DateModified > existingLastSyncDate )
					{
						prefs.GetLogger().WriteEntry( "Internal record is newer than LastSyncDate." );

						if ( prefs.GetExportAppointments() == true )
						{
							try
							{
								// Meeting items are never overwritten from the record; only plain
								// appointments are.
								if ( this.IsMeeting == false )
								{
									prefs.GetLogger().WriteEntry( "Internal record has not existed before, creating in External application.." );
									this.CopyRecordToAppointment( prefs, record, _appointmentItem, false );
									this.CreateExceptionsForAppointment( prefs, record, _appointmentItem );
									_appointmentItem.Save();
									mapping.LastExternalItemModificationDate = _appointmentItem.LastModificationTime;
								}
								else
								{
									prefs.GetLogger().WriteEntry( "Internal record already exists; is valid.." );
								}
							}
                            catch (Exception ex)
							{
                                prefs.GetLogger().WriteException("Exception checking outlook appointment for ", ex);
							}
						}
						else
						{
							prefs.GetLogger().WriteEntry( "internal record has changed since last synchronization, internal synchronization disabled. not updating.." );
						}
					}
					else
					{
						prefs.GetLogger().WriteEntry( "neither external nor internal records have changed since last synchronization.." );
					}
				}
			}
			else
			{
				prefs.GetLogger().WriteEntry( "internal record has not existed before, checking value in process options: delete items not in data warehouse.." );

				// This branch uses the import-side delete preference; the linked branch below uses
				// the export-side one.
				if ( prefs.GetPropagateImportAppointmentDelete() == true )
				{
					if ( this.IsMeeting == false )
					{
						prefs.GetLogger().WriteEntry( "resource does not exist internally, deleting in Outlook." );
						if ( prefs.AskToConfirmDeletion( StringDecoder.DecodeString( "\u001B**534.7?4." ), _appointmentItem.Subject ) == true )
						{
							_appointmentItem.Delete();
							prefs.GetLogger().WriteEntry( StringDecoder.DecodeString( "\u001E?6?.?>" ) );
							// The mapping is dropped only after the user confirmed and the item
							// was deleted.
							mapping.DeleteRecord( false, true );
						}
						else
						{
							prefs.GetLogger().WriteEntry( "search for Appointment deletion was not approved by user; not deleting." );
						}
					}
					else
					{
						prefs.GetLogger().WriteEntry( "resource exists internally, not deleting in External application." );
					}
				}
				else
				{
					prefs.GetLogger().WriteEntry( "checking value in process options: delete items not in data warehouse: not set, not deleting.." );
				}
			}
		}
		else
		{
			prefs.GetLogger().WriteEntry( "external record has been linked, checking for internal record.." );
			if ( record != null )
			{
				prefs.GetLogger().WriteEntry( "internal record found: ID = " + record.RecordId.ToString() );
				// In the linked branch the internal change is checked first, so when both sides
				// changed, the record overwrites the item.
				if ( record.DateModified > existingLastSyncDate )
				{
					prefs.GetLogger().WriteEntry( "internal record has changed, updating in Outlook.." );
					CopyRecordToAppointment( prefs, record, _appointmentItem, false );
					CreateExceptionsForAppointment( prefs, record, _appointmentItem );
					_appointmentItem.Save();
					mapping.LastExternalItemModificationDate = _appointmentItem.LastModificationTime;
				}
				else
				{
					if ( modificationDate > existingLastExternalItemModificationDate )
					{
						prefs.GetLogger().WriteEntry( "external resource has been changed, checking value in process options: update from external.." );
						if ( prefs.GetImportAppointments() == true && prefs.GetReimportAppointmentChanges() == true )
						{
							prefs.GetLogger().WriteEntry( "....updating" );
							CopyAppointmentToRecord( prefs, record, _appointmentItem, ref deletedGroups );
							SyncRecurrenceExceptions( prefs, record, _appointmentItem, ref deletedGroups );
						}
						else
						{
							prefs.GetLogger().WriteEntry( "update from external is currently disabled, not updating.." );
						}
					}
					else
					{
						prefs.GetLogger().WriteEntry( "neither resource has been changed since last synchronization.." );
					}

				}
			}
			else
			{
				prefs.GetLogger().WriteEntry( "internal record not found, checking value in process options: delete items not in data warehouse.." );
				if ( prefs.GetPropagateExportAppointmentDelete() == true )
				{
					if ( this.IsMeeting == false )
					{
						prefs.GetLogger().WriteEntry( "resource does not exist, checking value in preferences: delete items not in source program.." );
						if ( prefs.AskToConfirmDeletion( StringDecoder.DecodeString( "\u001B**534.7?4." ), _appointmentItem.Subject ) == true )
						{
							prefs.GetLogger().WriteEntry( StringDecoder.DecodeString( "\u001E?6?.?>" ) );
							_appointmentItem.Delete();
							mapping.DeleteRecord( false, true );
						}
						else
						{
							prefs.GetLogger().WriteEntry( "search for External appointment was not approved by user; not deleting." );
						}
					}
					else
					{
						prefs.GetLogger().WriteEntry( "resource exists, will not delete in Outlook.." );
					}
				}
				else
				{
					prefs.GetLogger().WriteEntry( "checking value in preferences: delete items not in source program: not set, not deleting.." );
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when the user confirmed and Delete ran; the mapping is left for the caller
	/// to handle.
	/// </summary>
	public bool DeleteIfConfirmed( OutlookPreferences prefs )
	{
        if (prefs.AskToConfirmDeletion(StringDecoder.DecodeString("\u001B**534.7?4."), _appointmentItem.Subject) == true)
		{
			_appointmentItem.Delete();
			return true;
		}
        return false;
	}

	/// <summary>
	/// Pushes the record into the wrapped item: it tags the item with the record's AppointmentId,
	/// copies the fields and exceptions, and saves once at the end.
	/// </summary>
	public void UpdateRecordFromAppointment( OutlookPreferences prefs, Appointment record )
	{
		SetUserProperty( _appointmentItem, StringDecoder.DecodeString( "\u001B\n\u0008?95(>\u0013>\u000E?\"." ), record.AppointmentId.ToString() );

		CopyRecordToAppointment( prefs, record, _appointmentItem, false );
		CreateExceptionsForAppointment( prefs, record, _appointmentItem );

		_appointmentItem.Save();

	}

	/// <summary>
	/// Narrows database records by start time, all-day flag, end time (timed items only) and
	/// recurring flag. Each candidate must also pass MatchesRecord and the context's
	/// SearchRecordFilter, and the first one that passes returns true.
	/// </summary>
	public bool MatchesAnyRecord( ViewContext context, OutlookPreferences prefs )
	{

		RecordSelectCriteria criteria = new RecordSelectCriteria( true );
		// End time is not filtered for all-day items, because the record stores an inclusive last
		// day while Outlook's End is midnight of the following day.
		if ( _appointmentItem.AllDayEvent == true )
		{
			criteria.AddFilter( StringDecoder.DecodeString( "\t.;(.\u001E;.?\u000E37?" ), RecordFilterOperator.Equal, _appointmentItem.Start );
			criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u001B66\u001E;#\u001F,?4." ), RecordFilterOperator.Equal, true );
		}
		else
		{
			criteria.AddFilter( StringDecoder.DecodeString( "\t.;(.\u001E;.?\u000E37?" ), RecordFilterOperator.Equal, _appointmentItem.Start );
			// Timed items must match both start and end exactly.
			criteria.AddFilter( global::Appointment.FIELD_END_DATE_TIME, RecordFilterOperator.Equal, _appointmentItem.End );
			criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u001B66\u001E;#\u001F,?4." ), RecordFilterOperator.Equal, false );
		}

        if (_appointmentItem.IsRecurring == true)
		{
			criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u0008?9/((34=" ), RecordFilterOperator.Equal, true );
		}
		else
		{
			criteria.AddFilter( StringDecoder.DecodeString( "\u0013)\u0008?9/((34=" ), RecordFilterOperator.Equal, false );
		}

		ArrayList records = prefs.Database.GetRecords( criteria );
		foreach ( Appointment existingRecord in records )
		{
			if ( MatchesRecord( existingRecord ) == true )
			{
				if ( context.SearchRecordFilter( this, existingRecord ) == true )
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Converts Outlook's exclusive all-day end into an inclusive last day. Example: an End of day
	/// N+1 at 00:00 gives day N at 00:00.
	/// </summary>
	public static DateTime GetAllDayEndDate( DateTime endDateTime )
	{
		return endDateTime.AddDays( -1 ).Date;
	}

	/// <summary>
	/// Returns the AppointmentId text stored on the item. It returns null when there is no property
	/// collection, the property is absent, its value is not a string, or any COM call fails.
	/// </summary>
	public string ReadStoredRecordId()
	{
		string appointmentId = null;

		Outlook.UserProperties props = _appointmentItem.UserProperties;
		if ( props != null )
		{
			try
			{
				Outlook.UserProperty prop = props.Find( StringDecoder.DecodeString( "\u001B\n\u0008?95(>\u0013>\u000E?\"." ), true );
				try
				{
					if ( prop != null )
					{
						appointmentId = prop.Value as string;
					}
				}
				finally
				{
					if ( prop != null )
					{
						DateHelper.ReleaseObject( prop );
					}
				}

			}
			catch
			{
			}
			finally
			{
				if ( props != null )
				{
					DateHelper.ReleaseObject( props );
				}
			}
		}

		return appointmentId;
	}

	/// <summary>
	/// An all-day record matches only an all-day item with the same start date, the same inclusive
	/// end date and the same subject. A timed record needs start, end and subject all equal.
	/// </summary>
	protected bool MatchesRecord( Appointment record )
	{
		if ( record.IsAllDayEvent == true )
		{
			// Match up the record to the exception signature:
			if ( _appointmentItem.AllDayEvent == true )
			{
				DateTime endTime;
				DateTime startTime = _appointmentItem.Start;
				if ( startTime.Date == record.StartDateTime.Date )
				{
					// Outlook's exclusive end is converted before being compared with the record's
					// inclusive end date.
					endTime = GetAllDayEndDate( _appointmentItem.End );
					if ( record.EndDateTime.Date == endTime.Date )
					{
						return _appointmentItem.Subject == record.Subject;
					}
				}
			}
			return false;
		}

		return _appointmentItem.Start == record.StartDateTime && _appointmentItem.End == record.EndDateTime && _appointmentItem.Subject == record.Subject;
	}

	/// <summary>
	/// Copies the given Outlook item's fields into the record between
	/// BeginEdit/BeginRecordDataUpdate and their closing calls in the finally. An exception stops
	/// the copy at the failing field, leaving later fields as they were.
	/// </summary>
	protected void CopyAppointmentToRecord( OutlookPreferences prefs, Appointment record, Outlook.AppointmentItem appointmentItem, ref bool deletedGroups )
	{
		record.BeginEdit();
		record.BeginRecordDataUpdate();

        try
        {
            record.StartDateTime = appointmentItem.Start;
            // End is set to the raw value first. For all-day items it is replaced below, so a
            // record whose end is day N+1 at 00:00 ends up with day N.
            record.EndDateTime = appointmentItem.End;

            // The comparison here is necessary as a performance optimization. If the subject field ends up getting updated, it results in a massive slowdown (like hours).
            // This only appears to happen when the field is changed, and NOT when it is assigned a new value it already has. Presumably changing the value triggers a
            // re-schedule of the appointment on Outlook, which happens for the appointment and all occurrences. The work around is to avoid making unnecessary updates to
            // the value.

            if (!record.Subject.Equals(appointmentItem.Subject))
            {
                record.Subject = appointmentItem.Subject;
            }

            record.IsAllDayEvent = appointmentItem.AllDayEvent;

            if (record.IsAllDayEvent)
            {
                record.EndDateTime = GetAllDayEndDate(appointmentItem.End);
            }

            record.BillingInformation = appointmentItem.BillingInformation;

            // The body text is copied into Notes only when the caller's flag is true, and a
            // failure reading Body is ignored.
            if (deletedGroups)
            {
                try
                {
                    record.Notes = appointmentItem.Body;
                }
                catch { }
            }

            // Busy statuses other than these four leave ShowTimeAs as it was.
            switch (appointmentItem.BusyStatus)
            {
                case Outlook.OlBusyStatus.olBusy:
                    record.ShowTimeAs = ShowTimeAs.Busy;
                    break;
                case Outlook.OlBusyStatus.olFree:
                    record.ShowTimeAs = ShowTimeAs.Free;
                    break;
                case Outlook.OlBusyStatus.olOutOfOffice:
                    record.ShowTimeAs = ShowTimeAs.OutOfOffice;
                    break;
                case Outlook.OlBusyStatus.olTentative:
                    record.ShowTimeAs = ShowTimeAs.Tentative;
                    break;
                default:
                    break;
            }

            record.Keywords = KeywordFilter.GetDalrizaCategory(appointmentItem.Categories, null);
            record.CompanyText = appointmentItem.Companies;
            record.Location = appointmentItem.Location;
            record.MileageInformation = appointmentItem.Mileage;
            // The reminder minutes are copied whatever the reminder preference is; only the on/off
            // flag depends on it.
            record.ReminderTime = appointmentItem.ReminderMinutesBeforeStart;

            if (prefs.GetSyncAppointmentReminders() == true)
            {
                record.HasReminder = appointmentItem.ReminderSet;
            }
            else
            {
                record.HasReminder = false;
            }
            record.IsPrivate = appointmentItem.Sensitivity == Outlook.OlSensitivity.olPrivate;
        }
        catch (Exception)
        {
        }
		finally
		{
			record.EndRecordDataUpdate( true );
			record.EndEdit();
		}
	}

	/// <summary>
	/// Brings the record's recurrence in line with the item. It rebuilds the rule, applies the
	/// item's deleted and changed occurrences, then removes record-side exceptions and deletions
	/// that Outlook no longer has. A non-recurring item strips the record's recurrence.
	/// </summary>
	protected void SyncRecurrenceExceptions( OutlookPreferences prefs, Appointment record, Outlook.AppointmentItem appointmentItem, ref bool deletedGroups )
	{

		record.BeginEdit();
		try
		{
			if (appointmentItem.IsRecurring == true)
			{
                using (RecurrencePatternWrapper pattern = new RecurrencePatternWrapper(appointmentItem.GetRecurrencePattern()))
                {
                    RecurrenceRule info = new RecurrenceRule(pattern.Value.PatternStartDate);
                    OutlookRecurrenceMapper.ReadOutlookPattern(pattern.Value, info);

                    RecurringAppointment recurrenceRecord = null;
                    // An existing recurrence record is reused so that its occurrence records and
                    // deletions can be compared below; a new one is created only when none exists.
                    if (record.IsRecurring == true)
                    {
                        recurrenceRecord = record.RecurrenceRecord;
                    }

                    if (recurrenceRecord == null)
                    {
                        recurrenceRecord = new RecurringAppointment(record.Database);
                        record.RecurrenceRecord = recurrenceRecord;
                        record.IsRecurring = true;
                    }

                    recurrenceRecord.BeginEdit();
                    recurrenceRecord.ApplyPattern(info);
                    recurrenceRecord.EndEdit();

                    // Both tables are keyed by each exception's original date, and the cleanup
                    // below looks those dates up.
                    Hashtable exceptionsFound = new Hashtable();
                    Hashtable exceptionAppointmentsFound = new Hashtable();

                    using (ExceptionsWrapper exceptions = pattern.ExceptionsWrapper)
                    {

                        // Loop over the occurence exceptions:
                        foreach (Outlook.Exception exception in exceptions.Exceptions)
                        {
                            try
                            {
                                if (exception.Deleted == true)
                                {
                                    record.DeleteAppointmentOccurrence(exception.OriginalDate, false);
                                    exceptionsFound[exception.OriginalDate] = true;
                                }
                                else
                                {
                                    Appointment exceptionRecord = record.CreateRecurrenceExceptionRecord(exception.OriginalDate, exception.AppointmentItem.Start);
                                    CopyAppointmentToRecord(prefs, exceptionRecord, exception.AppointmentItem, ref deletedGroups);
                                    exceptionAppointmentsFound[exception.OriginalDate] = true;
                                }
                            }
                            finally
                            {
                                DateHelper.ReleaseObject(exception);
                            }
                        }
                    }

                    {
                        // Example: Outlook lists a deleted occurrence at A and a changed one at B,
                        // and the record also holds a changed occurrence at C. C is deleted
                        // because only B is in exceptionAppointmentsFound, and any deletion whose
                        // date is not A is removed too.
                        ArrayList objectsToDelete = new ArrayList();

                        // remove any additions or changes that no longer exist:
                        foreach (Appointment item in recurrenceRecord.Appointments)
                        {
                            if (item.BreaksRecurrence)
                            {
                                if (exceptionAppointmentsFound.ContainsKey(item.RecurrenceDate) == false)
                                {
                                    objectsToDelete.Add(item);
                                }
                            }
                        }

                        // Records are collected first and deleted after the loop, so the
                        // collection being enumerated is not changed while the loop runs.
                        foreach (RecordBase obj in objectsToDelete)
                        {
                            obj.DeleteRecord(false, true);
                        }

                        objectsToDelete.Clear();

                        // remove any deletions that no longer exist:
                        foreach (Deletion deletion in recurrenceRecord.RecurrenceDeletions)
                        {
                            if (exceptionsFound.ContainsKey(deletion.Date) == false)
                            {
                                objectsToDelete.Add(deletion);
                            }
                        }

                        foreach (RecordBase obj in objectsToDelete)
                        {
                            obj.DeleteRecord(false, true);
                        }
                    }
                }
			}
			else
			{
				// The item is no longer recurring, so the record's recurrence is removed as well.
				if (record.IsRecurring == true)
				{
					record.RemoveRecurrence(false, false);
					record.IsRecurring = false;
				}
			}
		}
		catch ( Exception )
		{
		}
		finally
		{
			record.EndEdit();
		}
	}

	/// <summary>
	/// Writes record fields into the given Outlook item without saving; callers save afterward. Any
	/// exception ends the copy at the failing field.
	/// </summary>
	protected void CopyRecordToAppointment( OutlookPreferences prefs, Appointment record, Outlook.AppointmentItem appointmentItem, bool ignoreRecurringSetting )
	{
		try
		{

			bool allDay = record.IsAllDayEvent;

			// For a recurring item, unless the flag overrides it, only the pattern's start and end
			// times are set, so the series dates stay as Outlook has them.
			if ( appointmentItem.IsRecurring == false || ignoreRecurringSetting == true )
			{
				if ( allDay == true )
				{
					appointmentItem.Start = record.StartDateTime.Date;
					// This is the inverse of GetAllDayEndDate: an inclusive last day N becomes an
					// End of day N+1 at 00:00.
					appointmentItem.End = record.EndDateTime.Date.AddDays( 1 ).Date;
					appointmentItem.AllDayEvent = true;
				}
				else
				{
					appointmentItem.Start = record.StartDateTime;
					appointmentItem.End = record.EndDateTime;
					appointmentItem.AllDayEvent = false;
				}
			}
			else
			{
				// Must be recurring:
				Outlook.RecurrencePattern pattern = appointmentItem.GetRecurrencePattern();
				try
				{
					pattern.StartTime = record.StartDateTime;
					pattern.EndTime = record.EndDateTime;
				}
				finally
				{
					DateHelper.ReleaseObject( pattern );
				}
			}

			appointmentItem.BillingInformation = record.BillingInformation;
			appointmentItem.Body = record.Notes;

			switch ( record.ShowTimeAs )
			{
				case ShowTimeAs.Busy:
					appointmentItem.BusyStatus = Outlook.OlBusyStatus.olBusy;
					break;
				case ShowTimeAs.Free:
					appointmentItem.BusyStatus = Outlook.OlBusyStatus.olFree;
					break;
				case ShowTimeAs.OutOfOffice:
					appointmentItem.BusyStatus = Outlook.OlBusyStatus.olOutOfOffice;
					break;
				case ShowTimeAs.Tentative:
					appointmentItem.BusyStatus = Outlook.OlBusyStatus.olTentative;
					break;
				default:
					break;
			}
		
			// The three calls in SyncFromAppointment and UpdateRecordFromAppointment pass false,
			// so these fields are written on those paths.
			if ( ignoreRecurringSetting == false )
			{
				appointmentItem.Categories = KeywordFilter.GetExternalCategory( record.Keywords, null );
				appointmentItem.Location = record.Location;
				appointmentItem.Mileage = record.MileageInformation;

				if ( prefs.GetSyncAppointmentReminders() == true )
				{
					appointmentItem.ReminderMinutesBeforeStart = record.ReminderTime;
					appointmentItem.ReminderSet = record.HasReminder;
				}
				else
				{
					// With reminder sync off, the item's reminder is cleared rather than left as
					// it was.
					appointmentItem.ReminderSet = false;
				}

				appointmentItem.Companies = record.CompanyText;

				if ( record.IsPrivate == true )
				{
					appointmentItem.Sensitivity = Outlook.OlSensitivity.olPrivate;
				}
				else
				{
					appointmentItem.Sensitivity = Outlook.OlSensitivity.olNormal;
				}
			}

			appointmentItem.Subject = record.Subject;
		}
		catch ( Exception )
		{
		}
	}

	/// <summary>
	/// Finds the named user property or adds it. The type of a new property is chosen from the
	/// value's runtime type: DateTime, bool, int/long, or text for anything else. Then the value is
	/// assigned. COM failures are ignored, and both COM objects are released.
	/// </summary>
	protected void SetUserProperty( Outlook.AppointmentItem appointmentItem, string name, object value )
	{
		Outlook.UserProperties props = appointmentItem.UserProperties;
		if ( props != null )
		{
			try
			{
				bool isStringObject = false;

				Outlook.UserProperty prop = props.Find( name, true );
				try
				{
					if ( prop == null )
					{
						if ( value is DateTime )
						{
							prop = props.Add( name, Outlook.OlUserPropertyType.olDateTime, true, Type.Missing );
						}
						else if ( value is bool )
						{
							prop = props.Add( name, Outlook.OlUserPropertyType.olYesNo, true, Type.Missing );
						}
						else if ( value is int || value is long )
						{
							prop = props.Add( name, Outlook.OlUserPropertyType.olNumber, true, Type.Missing );
						}
						else
						{
							// isStringObject becomes true only when a text property is newly added
							// here, so an existing property takes the else branch and receives the
							// value as is.
							isStringObject = true;
							prop = props.Add( name, Outlook.OlUserPropertyType.olText, true, Type.Missing );
						}
					}

					if ( prop != null )
					{
						if ( isStringObject == true )
						{
							prop.Value = value.ToString();
						}
						else
						{
							// can't store as a nullable
							if ( value is DateTime && !RecordBase.IsValidDate( ( DateTime )value ) )
								value = DateHelper.DefaultEndDate;

							// A DateTime that fails RecordBase.IsValidDate has already been
							// replaced with DateHelper.DefaultEndDate at this point.
							prop.Value = value;
						}
					}
				}
				finally
				{
					if ( prop != null )
					{
						DateHelper.ReleaseObject( prop );
					}
				}
			}
			catch
			{
			}
			finally
			{
				if ( props != null )
				{
					DateHelper.ReleaseObject( props );
				}
			}
		}
	
	}

	/// <summary>
	/// Releases the wrapped COM item at most once. _disposed is set even if the release threw, so
	/// later calls do nothing.
	/// </summary>
	protected virtual void Dispose( bool disposing )
	{
		if ( !this._disposed )
		{
			try
			{
				if ( _appointmentItem != null )
				{
					Marshal.ReleaseComObject( _appointmentItem );
					_appointmentItem = null;
				}
			}
			catch ( Exception )
			{
			}
		}

		_disposed = true;
	}

    public string GetEntryId
    {
        get { return _appointmentItem.EntryID; }
    }

    /// <summary>
    /// Exposes the raw COM item; Dispose releases whichever item is held here at that moment.
    /// </summary>
    public Outlook.AppointmentItem Appointment
    {
        get { return _appointmentItem; }
        set { _appointmentItem = value; }
    }

	public bool IsPrivate
	{
		get 
		{
			return _appointmentItem.Sensitivity == Outlook.OlSensitivity.olPrivate;
		}
		set
		{
			if ( value == true )
			{
				_appointmentItem.Sensitivity = Outlook.OlSensitivity.olPrivate;
			}
			else
			{
				_appointmentItem.Sensitivity = Outlook.OlSensitivity.olNormal;
			}
		}
	}	
	
	/// <summary>
	/// Any meeting status other than non-meeting counts, and the sync code then neither overwrites
	/// nor deletes the item.
	/// </summary>
	public bool IsMeeting
	{
		get { return _appointmentItem.MeetingStatus != Outlook.OlMeetingStatus.olNonMeeting; }
	}
	
	
	public bool IsDisposed
	{
		get { return _disposed; }
	}
}
