/*
 * Tracks a sync item's direction and last sync date. CheckSyncDates flags which of two dates fall
 * after the last sync, and IsSyncOverdue reports a stale sync.
 */
using System;
using Dalriza.Achieve.Sync;

  public class SyncSchedule : SyncItemRecord
  {
    public SyncSchedule(PlannerDatabase dlm) : base(dlm) { _construct(); }
    public SyncSchedule(SyncSchedule oSample) : base(oSample) { _construct(); }
    public SyncSchedule(System.Data.DataRow oRow) : base(oRow) { }

      private void _construct()
      {
      }

      /// <summary>
      /// Each flag is true only when its date is strictly later than LastSyncDate; a date equal to
      /// it gives false.
      /// </summary>
      public void CheckSyncDates(DateTime dtStartDate, out  bool blStart, DateTime dtEndDate, out bool blEnd)
        {
            DateTime last = LastSyncDate;
            //whether start date needs to export or not
            if (dtStartDate > last)
                blStart = true;
            else
                blStart = false;
            //whether end date needs to export or not
            if (dtEndDate > last)
                blEnd = true;
            else
                blEnd = false;
        }

        /// <summary>
        /// Despite its name, this is true when the direction is Import.
        /// </summary>
        public bool RecordTypeId
        {
            get
            {
                return SyncDirection == SyncDirection.Import;
            }
        }

        public bool IsExport
        {
            get
            {
                return SyncDirection == SyncDirection.Export;
            }
        }

        public bool IsSyncOverdue
        {
            get
            {
                DateTime dtLastSyncDate = LastSyncDate;
                // TimeSpan.Days truncates, so 180 days 23 hours gives 180 and is not overdue,
                // while 181 days is.
                if (RecordBase.IsValidDate(dtLastSyncDate) && (DateTime.Now - dtLastSyncDate).Days > 180)
                    return true;
                return false;
            }
        }

        public class SyncScheduleDefaults : SyncItemRecord.SyncItemPlaceholder
        {
            public SyncScheduleDefaults()
            {
            }
        }

  }
