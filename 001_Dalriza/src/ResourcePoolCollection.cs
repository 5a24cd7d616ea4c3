using System.Data.SqlClient;
using System.Windows.Forms;
using efxstd;


/// <summary>
/// Declares no members of its own, so all selection behaviour comes from RecordSelectorBase3.
/// </summary>
public class ResourcePoolCollection : RecordCollectionBase {
    public ResourcePoolCollection(AchieveDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
