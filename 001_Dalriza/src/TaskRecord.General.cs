using System;

// The texts of the task's general page (TaskGeneralPage): its deadline lead time and its billing.
public partial class TaskRecord
{
	/// <summary>
	/// The lead time of the deadline in days: with ownOnly the task's own, otherwise the one its
	/// source names (the project's, or the parent task's); empty when none is set.
	/// </summary>
	public virtual string GetDeadlineLeadTimeText(bool ownOnly)
	{
		if (!ownOnly)
		{
			if (DeadlineLeadTimeSource == Dalriza.Achieve.PTA.DeadlineLeadTimeSource.FromProject && Project != null)
				return Project.LeadTimeText;
			if (DeadlineLeadTimeSource == Dalriza.Achieve.PTA.DeadlineLeadTimeSource.FromParent && ParentTask != null)
				return ParentTask.GetDeadlineLeadTimeText(false);
		}
		return LeadTimeText;
	}

	/// <summary>The client and matter the task is billed to (its billing information).</summary>
	public virtual string GetClientMatter()
	{
		return BillingInformation ?? string.Empty;
	}
}
