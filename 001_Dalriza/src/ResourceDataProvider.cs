using System.Windows.Forms;

/// <summary>
/// Editable counterpart; adds no members, so editing behaviour lives in RecordSelectorBaseEditable,
/// which receives both arguments untouched.
/// </summary>
public class ResourceDataProvider : RecordCollectionBase {
    // Constructors we have to ReDfine them cause we call them from our base class and it doesnt
    // inherit the constructors.

    /// <summary>
    /// Initializes a new instance of the ResourceDataProvider class
    /// </summary>
    /// <param name="records">records reference.</param>
    /// <param name="criteria">criteria.</param>
    public ResourceDataProvider(PlannerDatabase records, Dalriza.Record.RecordSelectCriteria criteria)
        : base(records, criteria) {
    }

    public override IRecordTable GetTable() {
        return Database != null ? Database.TableOf(DataSetBase.RecordType.TimeChartAreasTable) : null;
    }

    /// <summary>
    /// Keeps only the areas of the time chart with the given id.
    /// </summary>
    public void FilterOnTimeChartId(object timeChartId) {
        criteria = new Dalriza.Record.RecordSelectCriteria(true);
        criteria.AddFilter("TimeChartId", Dalriza.Record.RecordFilterOperator.Equal, timeChartId);
        InvalidateCache();
    }
}
