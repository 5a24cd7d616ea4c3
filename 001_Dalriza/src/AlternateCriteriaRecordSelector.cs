/*
 * A record collection type whose only code passes the planner database and selection criteria
 * unchanged to its base.
 */
using System.Windows.Forms;
using Dalriza.Record;
using System.Xml.Serialization;
using System.Xml.Schema;

public class
AlternateCriteriaRecordSelector :
	RecordCollectionBase
{
	public
	AlternateCriteriaRecordSelector (
		PlannerDatabase branchForm,
		RecordSelectCriteria record
		)
		: base ( branchForm, record )
	{ }
}
