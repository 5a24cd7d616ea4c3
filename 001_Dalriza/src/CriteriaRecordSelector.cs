/*
 * A constructor-only subclass: the database and criteria go unchanged to the base collection.
 */
using System.Windows.Forms;
using Dalriza.Record;

public class
CriteriaRecordSelector :
   RecordCollectionBase
{
   public
   CriteriaRecordSelector (
      PlannerDatabase branchForm,
      RecordSelectCriteria record
      )
      : base ( branchForm, record )
   { }
}
