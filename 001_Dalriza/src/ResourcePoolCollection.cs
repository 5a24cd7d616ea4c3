/*
 * Subclasses RecordCollectionBase, adding no members; its constructor only passes the database and
 * criteria to the base.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


public class ResourcePoolCollection : RecordCollectionBase {
    public ResourcePoolCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria) : base(database, criteria) {
    }
}
