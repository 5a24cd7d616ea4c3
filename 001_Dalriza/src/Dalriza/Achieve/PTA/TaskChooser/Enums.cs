namespace Dalriza.Achieve.PTA.TaskChooser
{
	#region TaskChooserContextFilterStyle enumeration

	public enum TaskChooserContextFilterStyle
	{
		[ViewFilter("Exact Match Any")]				ExactMatchAny,
		[ViewFilter("Exact Match All")]				ExactMatchAll,
		[ViewFilter("Matches")]						Matches,
		[ViewFilter("Not Matches")]					NotMatches,
	}

	#endregion
	
	#region | TaskChooserSortSource enumeratin |

	public enum TaskChooserSortSource
	{
		[ViewFilter("None")]						None,
		[ViewFilter("Score")]						Score,
		[ViewFilter("Task Chooser Priority")]		TCPriority,
		[ViewFilter("Priority Multiplier")]			PriorityMultiplier,
		[ViewFilter("Deadline")]					Deadline,
		[ViewFilter("Deferred Date")]				DeferredDate,
		[ViewFilter("Context")]						Context,
		[ViewFilter("Target Start Date")]			TargetStartDate,
		[ViewFilter("Item Priority")]					ItemPriority
	}
	#endregion
	
	#region TaskChooserResultAreaCategoryFilter enumeration

	public enum TaskChooserResultAreaCategoryFilter
	{
		[ViewFilter("All Result Areas")]			AllResultAreas,
		[ViewFilter("Work")]						WorkResultAreas,
		[ViewFilter("Personal")]					PersonalResultAreas,
	}

	#endregion
	
	#region AbbreviatedStateEnum enumeration
	
	public enum AbbreviatedStateEnum
	{
		[ViewFilter("C")]		Cancelled,
		[ViewFilter("Cn")]		Completed,
		[ViewFilter("D")]		Delegated,
		[ViewFilter("IP")]		InProgress,
		[ViewFilter("NS")]		NotStarted,
		[ViewFilter("P")]		Postponed,
		[ViewFilter("PR")]		Proposed,
		[ViewFilter("SD")]		ShouldDelegate,
		[ViewFilter("W")]		Waiting
	}

	#endregion
}
