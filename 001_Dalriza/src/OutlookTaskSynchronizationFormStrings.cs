/// <summary>
/// Texts of the mail client task synchronization, from the string resources (TextFormatter).
/// </summary>
public static class OutlookTaskSynchronizationFormStrings
{
	/// <summary>The question asked before data of the mail client is deleted: {0} the problem, {1} the suggested fix.</summary>
	public static string OutlookDataDeletionMessageFormat
	{
		get { return TextFormatter.Format("OutlookDataDeletionMessageFormat", "{0}\r\n\r\n{1}"); }
	}
}
