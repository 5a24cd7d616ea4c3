using System;
using System.Data;


/// <summary>
/// Business Object which represents data stored in Achievement Project Contact table.
/// </summary>
public class ProjectContact2: TaskContactRecord
{
	#region Constructors
	/// <summary>
	/// Class constructor.
	/// </summary>
	/// <param name="database">Database from which this object comes</param>
	public ProjectContact2 (PlannerDatabase database): base (database) {
		// Shared setup for every constructor; it holds no statements at present.
		Initialise ();
	}

	/// <summary>
	/// Copy constructor
	/// </summary>
	/// <param name="projectContactToCopy">what project contact to copy</param>
	public ProjectContact2(ProjectContact2 projectContactToCopy): base(projectContactToCopy) {
		Initialise();
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="row">System.Data.DataRow</param>
	public ProjectContact2(System.Data.DataRow row) : base(row) {
		Initialise ();
	}

	/// <summary>
	/// Private method for any initialisations which are common
	///	irrespective of which constructor is used
	/// </summary>
	private void Initialise () {
	}

	/// <summary>
	/// Copies all the fields over from the spcified ProjectContact to this instance.
	/// </summary>
	/// <param name="newContent"></param>
	public void CopyFrom (ProjectContact newContent) {
		this.Association = newContent.Association;
		this.ContactId = newContent.ContactId;
		this.Name = newContent.Name;

		foreach (ProjectContact c in newContent.ChildProjectContacts) {
			// The new child is built here and added to this record's child contacts.
			ProjectContact2 ptc = new ProjectContact2 (this.Database);
			// set the task id becasue when performing a copy from  we need to set the task id so
			// all consistancy checks do not fail
			ptc.TaskId = this.TaskId;
			this.ChildTaskContacts.AddRecord (ptc);
			// Each child gets a new record on this database carrying this record's task id, and
			// its own children are copied the same way, so the whole tree is rebuilt under this
			// task.
			ptc.CopyFrom (c); // recursive call to copy child nodes of cloned instance
		}
	}

	/// <summary>
	/// Whether the instance is consistant.
	/// </summary>
	public override void PerformConsistencyCheck () {
		base.PerformConsistencyCheck ();
		// A record that is not tied to a contact needs no check beyond the base one.
		if (this.ContactId != System.Guid.Empty) {
			// Reading Name when a contact is linked writes the contact's current full name into
			// the stored name.
			string newName = this.Name;
		}
	}
	#endregion // Constructors

	/// <summary>
	/// Drops the link to a contact that exists no more (neither here nor in the parent root),
	/// keeping the name last stored.
	/// </summary>
	public void VerifyContact () {
		if (ContactId == System.Guid.Empty) {
			return;
		}
		Contact contact = this.Contact;
		if (contact == null && Database.HasParentRoot) {
			contact = (Contact)this.Database.RootDatabase.TableOf(DataSetBase.RecordType.ContactsTable)[this.ContactId];
		}
		if (contact == null) {
			ContactId = System.Guid.Empty;
		}
	}

	#region Properties
	/// <summary>
	/// Name of the contact.
	/// </summary>
	public override string Name {
		get {
			if (ContactId == System.Guid.Empty) {
				// no contact id, so just treat this as a regular project contact
				return base.Name;
			}

			// A linked contact is first taken from this record, and only if that yields null is it
			// looked up by id in the parent root's contact store.
			Contact contact = this.Contact;
			if (contact == null && Database.HasParentRoot) {
				contact = (Contact)this.Database.RootDatabase.TableOf(DataSetBase.RecordType.ContactsTable)[this.ContactId];
			}
			if (contact != null) {
				string newName = contact.FullName;
				// The stored name is written only when it differs, so an unchanged name is never
				// written again.
				if (base.Name != newName) {
					base.Name = newName;
				}
				return (newName); // if there is a contact the contact name should be displayed
			} else {
				// The linked contact could not be found, so the name last stored is shown.
				return base.Name;
			}
		}
		set {
			// A name set on a record tied to a contact is silently ignored, because the getter
			// always shows the contact's name.
			if (ContactId != System.Guid.Empty) {
				// can't change a contact's name
			}
			else {
				base.Name = value;
			}
		}
	}

	/// <summary>
	/// Gets/sets the ContactId of the Contact associated with this Team Member if there is one.
	/// Getting the value returns System.Guid.Empty if there is no Contact associated with this
	/// instance.<br/>
	/// If the value of this property is changed, PerformConsistencyCheck gets called on this
	/// instance to make sure all values are consistant with the Contact with the ContactId specified.<br/>
	/// Note that setting this to System.Guid.Empty has the effect of removing the association with the Contact
	/// and performing a consistency check on this instance also changes the Name of the  team member to the
	/// name of the Contact.
	/// </summary>
	public override System.Guid ContactId
	{
		get
		{
			return  base.ContactId;
		}
		set
		{
			base.ContactId = value;
			// Setting Guid.Empty only clears the link; the stored name is kept and no check runs.
			if (value != System.Guid.Empty)
			{
				this.PerformConsistencyCheck();
			}

		}
	}


	#endregion //Properties

	#region Filter and Sort Options Class
	/// <summary>
	/// Filter and Sort options for the LoadProjectContacts method
	/// </summary>
	public class ProjectContactConfig:TaskContactTypeMarker
	{
	}
	#endregion //Filter and Sort Options Class
}
