using Dalriza.Record;

/// <summary>
/// Differs from the other ContactDetailCollection subclasses only in its DetailTable value, and its
/// constructor passes parent and criteria to the base unchanged.
/// </summary>
public class AddressCollection : ContactDetailCollection
{
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactAddressTable; } }

    public AddressCollection(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

/// <summary>
/// Derives from RecordCollectionBase directly instead of ContactDetailCollection, so it declares no
/// DetailTable override.
/// </summary>
public class IRecordForm : RecordCollectionBase
{
    public IRecordForm(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class ActivityRecordTable : ContactDetailCollection
{
	/// <summary>
	/// Sets DetailTable to ContactDiscussionsTable; nothing else differs from the base.
	/// </summary>
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactDiscussionsTable; } }

    public ActivityRecordTable(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class EmailCollection : ContactDetailCollection
{
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactEmailTable; } }

    public EmailCollection(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class RichTextEditor : ContactDetailCollection
{
	/// <summary>
	/// Sets DetailTable to ContactHistoryTable; like its siblings, it adds no fields or state of
	/// its own.
	/// </summary>
	protected override DataSetBase.RecordType DetailTable { get { return DataSetBase.RecordType.ContactHistoryTable; } }

    public RichTextEditor(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}
