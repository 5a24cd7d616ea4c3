/// <summary>
/// Declares no members, so everything this view does comes from MasterSelection; the parent form
/// and select criteria reach the base constructor unchanged.
/// </summary>
public class ResourceData : RecordCollectionBase {

	#region First Constructor
	/// <summary>
	/// Constructor. Passes all the data required to create a view to the base class.
	/// </summary>
	///
	/// <param name="formParent">
	/// Form that this element is docked in, if it is a docked view. This could be another view
	/// (again if NestedParentForm is set to true when loading the view).
	/// </param>
	/// 
	/// <param name="selectCriteria">
	/// The select criteria for loading in data. This can contain bookmarks and set selections.
	/// </param>
	public ResourceData( PlannerDatabase formParent, Dalriza.Record.RecordSelectCriteria selectCriteria ) : base( formParent, selectCriteria ) {
		
	} // end constructor 
	#endregion
		
} // end class
