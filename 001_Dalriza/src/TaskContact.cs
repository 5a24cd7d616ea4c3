/*
 * A project contact record that can point to a contact by ContactId. While that id is valid, the
 * contact's FullName overrides the stored name. The Name getter finds the contact, either directly
 * or in the root database's contacts table. It writes a changed FullName back into the stored name
 * before returning it. Setting a valid ContactId calls PerformConsistencyCheck, which reads Name
 * to run that sync. CopyFrom copies the source and then copies its child contacts recursively.
 */
using System;
using System.Data;

public class TaskContact : 
	ProjectContactRecord
{
	public TaskContact(PlannerDatabase database) : base((DataSetBase) database)
	{
		InitPTALinks();
	}

	public TaskContact(TaskContact source) : base(source)
	{
		InitPTALinks();
	}

	public TaskContact(DataRow row) : base(row)
	{
		InitPTALinks();
	}

	private void InitPTALinks()
	{
	}

	public void CopyFrom(ProjectContact2 source)
	{
		Association = source.Association;
		ContactId = source.ContactId;
		Name = source.Name;

		PlannerDatabase database = Database;
		foreach (ProjectContact2 childSource in source.ChildTaskContacts)
		{
			// Each child takes this record's ProjectId and joins ChildProjectContacts, then copies
			// its own fields and children through the same method.
			TaskContact child = new TaskContact(database);
			child.ProjectId = ProjectId;
			ChildProjectContacts.AddRecord(child);
			child.CopyFrom(childSource);
		}
	}

	public override void PerformConsistencyCheck()
	{
		// Base class first
		base.PerformConsistencyCheck();

        // Synchronize the name if we reference a contact
		if (RecordBase.IsValidId(ContactId))
		{
			// Reading Name runs the getter, which stores the contact's FullName whenever it
			// differs from the saved name.
			string name = Name;
		}
	}

	public override string Name
	{
		get
		{
			if (!RecordBase.IsValidId(ContactId))
			{
				return base.Name;
			}

			PersonContact contact = Contact;
			if (contact == null && ((DataSetBase)Database).HasParentRoot)
			{
				// Looks the contact up by ContactId in the root database's contacts table when
				// Contact is null and a parent root exists.
				contact = (PersonContact) ((DataSetBase)((DataSetBase)Database).RootDatabase).TableOf(DataSetBase.RecordType.ContactsTable)[(object)ContactId];
			}
            
            // Now show who the contact is, if we have one
			if (contact != null)
			{
				string name = contact.FullName;
				if (base.Name != name)
					base.Name = name;
				return name;
			}
			return base.Name;
		}
		set
		{
			// Writes are dropped while a contact is linked, since the getter would replace the
			// name with the contact's FullName anyway.
			if (!RecordBase.IsValidId(ContactId))
			{
				base.Name = value;
			}
		}
	}

	public override Guid ContactId
	{
		get
		{
			return base.ContactId;
		}
		set
		{
			base.ContactId = value;
            if (RecordBase.IsValidId(value))
            {
                // Re-establish new contact name
                PerformConsistencyCheck();
            }
		}
	}

	/// <summary>
	/// Is true if this record references a contact
	/// </summary>
	/// <returns></returns>
	public new bool RecordTypeCode()
	{
		return RecordBase.IsValidId(ContactId);
	}

	public class TaskContactSnapshot : ProjectContactRecord.ProjectContactMarker
	{
		public TaskContactSnapshot() : base() {}
	}
}
