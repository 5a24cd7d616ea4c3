/*
 * DiscussionPrioritizer decides which discussions share a priority group and supplies the criteria
 * for finding them. AreRelated compares records directly, while the two criteria methods hand off
 * to DiscussionRecord, which builds filters on contact and parent.
 */
using System;

using Dalriza.Record;

public partial class DiscussionRecord
{
    protected class DiscussionPrioritizer : RecordPrioritizerBase
    {
        public DiscussionPrioritizer()
            : base()
        {
        }

        /// <summary>
        /// Two records are related only if both are discussions with equal ContactId and equal
        /// parent id; for example, two replies under the same parent for the same contact match,
        /// but the same replies under different parents do not.
        /// </summary>
        public override bool AreRelated(RecordBase record1, RecordBase record2)
        {
            DiscussionRecord discussion1 = record1 as DiscussionRecord;
            DiscussionRecord discussion2 = record2 as DiscussionRecord;
            if (discussion1 == null || discussion2 == null)
            {
                return false;
            }

            if (!discussion1.ContactId.Equals(discussion2.ContactId))
            {
                return false;
            }

            if (!discussion1.ParentContactDiscussionId.Equals(discussion2.ParentContactDiscussionId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The cast requires record to be a DiscussionRecord; any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase record)
        {
            return ((DiscussionRecord)record).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase parentRecord, bool includeParentCondition)
        {
            return ((DiscussionRecord)parentRecord).GetPrioritizationSelectCriteria(includeParentCondition);
        }
    }
}
