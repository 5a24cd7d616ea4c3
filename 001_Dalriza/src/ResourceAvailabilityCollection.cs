/*
 * Passes a planner database and selection criteria unchanged to RecordCollectionBase, adding
 * nothing else.
 */
using System.Windows.Forms;
using Dalriza.Record;
public class ResourceAvailabilityCollection:RecordCollectionBase{
   public ResourceAvailabilityCollection(PlannerDatabase database,RecordSelectCriteria criteria): base(database,criteria){
   }
}
