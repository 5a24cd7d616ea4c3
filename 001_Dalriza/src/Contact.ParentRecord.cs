/*
 * Parent side of the contact hierarchy. ParentContact first asks the owning collection for the
 * parent and, if that gives nothing, looks up ParentId in the contacts table. Both lookups run
 * only when HasPotentialParentInCollection reports a valid ParentContactId, so a contact without
 * one yields null. ParentRecord and ParentId expose the same parent and id through the RecordBase
 * members, and the setter hands the new parent to SetParent.
 */
using System;
using System.Data;
using Dalriza.Record;
using Dalriza.Achieve.CRM;

#region Contact Base Record

public partial class Contact
{
	#region RecordBase Accessors


	#endregion RecordBase Accessors

	#region ParentRecord (RecordBase) associated methods

	public virtual PersonContact ParentContact
	{
		get
		{
			RecordBase parent = null;
			if (HasPotentialParentInCollection())
			{
				if (Collection != null)
				{
					// The collection's answer wins; the table is used only when there is no
					// collection or the collection returns null.
					parent = Collection.GetParentRecord(this);
				}
				PlannerDatabase database = Database;
				if (parent == null && database != null)
				{
					// Indexes the contacts table by ParentId, which is ParentContactId. The result
					// is later cast to PersonContact, so the parent row must hold a PersonContact.
					parent = (RecordBase)database.TableOf(DataSetBase.RecordType.ContactsTable)[ParentId];
				}
			}
			return (PersonContact) parent;
		}
		set { SetParent(value); }
	}

	public override RecordBase ParentRecord
	{
		get { return ParentContact; }
	}

	public override Object ParentId
	{
		get { return ParentContactId; }
	}

	#endregion ParentRecord (RecordBase) associated methods

	#region Properties

		#region Field Accessors


		#endregion Field Accessors

		#region Associated Record Accessors

			#region ChildContact_AsParent Accessors


			#endregion ChildContact_AsParent Accessors

			#region ProjectContact Accessors



			#endregion ProjectContact Accessors

			#region ProjectResource Accessors



			#endregion ProjectResource Accessors

			#region TaskContact Accessors



			#endregion TaskContact Accessors

			#region ChildContact Accessors



			#endregion ChildContact Accessors

			#region ContactAddress Accessors



			#endregion ContactAddress Accessors

			#region ContactEmail Accessors



			#endregion ContactEmail Accessors

			#region ContactPhone Accessors



			#endregion ContactPhone Accessors

			#region ContactWeb Accessors



			#endregion ContactWeb Accessors

			#region ContactDate Accessors



			#endregion ContactDate Accessors

			#region DiscussionItem Accessors



			#endregion DiscussionItem Accessors

			#region ContactHistoryEntry Accessors



			#endregion ContactHistoryEntry Accessors

		#endregion Associated Record Accessors
	#endregion Properties

	#region Appended Members


	#endregion Appended Members

	/// <summary>
	/// Fixed type code 47, distinct from the 48 used by AddressRecord.
	/// </summary>
	public static Int32 GetRecordTypeCode() { return 47; }

	#region RecordBase Properties



	public override string RecordTypeDisplayName
	{
		// This type name is what Contact.PerformSearch puts into every contact search hit.
		get { return StringDecoder.DecodeString("\u001954.;9."); }
	}


	#endregion RecordBase Properties

	public class ContactDefaults
	{
		public ContactDefaults()
		{
		}
	}
}

#endregion Contact Base Record
