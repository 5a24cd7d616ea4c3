using System;

// The designer fields of TaskSchedulePage that its code sets up and uses.
public partial class TaskSchedulePage
{
	private SpringLayout EffortLeftFields;
	private SpringLayout ExpectedCostFields;
	private SpringLayout ExpectedEffortFields;
	private SpringLayout PercentComplete_Container;
	private TaskAssignmentCollection taskFilter;
}
