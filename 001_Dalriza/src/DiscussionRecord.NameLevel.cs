/// <summary>
/// A discussion's title and expansion state together, as the outline column of the discussions grid shows and edits them.
/// </summary>
public partial class DiscussionRecord
{
    public class DiscussionNameCombo : GridRecord.ExpansionValue
    {
        public DiscussionNameCombo(DiscussionRecord record)
            : base(record.GetExpansionState(), record.Title, record)
        {
        }
    }
}
