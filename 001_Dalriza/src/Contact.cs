/*
 * Adds contact behaviour on top of ContactBase: composed display names, typed access to a
 * contact's phone numbers, addresses, web and e-mail addresses, and upkeep of two recurring
 * important dates. Each lookup builds a RecordSelectCriteria filtered on a type value, runs it
 * through one of ContactBase's lazily created child collections, and uses only the first match, so
 * further records of the same type are not returned. The many phone properties are thin pairs over
 * GetPhoneNumberText and SetPhoneNumber. The IInformationFormHost members give the host fixed
 * values and the ContactForm type so it can open this record's form.
 */
using Dalriza.Achieve.CRM;
using System.ComponentModel;
using System.Text;
using Dalriza.Record;

[
ColumnName("FirstName"), 
ColumnName("MiddleName"), 
ColumnName("LastName")]
public partial class Contact : ContactBase, IInformationFormHost
{

	#region Constructors







	#endregion


	private void Init()
	{
	}


	#region IInformationFormHost Interface

	/// <summary>
	/// These three host properties return constants and never read the record's data, so every
	/// contact reports the same form settings.
	/// </summary>
	public bool CanDisplayInMainForm
	{
		get
		{
			return false;
		}
	}


	public int FindDisplayViewContainerId
	{
		get
		{
			return 8;
		}
	}


	public bool CanOpenInformationForm
	{
		get
		{
			return true;
		}
	}


	/// <summary>
	/// Fills the out values with this contact's RecordId, which ContactBase maps to ContactId, a
	/// fixed container id and the ContactForm type; nothing is read from the database.
	/// </summary>
	public void GetInformationFormDetails(out object recordId, out int informationFormContainerId, out System.Type recordInformationFormType)
	{
		recordId = this.RecordId;
		informationFormContainerId = 130;
		recordInformationFormType = typeof(ContactForm);
	}


	#endregion


	/// <summary>
	/// Updates or creates the phone of the given type. The filter compares the field named by the
	/// first decoded string with the enum's integer value. If any phones match, only the first has
	/// its Text replaced, whatever number holds, so an existing phone stays in place. Only when
	/// none match is a new Phone built, and only if ResourceAssociation.IsNull returns false for
	/// number.
	/// </summary>
	public void SetPhoneNumber(PhoneType phoneType, string number)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)phoneType);

		Phone[] phones = PhoneNumbers.GetItems(criteria);

		if (phones.Length > 0)
		{
			phones[0].Text = number;
		}
		else
		{
			if (!ResourceAssociation.IsNull(number))
			{
				// The new phone takes its Name from ResourceAvailability.ValueOf for the type, and
				// AddItem passes it to the collection's AddRecord.
				Phone phone = new Phone(Database);
				phone.Name = ResourceAvailability.ValueOf(phoneType);
				phone.Type = phoneType;
				phone.Text = number;
				PhoneNumbers.AddItem(phone);
			}
		}
	}

	//
	// FullName
	//
	[ExtendedProperty]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The full name of the contact.")]
	public virtual string FullName
	{
		// Joins the non-empty parts and adds a space after each one except Suffix. For example,
		// Title Dr, FirstName Ann and LastName Lee with empty MiddleName and Suffix give "Dr Ann
		// Lee " with a trailing space, and all parts empty give an empty string.
		get
		{
			StringBuilder fullName = new StringBuilder();
			if (Title.Length > 0)
			{
				fullName.Append(Title); 
				fullName.Append(" ");
			}					
				
			if (FirstName.Length > 0)
			{					
				fullName.Append(FirstName);
				fullName.Append(" ");
			}
				
			if (MiddleName.Length > 0)
			{
				fullName.Append(MiddleName);
				fullName.Append(" ");
			}

			if (LastName.Length > 0)
			{
				fullName.Append(LastName);
				fullName.Append(" ");
			}
		
			if (Suffix.Length > 0)
			{
				fullName.Append(Suffix);
			}

			return fullName.ToString();
		
		}
	}

	//
	// FullNameLastFirst
	//		
	
	[ExtendedProperty]
	[Browsable(true)]		
	[ReadOnly(false)]
	[Category("Data")]		
	[Description("The full name of the contact.")]
	public virtual string FullNameLastFirst
	{
		// Puts the last name first. The comma is always appended, and each later part brings its
		// own leading space. For example, LastName Lee, Suffix Jr, Title Dr and FirstName Ann give
		// "Lee Jr,  Dr Ann" with two spaces after the comma, and all parts empty give ", ".
		get
		{
			StringBuilder fullName = new StringBuilder();

			if (LastName.Length > 0)
			{
				fullName.Append(LastName);
			}
		
			if (Suffix.Length > 0)
			{
				fullName.Append(" ");
				fullName.Append(Suffix);
			}
			fullName.Append(", ");

			if (Title.Length > 0)
			{
				fullName.Append(" ");
				fullName.Append(Title); 
			}					
				
			if (FirstName.Length > 0)
			{		
				fullName.Append(" ");
				fullName.Append(FirstName);
			}
				
			if (MiddleName.Length > 0)
			{
				fullName.Append(" ");
				fullName.Append(MiddleName);
			}

			return fullName.ToString();
		}
	}

	#region Methods for retrieving phone numbers, addresses and web addresses
	/// <summary>
	/// Returns the Text of the first phone whose type field equals (int)state, or String.Empty when
	/// there is none. It filters on the same decoded field name that SetPhoneNumber uses, so values
	/// written there are read back here.
	/// </summary>
	public string GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.PhoneNumbers.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((Phone)array[0]).Text;
		}
		return System.String.Empty;
	}


	/// <summary>
	/// Uses the same selection as GetPhoneNumberText but returns the Phone itself, or null when the
	/// contact has no phone of that type.
	/// </summary>
	public Phone GetPhoneNumber(Dalriza.Achieve.CRM.PhoneType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.PhoneNumbers.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return (Phone)array[0];
		}
		return null;
	}


	/// <summary>
	/// Selects addresses on the same decoded field with an integer type, and returns the first
	/// one's FormatAddress result, or String.Empty.
	/// </summary>
	public string GetAddressText(Dalriza.Achieve.CRM.AddressType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.Addresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((Address)array[0]).FormatAddress();
		}
		return System.String.Empty;
	}


	/// <summary>
	/// Unlike the other lookups, this filters on a different decoded field and compares it against
	/// the string webAddressType as given, with no conversion to an integer.
	/// </summary>
	public string GetWebAddressText(string webAddressType)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u0014;7?"), Dalriza.Record.RecordFilterOperator.Equal, webAddressType);
		System.Collections.ArrayList array = this.WebAddresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((WebAddress)array[0]).Address;
		}
		return System.String.Empty;
	}


	/// <summary>
	/// Returns the first matching item cast to EmailRecord, or null; the cast throws
	/// InvalidCastException if the collection yields an item of another type.
	/// </summary>
	public EmailRecord GetEmailAddress(Dalriza.Achieve.CRM.EmailType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.EmailAddresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return (EmailRecord)array[0];
		}
		else
		{
			return null;
		}
	}


	/// <summary>
	/// Marks address as primary, then walks every entry of EmailAddresses and clears IsPrimary on
	/// each one whose id differs according to EqualId. If address is not in the collection, it is
	/// still marked primary while every listed entry is cleared. A null address throws
	/// NullReferenceException on the first check.
	/// </summary>
	public void SetPrimaryEmailAddress(EmailRecord address)
	{
		if (!address.IsPrimary)
		{
			address.IsPrimary = true;
		}
		foreach (EmailRecord eam in this.EmailAddresses)
		{
			if (!eam.EqualId(address))
			{
				eam.IsPrimary = false;
			}
		}
	}
	#endregion


	/// <summary>
	/// Runs on each record change and stamps DateModified with local time from DateTime.Now.
	/// </summary>
	protected override void OnRecordChanged()
	{
		this.DateModified = System.DateTime.Now;
	}


	/// <summary>
	/// Uses FullName, so the display name keeps its spacing, including the trailing space when
	/// Suffix is empty.
	/// </summary>
	public override string RecordDisplayName
	{
		get
		{
			return FullName;
		}
	}




	[
	RecurringCalendarEvent("DiscussionItemCount")
	]
	public virtual int DiscussionItemCount
	{
		// Counts only discussion items whose Resolved is false; for example, three items with one
		// resolved give 2, and no items give 0.
		get
		{
			int retCount = 0;
			foreach (ContactDiscussion discussion in this.DiscussionItems)
			{
				if (!discussion.Resolved)
				{
					retCount++;
				}
			}
			return retCount;
		}
	}


	/// <summary>
	/// Keeps one recurring important date, found by a formatted name. Both sides of the comparison
	/// are lowercased, so the match ignores case, and the search stops at the first hit. Any value
	/// other than DateTime.MinValue creates the item if it is missing, naming it with the same
	/// formatted string so later searches find it, then marks it recurring and stores the date.
	/// DateTime.MinValue deletes an existing item and does nothing when there is none.
	/// </summary>
	public void SetRecurringImportantDate(System.DateTime value)
	{
		DateRecordItem name = null;
		foreach (DateRecordItem ctdat in this.ImportantDates)
		{
			if (ctdat.Name.ToLower().Equals(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001954.;9.\u0005\u001B443,?();(#"), StringDecoder.DecodeString("\u001B443,?();(#")).ToLower()))
			{
				name = ctdat;
				break;
			}
		}
		if (value.CompareTo(System.DateTime.MinValue) != 0)
		{
			if (name == null)
			{
				name = new DateRecordItem(this.Database);
				// The new item is linked to this contact by setting ContactId directly.
				name.ContactId = this.ContactId;
				name.Name = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001954.;9.\u0005\u001B443,?();(#"), StringDecoder.DecodeString("\u001B443,?();(#"));
			}
			name.IsRecurring = true;
			name.Date = value;
		}
		else
		{
			if (name != null)
			{
				((RecordBase)name).DeleteRecord(false, false);
			}
		}
	}


	/// <summary>
	/// Applies the same create, update or delete logic as SetRecurringImportantDate, but matches
	/// and names the item by a different formatted string, so each method manages its own item as
	/// long as the two formatted names differ.
	/// </summary>
	public void SetSecondRecurringImportantDate(System.DateTime value)
	{
		DateRecordItem name = null;
		foreach (DateRecordItem ctdat in this.ImportantDates)
		{
			if (ctdat.Name.ToLower().Equals(TextFormatter.Format("CRM.CompanyInfo.RecordTypeDisplayName", StringDecoder.DecodeString("\u00183(.2>;#")).ToLower()))
			{
				name = ctdat;
				break;
			}
		}
		if (value.CompareTo(System.DateTime.MinValue) != 0)
		{
			if (name == null)
			{
				name = new DateRecordItem(this.Database);
				name.ContactId = this.ContactId;
				name.Name = TextFormatter.Format("CRM.CompanyInfo.RecordTypeDisplayName", StringDecoder.DecodeString("\u00183(.2>;#"));
			}
			name.IsRecurring = true;
			name.Date = value;
		}
		else
		{
			if (name != null)
			{
				((RecordBase)name).DeleteRecord(false, false);
			}
		}
	}


	[
	RecurringCalendarEvent("OfficePhoneNumber")
	]
	public virtual string OfficePhoneNumber
	{
		// Every phone property below follows this pattern: the getter returns the Text of the
		// first phone of its PhoneType, or String.Empty, and the setter applies SetPhoneNumber's
		// update-or-create rules for that type.
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Office);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Office, value);
		}
	}


	[
	RecurringCalendarEvent("HomePhoneNumber")
	]
	public virtual string HomePhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Home);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Home, value);
		}
	}


	[
	RecurringCalendarEvent("BusinessPhoneNumber")
	]
	public virtual string BusinessPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Business);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Business, value);
		}
	}


	[
	RecurringCalendarEvent("AssistantPhoneNumber")
	]
	public virtual string AssistantPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Assistant);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Assistant, value);
		}
	}


	[
	RecurringCalendarEvent("BusinessFaxNumber")
	]
	public virtual string BusinessFaxNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.BusinessFax);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.BusinessFax, value);
		}
	}


	[
	RecurringCalendarEvent("CallbackPhoneNumber")
	]
	public virtual string CallbackPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Callback);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Callback, value);
		}
	}


	[
	RecurringCalendarEvent("CompanyPhoneNumber")
	]
	public virtual string CompanyPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Company);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Company, value);
		}
	}


	[
	RecurringCalendarEvent("HomeFaxNumber")
	]
	public virtual string HomeFaxNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.HomeFax);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.HomeFax, value);
		}
	}


	[
	RecurringCalendarEvent("CarPhoneNumber")
	]
	public virtual string CarPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Car);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Car, value);
		}
	}


	[
	RecurringCalendarEvent("MobilePhoneNumber")
	]
	public virtual string MobilePhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Mobile);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Mobile, value);
		}
	}


	[
	RecurringCalendarEvent("ISDNPhoneNumber")
	]
	public virtual string ISDNPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.ISDN);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.ISDN, value);
		}
	}


	[
	RecurringCalendarEvent("OtherPhoneNumber")
	]
	public virtual string OtherPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Other);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Other, value);
		}
	}


	[
	RecurringCalendarEvent("PagerNumber")
	]
	public virtual string PagerNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Pager);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Pager, value);
		}
	}


	/// <summary>
	/// Primary is a PhoneType value of its own, so this reads the phone stored with that type
	/// rather than picking one from the other types.
	/// </summary>
	[
	RecurringCalendarEvent("PrimaryPhoneNumber")
	]
	public virtual string PrimaryPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Primary);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Primary, value);
		}
	}


	[
	RecurringCalendarEvent("RadioPhoneNumber")
	]
	public virtual string RadioPhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Radio);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Radio, value);
		}
	}


	[
	RecurringCalendarEvent("TelexNumber")
	]
	public virtual string TelexNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Telex);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Telex, value);
		}
	}


	[
	RecurringCalendarEvent("TTY_TDDNumber")
	]
	public virtual string TTY_TDDNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.TTY_TDD);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.TTY_TDD, value);
		}
	}


	[
	RecurringCalendarEvent("Business2PhoneNumber")
	]
	public virtual string Business2PhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Business2);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Business2, value);
		}
	}


	[
	RecurringCalendarEvent("Home2PhoneNumber")
	]
	public virtual string Home2PhoneNumber
	{
		get
		{
			return GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType.Home2);
		}
		set
		{
			this.SetPhoneNumber(Dalriza.Achieve.CRM.PhoneType.Home2, value);
		}
	}


	/// <summary>
	/// Derives from ContactBase.NameLevelExpansionBase and adds only an empty constructor.
	/// </summary>
	public class NameLevelExpansion : ContactBase.NameLevelExpansionBase
	{
		public NameLevelExpansion()
		{
		}
	}
}
