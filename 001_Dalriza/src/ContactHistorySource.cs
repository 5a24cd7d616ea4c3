/*
 * Specializes ContactDetailCollection to the ContactWebTable record type; construction only
 * forwards the database and criteria to the base.
 */
using Dalriza.Record;

public class ContactHistorySource : ContactDetailCollection {
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactWebTable; } }

    public ContactHistorySource(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
