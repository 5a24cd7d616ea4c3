/*
 * Person contact with lookups that return the first related phone, address, web address or email
 * matching a given type. It also has setters that keep one primary email and keep a labelled
 * important date in line with a value. Each lookup builds a single-filter RecordSelectCriteria and
 * runs it on the related set, returning an empty string or null when nothing matches. Search
 * keywords get LastName appended before Contact's search defaults apply, and every change stamps
 * DateModified.
 */
using System;
using Dalriza.Record;
using Dalriza.Achieve.CRM;
using System.Collections;
using System.Data;

#region Contact Derived Record

[ColumnName("FirstName")]
[ColumnName("MiddleName")]
[ColumnName("LastName")]
public class PersonContact : Contact, IInformationFormHost
{
	#region Constructors

	public PersonContact( PlannerDatabase database )
		: base( database )
	{
		initializeContactDerived( );
	}

	public PersonContact( PersonContact source )
		: base( source )
	{
		initializeContactDerived( );
	}

	public PersonContact( DataRow row )
		: base( row )
	{
	}

	#endregion Constructors

	#region Appended Members

	private void initializeContactDerived()
	{
	}

	#region IDisplayableRecord members

	/// <summary>
	/// Fixed answers: a person contact is not shown in the main form, but it can be opened in an
	/// information form.
	/// </summary>
	public bool CanDisplayInMainForm
	{
		get { return false; }
	}

	public int FindDisplayViewContainerId
	{
		get { return 8; }
	}

	public bool CanOpenInformationForm
	{
		get { return true; }
	}

	/// <summary>
	/// Returns the record id, the fixed value 130 and ContactForm as the form type.
	/// </summary>
	public void GetInformationFormDetails(out object value, out int edid, out System.Type type)
	{
		value = RecordId;
		edid = 130;
		type = typeof(ContactForm);
	}

	#endregion IDisplayableRecord members

	public string GetPhoneNumberText(PhoneType number)
	{
		RecordSelectCriteria pSelector = new RecordSelectCriteria(true);
		// Filters the decoded type column by the enum's int value; for example, a PhoneType whose
		// value is 2 matches rows that store 2.
		pSelector.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)number);

		ArrayList phoneNumbers = PhoneNumbers.SelectBase(pSelector);

		// Only the first match is used, in the order SelectBase returns them; no match gives an
		// empty string.
		if (phoneNumbers.Count > 0)
		{
			return (phoneNumbers[0] as Phone).Text;
		}
		else
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Uses the same filter as GetPhoneNumberText but returns the Phone record itself, or null when
	/// nothing matches.
	/// </summary>
	public Phone FindPhoneNumber(PhoneType number)
	{
		RecordSelectCriteria pSelector = new RecordSelectCriteria(true);
		pSelector.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)number);

		ArrayList phoneNumbers = PhoneNumbers.SelectBase(pSelector);

		if (phoneNumbers.Count > 0)
		{
			return phoneNumbers[0] as Phone;
		}
		else
		{
			return null;
		}
	}

	public string GetAddressText(AddressType type)
	{
		RecordSelectCriteria selector = new RecordSelectCriteria(true);
		// Addresses are filtered on the same decoded type column name as phones and emails, using
		// the enum's int value.
		selector.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)type);

		ArrayList addresses = Addresses.SelectBase(selector);

		if (addresses.Count > 0)
		{
			return (addresses[0] as Address).ShortAddress;
		}
		else
		{
			return string.Empty;
		}
	}

	public string GetWebAddressText(string type)
	{
		RecordSelectCriteria selector = new RecordSelectCriteria(true);
		// Web addresses are filtered on a different decoded column and compared with the string
		// type exactly as given, not with an enum value.
		selector.AddFilter(StringDecoder.DecodeString("\u0014;7?"), RecordFilterOperator.Equal, type);

		ArrayList webaddresses = WebAddresses.SelectBase(selector);

		if (webaddresses.Count > 0)
		{
			return (webaddresses[0] as WebAddress).Address;
		}
		else
		{
			return string.Empty;
		}
	}

	public EmailRecord FindEmailAddress(EmailType type)
	{
		RecordSelectCriteria selector = new RecordSelectCriteria(true);

		selector.AddFilter(StringDecoder.DecodeString("\u000E#*?"), RecordFilterOperator.Equal, (int)type);

		ArrayList EmailAddresses = this.EmailAddresses.SelectBase(selector);

		if (EmailAddresses.Count > 0)
		{
			return EmailAddresses[0] as EmailRecord;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// Marks the given email as primary and clears the flag on every other email of this contact,
	/// compared by EqualId. If the given record is not among them, it is still marked and all of
	/// this contact's emails are cleared.
	/// </summary>
	public void SetPrimaryEmailAddress(EmailRecord primary)
	{
		// The flag is written only when it is false, so an email that is already primary is not
		// written again.
		if (primary.IsPrimary == false)
			primary.IsPrimary = true;

		foreach (EmailRecord ContactEmail in EmailAddresses)
		{
			if (ContactEmail.EqualId(primary) == false)
				ContactEmail.IsPrimary = false;
		}
	}

	#region Record Specific Virtuals

	/// <summary>
	/// Appends LastName after a space. For example, keyword "acme" with LastName "Stone" becomes
	/// "acme Stone", and a null keyword becomes " Stone". Contact.PerformSearch then fills in the
	/// remaining defaults.
	/// </summary>
	public override void PerformSearch(ISearchCriteria searchRequest, ArrayList searchList, string description, string type, string keyword, object contactObject, object strongObject, object activeObject)
	{
		if (keyword == null)
		{
			keyword = string.Empty;
		}
		keyword = String.Format("{0} {1}", keyword, LastName);

		base.PerformSearch(searchRequest, searchList, description, type, keyword, contactObject, strongObject, activeObject);
	}

	protected override void OnRecordChanged()
	{
		// Every change stamps local time from DateTime.Now, not UTC.
		DateModified = DateTime.Now;
	}

	#endregion Record Specific Virtuals

	#region Property Accessors

	public override string RecordDisplayName
	{
		// Because Contact.PerformSearch reads this virtual property, FullName becomes the default
		// description of person search hits.
		get { return FullName; }
	}

	public override string Keywords
	{
		get
		{
			return base.Keywords;
		}
	}

	/// <summary>
	/// Looks for the date entry whose name matches the formatted label, ignoring case through
	/// lowercasing both sides. With a valid value it reuses that entry or creates one, marks it
	/// recurring and stores the date. With an invalid value it deletes an existing entry and does
	/// nothing if there is none.
	/// </summary>
	public void SetPrimaryImportantDate(DateTime value)
	{
		DateRecordItem pImportantDate = null;

		foreach (DateRecordItem cd in ImportantDates)
		{
			if (cd.Name.ToLower().Equals(TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001954.;9.\u0005\u001B443,?();(#"), StringDecoder.DecodeString("\u001B443,?();(#")).ToLower()))
			{
				pImportantDate = cd;
				break;
			}
		}
		if (RecordHasValidNonTransientValue(value))
		{
			if (pImportantDate == null)
			{
				// A new entry is linked by ContactId and given the same formatted label, so the
				// next call finds it instead of creating another one.
				pImportantDate = new DateRecordItem(Database);

				pImportantDate.ContactId = ContactId;

				pImportantDate.Name = TextFormatter.Format(StringDecoder.DecodeString("\u001B\u0019\u0012\u001954.;9.\u0005\u001B443,?();(#"), StringDecoder.DecodeString("\u001B443,?();(#"));
			}

			pImportantDate.IsRecurring = true;

			pImportantDate.Date = value;
		}
		else
		{
			//lets delete it
			if (pImportantDate != null)
				pImportantDate.DeleteRecord(false, false);
		}
	}

	/// <summary>
	/// Works the same way as SetPrimaryImportantDate, but matches and creates the entry under its
	/// own label, built from a different format key and argument.
	/// </summary>
	public void SetSecondaryImportantDate(DateTime value)
	{
		DateRecordItem pImportantDate = null;

		foreach (DateRecordItem cd in ImportantDates)
		{
			if (cd.Name.ToLower().Equals(TextFormatter.Format("CRM.CompanyInfo.RecordTypeDisplayName", StringDecoder.DecodeString("\u00183(.2>;#")).ToLower()))
			{
				pImportantDate = cd;
				break;
			}
		}
		if (RecordHasValidNonTransientValue(value))
		{
			if (pImportantDate == null)
			{
				pImportantDate = new DateRecordItem(Database);

				pImportantDate.ContactId = ContactId;

				pImportantDate.Name = TextFormatter.Format("CRM.CompanyInfo.RecordTypeDisplayName", StringDecoder.DecodeString("\u00183(.2>;#"));
			}

			pImportantDate.IsRecurring = true;

			pImportantDate.Date = value;
		}
		else
		{
			//lets delete it
			if (pImportantDate != null)
				pImportantDate.DeleteRecord(false, false);
		}
	}

	#endregion Property Accessors
	#endregion

	public class PersonDefaults : Contact.ContactDefaults
	{
		public PersonDefaults()
		{
		}
	}
}

#endregion Contact Derived Record
