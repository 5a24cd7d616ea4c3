// What a week block (TaskRecord.Properties.cs) does when its time commitment or expansion level changes outside a
// batch of field changes.
public partial class TaskRecord
{
	/// <summary>The time committed goes into the block's project time commitment record.</summary>
	private void SaveTimeCommitment()
	{
		if (timeCommitmentProject != null && timeCommitmentProject.IsValid)
		{
			timeCommitmentProject.BeginEdit();
			timeCommitmentProject.TimeCommitment = timeCommitment;
			timeCommitmentProject.TimeCommitmentUnits = timeUnits;
			timeCommitmentProject.EndEdit(true);
		}
	}

	/// <summary>The block's outline state changed: it is marked for saving with the page.</summary>
	private void OnExpansionLevelChanged()
	{
		MarkDirty();
	}
}
