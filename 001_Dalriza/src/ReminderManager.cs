/*
 * Keeps a table of Reminder objects keyed by record id, built from cached MetricTask rows, and
 * registers the unexpired ones with a ReminderScheduler. A full reload clears the scheduler,
 * rebuilds the table while reusing existing Reminder instances, and refills any open
 * ReminderWindow with expired reminders. Row edits arrive through UpdateReminders, which either
 * adjusts one entry through UpdateMetric or falls back to a full reload. Two flags gate updates:
 * one drops them outright, and the other holds back a single reload until the database monitor
 * unlocks.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

        public partial class ReminderManager: IDisposable {

                /// <summary>
                /// Host context used to show the scheduler window and the main form and to reach
                /// the screen's table cache.
                /// </summary>
                private ViewContext _main;
                private ReminderScheduler _reminderManager;
                /// <summary>
                /// Maps a MetricTask's RecordId to its Reminder; RefreshReminders replaces the
                /// whole table.
                /// </summary>
                private Hashtable _reminderList;
                /// <summary>
                /// While true, row updates are dropped and no deferred refresh is recorded.
                /// </summary>
                private bool _refreshSuspended;
                /// <summary>
                /// Set when an update arrives while the database monitor is disabled; the unlock
                /// handler clears it and runs one full refresh.
                /// </summary>
                private bool _refreshDeferred;

                /// <summary>
                /// Runs Dispose(true), then suppresses finalization so the finalizer's
                /// Dispose(false) call does not also run.
                /// </summary>
                public void Dispose() {
                        Dispose(true);
                        GC.SuppressFinalize(this);
                }

                ~ReminderManager() {
                        Dispose(false);
                }

                #region Access methods.

                /// <summary>
                /// Shows the window with a true flag, fills it with expired reminders, then shows
                /// the main form.
                /// </summary>
                public virtual void ShowRemindersWindow() {
                        ReminderWindow sp = _main.ShowScheduler(true);
                        PopulateWindow(sp);
                        _main.ShowMainForm(false, true, true);
                }

                /// <summary> Refresh reminders (e.g. reload from database, update manager) </summary>
                public virtual void RefreshReminders() {
                        // Every known reminder is removed from the scheduler first, so the loop
                        // below registers each current one without leaving stale entries behind.
                        ClearRemindersFromManager();

                        Dalriza.Record.RecordSelectCriteria rfc = new Dalriza.Record.RecordSelectCriteria(true);
                        // A single GT filter against true, on a field name produced by
                        // StringDecoder at runtime.
                        rfc.AddFilter(StringDecoder.DecodeString("\u0012;)\u0008?734>?("), Dalriza.Record.RecordFilterOperator.GT, true);
                        ArrayList new_list = (ArrayList)((DataSetBase)_main.Screen).TableCache.Reminders.GetList(rfc);
                        // The new table holds only rows returned by this query, so reminders for
                        // rows no longer returned drop out when it replaces the old one.
                        Hashtable new_table = new Hashtable(_reminderList.Count);

                        foreach(MetricTask r in new_list)  {
                                // Looks the reminder up in the old table, so existing instances
                                // survive a reload; a newly created one is also added to the old
                                // table, which is discarded below.
                                Reminder r2 = GetOrCreateReminder(r);
                                r2.Refresh();
                                // Expired reminders are not registered but still go into the
                                // table, so PopulateWindow can list them.
                                if(!r2.IsExpired)  {
                                        _reminderManager.RegisterReminder(r2);
                                }
                                new_table[r.RecordId] = r2;
                        }

                        _reminderList = new_table;

                        // A null window skips the refill.
                        ReminderWindow sp = _main.ShowScheduler(false);
                        if (sp != null)
                                PopulateWindow(sp);
                }

                /// <summary> Re-register a snoozed reminder with the manager </summary>
                public virtual void Snoozed(IReminderItem r) {
                        // Only the scheduler is touched; the table already holds this reminder.
                        _reminderManager.RegisterReminder(r);
                }

                public ViewContext GetHost() {
                        return _main;
                }
                #endregion

                #region GetReminders

                protected virtual Reminder GetReminder(MetricTask r) {
                        // Returns null when no entry exists for the record id.
                        return (Reminder)_reminderList[r.RecordId];
                }
                
                protected virtual Reminder GetOrCreateReminder(MetricTask r) {
                        Reminder r2 = GetReminder(r);
                        if (r2 == null)  {
                                r2 = new Reminder(r, this);
                                // Stored right away so later lookups for the same record return
                                // this instance.
                                _reminderList[r.RecordId] = r2;
                        }
                        return r2;
                }

                #endregion

                #region Update methods

                /// <summary> Update reminders based on Reminders change </summary>
                protected virtual void UpdateReminders(NoteEditPanel r) {
                        // The suspended check comes first, so suspension also skips deferral.
                        if (_refreshSuspended) return;
                        if (_main != null && _main.DisableDatabaseMonitor) {
                                // The row's change is not applied on its own; the later full
                                // refresh covers it.
                                _refreshDeferred = true;
                                return;
                        }

                        // Any other RowAction skips straight to the window refresh below.
                        switch(r.RowAction)  {
                                case DataRowAction.Delete:
                                case DataRowAction.Add:
                                case DataRowAction.Change:
                                        // Rows that are not MetricTask cannot be matched by record
                                        // id, so a full reload handles them.
                                        if(r.Row is MetricTask)  {
                                                UpdateMetric((MetricTask)r.Row, r.RowAction);
                                        }  else  {
                                                RefreshReminders();
                                        }
                                        break;
                        }

                        // The open window is refreshed after every update that gets past the two
                        // guards, including actions the switch ignores.
                        ReminderWindow sp = _main.ShowScheduler(false);
                        if (sp != null) sp.RefreshReminders();
                }

                /// <summary> Update a New/Delete/Change op on Metric </summary>
                protected virtual void UpdateMetric(MetricTask row, DataRowAction action)  {
                        if(action == DataRowAction.Delete)  {
                                Reminder r = GetReminder(row);
                                if(r != null)  {
                                        // IsExpired is cleared before the reminder is removed from
                                        // the scheduler and the table.
                                        r.IsExpired = false;
                                        _reminderManager.RemoveReminder(r);
                                        _reminderList.Remove(row.RecordId);
                                }
                        }  else if(action == DataRowAction.Add)  {
                                // Rows without a reminder are ignored on add.
                                if(row.HasReminder)  {
                                        Reminder r = GetOrCreateReminder(row);
                                        r.Refresh();
                                        if(!r.IsExpired)  {
                                                _reminderManager.RegisterReminder(r);
                                        }
                                }
                        }  else if(action == DataRowAction.Change)  {
                                if(row.HasReminder)  {
                                        // Same steps as add: refresh the state, then register only
                                        // if not expired.
                                        Reminder r = GetOrCreateReminder(row);
                                        r.Refresh();
                                        if(!r.IsExpired)  {
                                                _reminderManager.RegisterReminder(r);
                                        }
                                }  else  {
                                        // The reminder was switched off, so any existing entry is
                                        // dropped from both the scheduler and the table.
                                        Reminder r = GetReminder(row);
                                        if(r != null)  {
                                                r.IsExpired = false;
                                                _reminderManager.RemoveReminder(r);
                                                _reminderList.Remove(row.RecordId);
                                        }
                                }
                        }
                }

                /// <summary> Clear manager </summary>
                protected virtual void ClearRemindersFromManager() {
                        // Entries stay in the table; only the scheduler is emptied.
                        foreach(Reminder r in _reminderList.Values)  {
                                _reminderManager.RemoveReminder(r);
                        }
                }

                #endregion

                #region Scheduler specific code
                /// <summary> Add any reminders which have expired to the schedule </summary>
                protected void PopulateWindow(ReminderWindow sp){
                        // Only entries of type Reminder are cleared before the expired ones are
                        // added back.
                        sp.ClearReminders(typeof(Reminder));

                        foreach(Reminder r in _reminderList.Values)  {
                                if (r.IsExpired)
                                        sp.AddReminder(r);
                        }
                }

                #endregion

                #region Event handlers
                //-------------------- Event handlers --------------------
                private void Screen_TableRowFinalized(object sender, NoteEditPanel r) {
                        UpdateReminders(r);
                }

                private void _main_LoginComplete(object sender, EventArgs e) {
                        // A full reload runs after login completes.
                        RefreshReminders();
                }
                private void _main_XMLerrors(object sender, EventArgs e) {
                }
				private void _main_DatabaseMonitorUnlocked(object sender, System.EventArgs e) {
					if (_refreshDeferred) {
						// The flag is cleared before refreshing, so one unlock runs at most one
						// deferred reload.
						_refreshDeferred = false;
						RefreshReminders();
					}
				}
                #endregion

        }
