/*
 * Subclasses TeamRoleCollection, adding only a constructor that forwards both arguments to the
 * base.
 */
using Dalriza.Record;

public class GoalProjectCollection:TeamRoleCollection
{
    public GoalProjectCollection(PlannerDatabase w, RecordSelectCriteria c) : base (w, c)
    {
            
    }
}
