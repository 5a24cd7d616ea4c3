using Dalriza.Record;

/// <summary>
/// Adds only a constructor that passes the database and criteria unchanged, so all behaviour comes
/// from CriteriaSelectorBase.
/// </summary>
public class AddressCollection : RecordCollectionBase
{
    public AddressCollection(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

/// <summary>
/// Each class below does the same with its own, different base class.
/// </summary>
public class IRecordForm : RecordCollectionBase
{
    public IRecordForm(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class ActivityRecordTable : CriteriaFilterBase
{
    public ActivityRecordTable(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class EmailCollection : CriteriaLookupBase
{
    public EmailCollection(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}

public class RichTextEditor : RecordCollectionBase
{
    public RichTextEditor(PlannerDatabase pa_parent, RecordSelectCriteria rsc) : base(pa_parent, rsc)
    {
    }
}
