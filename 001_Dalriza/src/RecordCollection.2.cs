/*
 * Declares RecordCollection, a RecordSetBase subclass that adds no members beyond a constructor
 * that forwards its arguments to the base constructor.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Schema;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

using Dalriza;
using Dalriza.Record;
using Dalriza.Client;
using COM = Infragistics.Win.UltraWinGrid.ExcelExport;
using MSO = Microsoft.Office.Interop.Outlook;

public class RecordCollection : RecordSetBase {
    /// <summary>
    /// The database and criteria go straight to the base constructor, and the body is empty, so all
    /// setup happens in RecordSetBase.
    /// </summary>
    public RecordCollection(PlannerDatabase database, Dalriza.Record.RecordSelectCriteria criteria)
        : base(database, criteria) {
    }
}
