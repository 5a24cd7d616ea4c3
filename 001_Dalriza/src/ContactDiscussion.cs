/*
 * ContactDiscussion adds nothing to DiscussionRecord: each constructor forwards to the matching
 * base constructor, and the custom-member hook is empty.
 */
using Dalriza.Record;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

public class ContactDiscussion : DiscussionRecord
{
    public ContactDiscussion(PlannerDatabase database)
        : base(database)
    {
        InitializeCustomMembers();
    }

    public ContactDiscussion(ContactDiscussion source)
        : base(source)
    {
        InitializeCustomMembers();
    }

    /// <summary>
    /// Unlike the other two constructors, the row constructor does not call
    /// InitializeCustomMembers.
    /// </summary>
    public ContactDiscussion(DataRow row)
        : base(row)
    {
    }

    private void InitializeCustomMembers()
    {
    }

    public class ContactDiscussionMarker : DiscussionRecord.DiscussionMarker
    {
        public ContactDiscussionMarker()
        {
        }
    }
}
