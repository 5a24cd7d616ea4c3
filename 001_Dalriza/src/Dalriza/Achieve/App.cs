namespace Dalriza.Achieve
{
	/// <summary>The fixed texts and settings keys of the task chooser.</summary>
	public static class App
	{
		/// <summary>The key of the view setting "show the outline of the filter texts".</summary>
		public const string TASKCHOOSERFULLTEXTOUTLININGKEY = "TaskChooserFullTextOutlining";

		public const string NO_RECORD_INSERTION_PERMITTED = "New records cannot be added to the task chooser.";

		public const string CANNOT_INSERT_NEW_TASK_ERROR = "Cannot Insert Task";

		public const string FILTER_ACTIVE = "Filter:";

		public const string SPACE = " ";
	}
}
