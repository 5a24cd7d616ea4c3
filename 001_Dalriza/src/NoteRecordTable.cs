/*
 * Specializes ContactDetailCollection to the ContactPhonesTable record type; the constructor just
 * forwards database and criteria to the base.
 */
using Dalriza.Record;

public class NoteRecordTable : ContactDetailCollection {
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactPhonesTable; } }

    public NoteRecordTable(PlannerDatabase database, RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
