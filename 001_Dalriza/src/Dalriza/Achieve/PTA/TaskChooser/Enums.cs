/*
 * Defines the Task Chooser's choices for context matching, sort sources, result-area filters and
 * short state codes, each member labelled by a LocalizedDescription text.
 */
namespace Dalriza.Achieve.PTA.TaskChooser
{
	#region TaskChooserContextFilterStyle enumeration

	public enum TaskChooserContextFilterStyle
	{
		[LocalizedDescription("Exact Match Any")]				ExactMatchAny,
		[LocalizedDescription("Exact Match All")]				ExactMatchAll,
		[LocalizedDescription("Matches")]						Matches,
		[LocalizedDescription("Not Matches")]					NotMatches,
	}

	#endregion
	
	#region | TaskChooserSortSource enumeratin |

	public enum TaskChooserSortSource
	{
		/// <summary>
		/// None is 0, the value a sort source field holds when it is left unset.
		/// </summary>
		[LocalizedDescription("None")]						None,
		[LocalizedDescription("Score")]						Score,
		[LocalizedDescription("Task Chooser Priority")]		TCPriority,
		[LocalizedDescription("Priority Multiplier")]			PriorityMultiplier,
		[LocalizedDescription("Deadline")]					Deadline,
		[LocalizedDescription("Deferred Date")]				DeferredDate,
		[LocalizedDescription("Context")]						Context,
		[LocalizedDescription("Target Start Date")]			TargetStartDate,
		[LocalizedDescription("Item Priority")]					ItemPriority
	}
	#endregion
	
	#region TaskChooserResultAreaCategoryFilter enumeration

	public enum TaskChooserResultAreaCategoryFilter
	{
		[LocalizedDescription("All Result Areas")]			AllResultAreas,
		[LocalizedDescription("Work")]						WorkResultAreas,
		[LocalizedDescription("Personal")]					PersonalResultAreas,
	}

	#endregion
	
	#region AbbreviatedStateEnum enumeration
	
	/// <summary>
	/// Members are in alphabetical order, so their numbers differ from TaskStatus: Cancelled is 0
	/// here but 7 there. Convert between the two by name, not by cast. The descriptions are the
	/// short codes, for example C for Cancelled and Cn for Completed.
	/// </summary>
	public enum AbbreviatedStateEnum
	{
		[LocalizedDescription("C")]		Cancelled,
		[LocalizedDescription("Cn")]		Completed,
		[LocalizedDescription("D")]		Delegated,
		[LocalizedDescription("IP")]		InProgress,
		[LocalizedDescription("NS")]		NotStarted,
		[LocalizedDescription("P")]		Postponed,
		[LocalizedDescription("PR")]		Proposed,
		[LocalizedDescription("SD")]		ShouldDelegate,
		[LocalizedDescription("W")]		Waiting
	}

	#endregion
}
