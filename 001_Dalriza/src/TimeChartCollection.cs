/// <summary>
/// Adds nothing to TimeChartCollectionBase. Its only constructor forwards both arguments as given,
/// so the base decides how the parent form and criteria are used.
/// </summary>
public class TimeChartCollection : RecordCollectionBase {

	#region First Constructor
	/// <summary>
	/// Constructor. Passes all the data required to create a view to the base class.
	/// </summary>
	/// <param name="formParent">
	/// Form that this element is docked in, if it is a docked view. This could be another view
	/// (again if NestedParentForm is set to true when loading the view).
	/// </param>
	/// 
	/// <param name="selectCriteria">
	/// The select criteria for loading in data. This can contain bookmarks and set selections.
	/// </param>
	public TimeChartCollection( PlannerDatabase formParent, Dalriza.Record.RecordSelectCriteria selectCriteria ) : base( formParent, selectCriteria ) {
	} 
	#endregion
	
} 
