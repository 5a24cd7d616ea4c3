/*
 * Subclasses PrincipleList without adding any members; its constructor passes the database and
 * criteria unchanged to the base constructor.
 */
using Dalriza.Attributes;

using Dalriza.Components.Designers;
using Dalriza.Data;
using Dalriza.Record;

public class AppointmentCollection : PrincipleList {
    public AppointmentCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) { }
}
