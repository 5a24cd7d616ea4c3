using System;

// A task as a result of the advanced find (MainForm2.SelectFindObject shows it in the master
// outline, or else in the tasks window). A task has no information form of its own.
public partial class TaskRecord : IInformationFormHost
{
	public bool CanDisplayInMainForm
	{
		get { return true; }
	}

	public int FindDisplayViewContainerId
	{
		get { return (int) Dalriza.Achieve.Model.DocumentViewContainerId.MasterOutline; }
	}

	public bool CanOpenInformationForm
	{
		get { return false; }
	}

	public void GetInformationFormDetails(out object recordId, out int formKind, out Type formType)
	{
		recordId = RecordId;
		formKind = 0;
		formType = null;
	}
}
