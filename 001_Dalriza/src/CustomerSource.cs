/*
 * Specializes ContactDetailCollection to the ContactImportantDatesTable record type; construction
 * only forwards the database and criteria to the base.
 */
using Dalriza.Record;

public class CustomerSource : ContactDetailCollection {
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactImportantDatesTable; } }

    public CustomerSource(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
