using System;
using Dalriza.Record;

public partial class ProjectContact
{
	/// <summary>Takes over the contact, name and association of the task contact (Project3.CopyFromTask).</summary>
	public void UpdateFromTaskContact(TaskContactRecord taskContact)
	{
		BeginEdit();
		ContactId = taskContact.ContactId;
		Name = taskContact.Name;
		Association = taskContact.Association;
		EndEdit(true);
	}
}
