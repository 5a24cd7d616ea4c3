/*
 * DiscussionChildren is a child collection bound to one discussion: it selects from the
 * discussions table the records whose parent-id column equals that discussion's RecordId, and it
 * attaches added records by setting their parent id.
 */
using Dalriza.Record;
using System.Runtime.CompilerServices;

public partial class DiscussionRecord
{
    public class DiscussionChildren : RecordCollectionBase
    {
        private PlannerDatabase database;
        private DiscussionRecord contactDiscussion;

        /// <summary>
        /// The database is captured once here, so GetTable keeps using it even if the discussion's
        /// Database changes later.
        /// </summary>
        public DiscussionChildren(DiscussionRecord discussion)
        {
            database = discussion.Database;
            contactDiscussion = discussion;
        }

        public override RecordSelectCriteria GetSelectCriteria()
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001954.;9.\u001E3)9/))354\u0013>"), RecordFilterOperator.Equal, contactDiscussion.RecordId);
            return criteria;
        }

        public override IRecordTable GetTable()
        {
            return database.TableOf(DataSetBase.RecordType.ContactDiscussionsTable);
        }

        /// <summary>
        /// The record must be a ContactDiscussion, or the cast throws; after the parent id is set,
        /// the cache is invalidated so the next read reselects the children.
        /// </summary>
        protected override void AssociateRecord(GridRecord record)
        {
            ContactDiscussion recordCT = (ContactDiscussion)record;
            recordCT.ParentContactDiscussionId = contactDiscussion.DiscussionId;
            InvalidateCache();
        }
    }
}
