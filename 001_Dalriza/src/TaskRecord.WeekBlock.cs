using System;
using Dalriza;

// What the week schedule keeps of a task block beside its row (TaskRecord.Properties.cs): the project and resource
// it stands for, the time committed and scheduled in the week, its outline state, and the values
// BeginEdit saves for CancelEdit.
public partial class TaskRecord
{
	private Project3 projectRecord;
	private Resource2 resourceRecord;
	private ProjectTimeCommitment timeCommitmentProject;
	private TimesheetForm focusAreaSource;
	private Guid parentProjectId;
	private Guid recordGuid;
	private DateTime scheduledDate;
	private Duration timeCommitment;
	private Duration scheduledTime;
	private TimeDurationUnits timeUnits;
	private int expansionLevel;
	private bool isExpanded = true;
	private bool isMvp;
	private bool scheduled;
	private int cachedBlockPriority = -1;
	private int cachedLapPriority;
	private EventHandler dataChangedHandler;

	private bool isEditing;
	private int savedExpansionLevel;
	private Duration savedTimeCommitment;
	private TimeDurationUnits savedTimeUnits;
	private bool savedMvpFlag;
	private DateTime savedDeadline;
	private Dalriza.Achieve.PTA.ProjectStatus savedStatus;
	private string savedName;
}
