/// <summary>
/// The subject of a history entry together with its expansion state, as the outline column of the
/// contact history grid shows and edits them.
/// </summary>
public class iControlNameLevelCombo : GridRecord.ExpansionValue
{
	public iControlNameLevelCombo(HistoryEntryBase entry)
		: base(entry.IsExpanded, entry.Subject, entry)
	{
	}
}
