using System;

// The cache fields of the goal benefit record that BenefitRecord.cs reads but no file declares.
public partial class BenefitRecord
{
	private ProjectGoal cachedMasterGoal;
	private object cachedMasterGoalKey;
	private BenefitView cachedMasterParentBenefit;
	private object cachedMasterParentBenefitKey;
	private BenefitRecord.BenefitChildren childrenCollection;

	public partial class BenefitParentStateSnapshot
	{
		private Guid savedGoalId;
	}
}
