/*
 * Builds a time chart area by passing a planner database and record selection criteria to its base
 * constructor.
 */
using System.Windows.Forms;

public class AppointmentBase : ITimeChartArea {
	public AppointmentBase(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
	}
}
