/*
 * Provides record collections over a planner database, where the appointment collection looks up
 * its table and filters its in-memory list by recurrence, all-day flag and date window. The
 * deletion and recurrence collections only hand the database and selection criteria to their base
 * class.
 */
using System;
using System.Collections;
using Dalriza.Record;

public class AppointmentCollection : AppointmentListBase
{
    public AppointmentCollection(PlannerDatabase recordSet, RecordSelectCriteria recordSelectCriteria)
        : base(recordSet, recordSelectCriteria)
	{
	}

	public override IRecordTable GetTable()
	{
		// Yields null when no database is attached, so callers must check the result.
		return Database != null ? Database.TableOf(DataSetBase.RecordType.AppointmentsTable) : null;
	}

	public virtual ArrayList FastSelect(DateTime dtStart, DateTime dtEnd, bool bAllDay, bool bRecurring)
	{
		var arrSchedules = new ArrayList();
		DateTime dtTmpS ;
		DateTime dtTmpE ;

		foreach(Appointment oSchedule in InnerList)
		{
            if (!((oSchedule.IsRecurring==bRecurring) && (oSchedule.IsAllDayEvent==bAllDay)))
                continue ;

			dtTmpS = oSchedule.StartDateTime ;

            // Both flags must match exactly; an appointment is then kept if it starts inside the
            // inclusive window, or starts earlier but ends at or after dtStart, e.g. window
            // 10:00–12:00 keeps 9:00–10:30 but drops 9:00–9:30.
            if (dtTmpS >= dtStart)
            {
                if (dtTmpS <= dtEnd)
                    arrSchedules.Add(oSchedule);
            }
            else
            {
                dtTmpE = oSchedule.EndDateTime;
                if (dtTmpE >= dtStart)
                    arrSchedules.Add(oSchedule);
            }

		}

		return arrSchedules ;
	}

    public virtual ArrayList FastSelectRecurring(bool bAllDay)
    {
        var arrSchedules = new ArrayList();

        foreach (Appointment oSchedule in InnerList)
        {
            // No date test here: every recurring appointment with the requested all-day flag is
            // returned.
            if (!(oSchedule.IsRecurring && (oSchedule.IsAllDayEvent == bAllDay)))
                continue;

            arrSchedules.Add(oSchedule);

        }

        return arrSchedules;
    }
}

public class DeletionCollection : RecordCollectionBase
{
    public DeletionCollection(PlannerDatabase recordSet, RecordSelectCriteria recordSelectCriteria)
        : base(recordSet, recordSelectCriteria)
    {
    }
}

public class RecurrenceCollection : RecordCollectionBase
{
    public RecurrenceCollection(PlannerDatabase recordSet, RecordSelectCriteria recordSelectCriteria)
        : base(recordSet, recordSelectCriteria)
    {
    }
}
