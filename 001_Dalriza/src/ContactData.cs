/*
 * Maps a contact record onto numbered slots of its underlying data row and adds static lookups
 * against the contacts table of a DataSetBase. Each data property reads a fixed slot through
 * this[n] and turns DBNull into a default: an empty string for text, Person for Type, false for
 * Private and true for IsExpanded. Setters write the value back into the same slot. The record is
 * bound to the contacts table through a database object stored in the owning DataSet's extended
 * properties. MasterParentContact caches the resolved parent and keeps the ParentContactId it came
 * from as the cache key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;
using Dalriza.Achieve.CRM;
using Dalriza.Record;

public partial class Contact
{
	/// <summary>
	/// Looks up one contact by its key in the database's contact table; null unless the record is a
	/// PersonContact.
	/// </summary>
	public static PersonContact GetContactById(DataSetBase database, Guid contactId)
	{
		return database.TableOf(DataSetBase.RecordType.ContactsTable)[contactId] as PersonContact;
	}
	
	[CLSCompliant(false)]
	public static PersonContact[] GetContacts(DataSetBase database, RecordSelectCriteria criteria)
	{
		// ToArray is given the element type so the returned array can be cast to PersonContact[];
		// the cast succeeds only when the array's runtime element type is PersonContact or a type
		// derived from it.
		return (PersonContact[])database.TableOf(DataSetBase.RecordType.ContactsTable).Select(criteria).ToArray(typeof(PersonContact));
	}

	/// <summary>
	/// The property of the contact with the name.
	/// </summary>
	public override PropertyInfo GetProperty(string name)
	{
		PlannerDatabase database = Database;
		return base.GetProperty(name);
	}
	
	public override PropertyInfo[] GetProperties(params string[] names)
	{
		PlannerDatabase database = Database;
		return base.GetProperties(names);
	}

	/// <summary>
	/// Reads one fixed column of the current row, whose name is decoded at run time, and turns
	/// DBNull into a plain null so callers need no DBNull check.
	/// </summary>
	public static object GetDataRowValue(DataRow row)
	{
		object val = row[StringDecoder.DecodeString("\u001954.;9.\u0013>")];
		if (val is DBNull)
			return null;
		
		return val;
	}
	
	/// <summary>
	/// Same column as GetDataRowValue, but read from the requested row version. For example,
	/// Original gives the value from before pending edits; ADO.NET throws if the row has no such
	/// version.
	/// </summary>
	public static object GetDataRowValueByVersion(DataRow row, DataRowVersion version)
	{
		object val = row[StringDecoder.DecodeString("\u001954.;9.\u0013>"), version];
		if (val is DBNull)
			return null;
		
		return val;
	}
	
	/// <summary>
	/// Tree expansion state is kept in the IsExpanded slot, so it is saved with the record.
	/// </summary>
	public override void SetExpansionState(bool expanded)
	{
		IsExpanded = expanded;
	}
	
	/// <summary>
	/// A record whose expansion slot was never set reports itself as expanded, because IsExpanded
	/// maps DBNull to true.
	/// </summary>
	public override bool GetExpansionState()
	{
		return IsExpanded;
	}
	
	#region - Connection Management -
	
	/// <summary>
	/// If there is no DataSet, or no database is stored under the decoded key, the record is left
	/// without a table.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;

		if (dataSet != null)
		{
			// This cast throws if the extended property holds an object that is not an
			// PlannerDatabase.
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

			if (database != null)
				SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ContactsTable));
		}
	}
	
	#endregion
	
	/// <summary>
	/// This property should be implmented by most subclasses. It should generally
	/// return the primary key of the record class.
	/// </summary>	
	[XmlIgnore]
	[Dalriza.Record.Property("RecordId")]
	public override object RecordId
	{
		// The record key is the contact's Guid.
		get
		{
			return ContactId;
		}
		set
		{
			// Unboxing to Guid throws InvalidCastException for a boxed value of another type and
			// NullReferenceException for null.
			ContactId = (Guid)value;
		}
	}
	

	#region - Data Layer Getters and Setters -
	//
	// Type
	//
	[Dalriza.Record.Property("Type")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Type contact is classified as.")]
	public virtual ContactType Type
	{
		get
		{
			// Slot 1 holds the type as an int. The setter stores (int)value, and unboxing that int
			// to ContactType works because the enum has the same underlying type.
			object val = this[1];
			if (val is DBNull)
			{
				// An unset type reads as Person.
				return ContactType.Person;
			}
			else
			{
				return (ContactType)val;
			}
		}
		set
		{
			this[1] = (int)value;
		}
	}
    /// <summary>
    /// Gives an int view of the same Type slot for XML relations; it goes through Type, so an unset
    /// slot reads as (int)ContactType.Person.
    /// </summary>
    [Dalriza.Record.Property("Type"), Browsable(false), RelationTarget(RelationTargets.Xml)]
	public virtual int TypeAsint
	{
		get { return (int) Type; }
		set { Type = (ContactType)value; }
	}
	public static string ContactTypeToText(ContactType value)
	{
		// Converts the type to its display text through ResourceAvailability; TextToContactType
		// below does the reverse.
		return ResourceAvailability.ValueOf(value);
	}
	public static ContactType TextToContactType(string s)
	{
		return (ContactType)ResourceAvailability.Parse(typeof(ContactType), s);
	}
	[Dalriza.Record.Property("TypeText")]
	[Browsable(true),ReadOnly(false),Category("Data"),Description("Type contact is classified as.")]
	public virtual string TypeText
	{
		// Round-trips through text: reading gives ContactTypeToText(Type), and writing parses the
		// text back into Type.
		get { return ContactTypeToText(Type);	}
		set { Type = TextToContactType(value); }
	}

	//
	// FirstName
	//
	[Dalriza.Record.Property("FirstName")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("First name of contact, the given name.")]
	public virtual string FirstName
	{
		// Each text property below follows this pattern: it reads its own fixed slot, returns
		// string.Empty for DBNull and casts anything else to string, which throws if the column
		// holds a non-string. The slot numbers must match the row's column order; moving one makes
		// a property read another field.
		get
		{
			object val = this[2];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[2] = value;
		}
	}
	

	//
	// MiddleName
	//
	[Dalriza.Record.Property("MiddleName")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Middle name of contact, the surname name.")]
	public virtual string MiddleName
	{
		get
		{
			object val = this[3];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[3] = value;
		}
	}
	

	//
	// LastName
	//
	[Dalriza.Record.Property("LastName")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Last name of contact, the family name.")]
	public virtual string LastName
	{
		get
		{
			object val = this[4];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[4] = value;
		}
	}
	

	//
	// Title
	//
	[Dalriza.Record.Property("Title")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The title of the contact.")]
	public virtual string Title
	{
		get
		{
			object val = this[5];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[5] = value;
		}
	}

	//
	// Suffix
	//
	[Dalriza.Record.Property("Suffix")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The first part of the last name.")]
	public virtual string Suffix
	{
		get
		{
			object val = this[6];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[6] = value;
		}
	}
	

	//
	// Initials
	//
	[Dalriza.Record.Property("Initials")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Initials that would normally be in the first name.")]
	public virtual string Initials
	{
		get
		{
			object val = this[7];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[7] = value;
		}
	}
	

	//
	// Nickname
	//
	[Dalriza.Record.Property("Nickname")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("A name informally assigned to contact.")]
	public virtual string Nickname
	{
		get
		{
			object val = this[8];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[8] = value;
		}
	}
	

	//
	// JobTitle
	//
	[Dalriza.Record.Property("JobTitle")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The job title of the contact.")]
	public virtual string JobTitle
	{
		get
		{
			object val = this[9];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[9] = value;
		}
	}
	

	//
	// Company
	//
	[Dalriza.Record.Property("Company")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The job title of the contact.")]
	public virtual string Company
	{
		get
		{
			object val = this[10];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[10] = value;
		}
	}
	

	//
	// Children
	//
	[Dalriza.Record.Property("Children")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Names of children of the contact.")]
	public virtual string Children
	{
		get
		{
			object val = this[11];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[11] = value;
		}
	}
	

	//
	// CustomerId
	//
	[Dalriza.Record.Property("CustomerId")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The custom ID for the contact.")]
	public virtual string CustomerId
	{
		get
		{
			object val = this[12];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[12] = value;
		}
	}

	//
	// Department
	//
	[Dalriza.Record.Property("Department")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Department the contact works in.")]
	public virtual string Department
	{
		get
		{
			object val = this[13];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[13] = value;
		}
	}
	
	//
	// Hobbies
	//
	[Dalriza.Record.Property("Hobbies")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The hobbies the contact has.")]
	public virtual string Hobbies
	{
		get
		{
			object val = this[14];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[14] = value;
		}
	}
	

	//
	// Language
	//
	[Dalriza.Record.Property("Language")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The langauges spoken the contact.")]
	public virtual string Language
	{
		get
		{
			object val = this[15];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[15] = value;
		}
	}
	

	//
	// ManagerName
	//
	[Dalriza.Record.Property("ManagerName")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The name of the person who is the manager of the contact.")]
	public virtual string ManagerName
	{
		get
		{
			object val = this[16];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[16] = value;
		}
	}
	

	//
	// AssistantName
	//
	[Dalriza.Record.Property("AssistantName")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The name of this persons assistant.")]
	public virtual string AssistantName
	{
		get
		{
			object val = this[17];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[17] = value;
		}
	}

	//
	// Private
	//
	[Dalriza.Record.Property("Private")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("If set, this contact should be marked as private, so that only the person who created it can see it and use it.")]
	public virtual bool Private
	{
		// Slot 18 reads as false while unset.
		get
		{
			object val = this[18];
			if (val is DBNull)
			{
				return false;
			}
			else
			{
				return (bool)val;
			}
		}
		set
		{
			this[18] = value;
		}
	}
	

	//
	// Profession
	//
	[Dalriza.Record.Property("Profession")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The job title of the contact.")]
	public virtual string Profession
	{
		get
		{
			object val = this[19];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[19] = value;
		}
	}
	

	//
	// ReferredBy
	//
	[Dalriza.Record.Property("ReferredBy")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The person that referred the contact.")]
	public virtual string ReferredBy
	{
		get
		{
			object val = this[20];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[20] = value;
		}
	}
	

	//
	// Spouse
	//
	[Dalriza.Record.Property("Spouse")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The spouse name of a contact.")]
	public virtual string Spouse
	{
		get
		{
			object val = this[21];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[21] = value;
		}
	}
	

	//
	// Subject
	//
	[Dalriza.Record.Property("Subject")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Subject of the contact.")]
	public virtual string Subject
	{
		get
		{
			object val = this[22];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[22] = value;
		}
	}
	

	//
	// Notes
	//
	[Dalriza.Record.Property("Notes")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Text contents of the note.")]
	public virtual string Notes
	{
		get
		{
			object val = this[23];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[23] = value;
		}
	}

	//
	// IsExpanded
	//

	[Dalriza.Record.Property("IsExpanded")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("Tells whether the node should be expanded or collapsed in any tree representation.")]
	public virtual bool IsExpanded
	{
		get
		{
			// Slot 25 defaults to true, so a new record shows expanded until something sets it.
			object val = this[25];
			if (val is DBNull)
			{
				return true;
			}
			else
			{
				return (bool)val;
			}
		}
		set
		{
			this[25] = value;
		}
	}

	//
	// Keywords
	//
	[Dalriza.Record.Property("Keywords")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("User definable category for the record.")]
	public virtual string Keywords
	{
		get
		{
			object val = this[26];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[26] = value;
		}
	}

	
	//
	// HasDateModified
	//
	[Browsable(false)]		
	[ReadOnly(true)]
	[Category("Data")]		
	[Description("Tells whether the DateModified is currently set to null in the underlying data store.")]
	public virtual bool HasDateModified
	{
		get
		{
			// True once slot 27 holds any non-DBNull value; there is no setter here.
			return !(this[27] is DBNull);
		}
	}

	//
	// Group
	//
	[Dalriza.Record.Property("Group")]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The group this item can be placed in.")]
	public virtual string Group
	{
		get
		{
			object val = this[28];
			if (val is DBNull)
			{
				return string.Empty;
			}
			else
			{
				return (string)val;
			}
		}
		set
		{
			this[28] = value;
		}
	}
	
	#region - Relation Getter -
	
	public virtual Contact MasterParentContact
	{
		// Caching: a cached parent is returned only while ParentContactId still equals the key it
		// was loaded with. For example, if the key changes from A to B, the cache is cleared and B
		// is looked up. A null lookup result is stored but fails the non-null check next time, so
		// a missing parent is looked up again on every read.
		get 
		{
			object key = ParentContactId;
			
			if (_masterparentcontact != null)
			{
				if (key != null && key.Equals(_masterparentcontactkey))
				{
					return _masterparentcontact;	
				}
				else
				{
					_masterparentcontact = null;
					_masterparentcontactkey = key;
				}
			}
		
			PlannerDatabase database = Database;
		
			// Without a database nothing is looked up and the result is null, because any stale
			// cached parent was cleared above.
			if (database != null)
			{
				_masterparentcontact = database.TableOf(DataSetBase.RecordType.ContactsTable)[key] as Contact;
				_masterparentcontactkey = key;
			}
					
			return _masterparentcontact;
		}
		set
		{
			// The contact is now filed under the given one (a copied contact under its copied parent).
			ParentContactId = value != null ? value.ContactId : Guid.Empty;
			// The cache is filled directly with the given contact, so the next get returns it
			// without a table lookup; the key is read back from ParentContactId, which is
			// Guid.Empty when the value is null.
			_masterparentcontact = value;
			_masterparentcontactkey = ParentContactId;
		}
	}
	#endregion
	
	#endregion
	

	#region - Collapse/Expand Logic -
	
	[Browsable(false),Category("Data"),Dalriza.Record.Property("LastName"),ReadOnly(false)]
	public virtual NameLevelExpansionItem NameLevelExpansionCombo
	{
		// A new item is built from this contact on every read, so changing the returned item does
		// not write back unless it is assigned again.
		get { return new NameLevelExpansionItem(this); }
		set
		{
			if (value != null)
			{
				LastName = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				// A null item clears the last name and goes back to the expanded default that an
				// unset slot also gives.
				LastName = string.Empty;
				IsExpanded = true;
			}
		}
	}
	#endregion



	/// <summary>
	/// The record type code is fixed at 50.
	/// </summary>
	public override int RecordType { get { return 50; } }

	/// <summary>
	/// Hides the inherited static member and returns the same value as RecordType.
	/// </summary>
	[CLSCompliant(false)]
	public new static int IsDetailsEnabled() { return 50; }

	public virtual ICommandRouter Collection
	{
		// Casts the parent collection; any other collection type throws InvalidCastException,
		// while null passes through as null.
		get { return (ICommandRouter)ParentCollection;}
		set { ParentCollection = value; }
	}
	
	public virtual PlannerDatabase Database
	{
		// Casts the base database to PlannerDatabase; GetProperty, GetProperties and
		// MasterParentContact reach the database through this property.
		get { return (PlannerDatabase)DatabaseBase; }
	}

}
