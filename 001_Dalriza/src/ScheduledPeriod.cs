/*
 * ScheduledPeriod is a project association record that sorts periods by calendar day, clamps its
 * assignment and looks up its resource's name. It can also place a date before, inside or after
 * its range. A static helper reports whether a matching row already exists.
 */
using System;
using System.Collections.Generic;
using Dalriza.Record;
using System.Windows.Forms;

public class ScheduledPeriod : ProjectAssociation, IComparable
{
    public ScheduledPeriod(PlannerDatabase con) : base(con) {}
    public ScheduledPeriod(ScheduledPeriod copyData) : base(copyData) {}    
    public ScheduledPeriod(System.Data.DataRow dr) : base(dr) {}

    public static bool RecordExists(PlannerDatabase db, object blockId, object scheduledBy)
    {
        // Three equality filters must all hold: the first decoded field equals zero, and the
        // others equal blockId and scheduledBy. The result is true when any row in the project
        // work resources table matches.
        RecordSelectCriteria crit = new RecordSelectCriteria(true);
        crit.AddFilter(StringDecoder.DecodeString("\u001954).(;34?>"), RecordFilterOperator.Equal, 0);
        crit.AddFilter(StringDecoder.DecodeString("\n(50?9.\u0013>"), RecordFilterOperator.Equal, blockId);
        crit.AddFilter(StringDecoder.DecodeString("\u0008?)5/(9?\u0013>"), RecordFilterOperator.Equal, scheduledBy);
        return db.TableOf(DataSetBase.RecordType.ProjectWorkResourcesTable).Select(crit).Count > 0;
    }

    public override int Assignment
    {
        // Values below -1 are raised to -1, so -5 is stored as -1 while 3 passes through
        // unchanged.
        set { base.Assignment = Math.Max(-1, value); }
    }

    /// <summary>
    /// Resource Name
    /// </summary>
    [RecurringCalendarEvent("ResourceName")]
    public virtual string ResourceName
    {
        get
        {
            Guid resourceId = ResourceId;
            // An invalid key and a resource missing from the root database's table both give an
            // empty string rather than null.
            if (RecordBase.IsValidKey(resourceId))
            {
                Resource2 resource = (Resource2)((DataSetBase)Database).RootDatabase.TableOf(DataSetBase.RecordType.WorkResourcesTable)[resourceId];
                if (resource != null)
                    return resource.ResourceName;
            }
            return string.Empty;
        }
    }

    public class Placeholder : ProjectAssociation.ProjectAssociationMarker
    {
        public Placeholder() : base() { }
    }

    public int CompareTo(object other)
    {
        ScheduledPeriod record = (ScheduledPeriod)other;
        // Only calendar days are compared, so two periods starting on the same day at different
        // times are ordered by their end days.
        int compare = StartDate.Date.CompareTo(record.StartDate.Date);
        if (compare == 0)
            compare = EndDate.Date.CompareTo(record.EndDate.Date);
        return compare;
    }

    public int CompareWithDate(DateTime testDate, bool returnNotInAsLow)
    {
        // An unconstrained period treats every date as inside. Otherwise a date before the start
        // gives -1 with returnNotInAsLow set and 1 without it, and a date after the end gives the
        // opposite signs.
        if (Constrained)
        {
            if (testDate.Date < StartDate.Date)
                return returnNotInAsLow ? -1 : 1;
            else if (testDate.Date > EndDate.Date)
                return returnNotInAsLow ? 1 : -1;
            return 0;
        }
        else
            return 0;
    }
}
