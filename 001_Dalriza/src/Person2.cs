/*
 * Extends Contact with helpers that find a child record (address, web address, email or phone) by
 * filtering a child collection on a type value. Each helper works only on the first match. The
 * setters update the first match in place, or create and add a new record when there is no match
 * and the main value is not null by ResourceAssociation.IsNull. The getters return string.Empty or
 * null when nothing matches. The record stamps DateModified on every change and normalizes
 * Keywords before they are stored.
 */
using System;
using System.Text;
using System.ComponentModel;
using Dalriza.Achieve;
using Dalriza.Achieve.CRM;
using Dalriza.Record;

public class Person2 : Contact
{

	#region - Constructors -
	public Person2(PlannerDatabase database)
		: base(database)
	{
		InitializeContact();
	}

	public Person2(Person2 account)
		: base(account)
	{
		InitializeContact();
	}
			
	public Person2(System.Data.DataRowView rowView)
		: base(rowView.Row)
	{
		InitializeContact();
	}
					
	/// <summary>
	/// This protected row constructor skips InitializeContact, unlike the public constructors.
	/// </summary>
	protected Person2(System.Data.DataRow row) : base(row)
	{
	}
	
	#endregion
	
	private void InitializeContact()
	{
	}
	
	/// <summary>
	/// When a non-null address is given it is stored as the street and the street argument is
	/// ignored. City, state, postal code and country are always copied, even when empty. If no
	/// address of this type exists and both address and street are null, nothing is created.
	/// </summary>
	public void SetAddress(AddressType addType, string address, string street, string city, string state, string postalCode, string country)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)addType);

		Address[] adds = Addresses.GetItems(criteria);

		if (adds.Length > 0)
		{
			if (!ResourceAssociation.IsNull(address))
			{									
				adds[0].Street = address;
			}
			else
			{
				adds[0].Street = street;
			}
			adds[0].City = city;
			adds[0].State = state;
			adds[0].PostalCode = postalCode;
			adds[0].Country = country;
		}
		else
		{
			if (!ResourceAssociation.IsNull(address) || !ResourceAssociation.IsNull(street))
			{
				Address add = new Address(Database);
				add.Type = addType;
				if (!ResourceAssociation.IsNull(address))
				{						
					add.Street = address;
				}
				else
				{
					add.Street = street;
				}
				// A new address is named after the display text of its type.
				add.Name = ResourceAvailability.ValueOf(addType);
				add.City = city;
				add.State =state;
				add.PostalCode =postalCode;
				add.Country = country;

				Addresses.AddItem(add);
			}
		}
	}


	/// <summary>
	/// An existing match is overwritten even with a null or empty address; a new web address is
	/// created only for a non-null one, and it is named with the given type string.
	/// </summary>
	public void SetWebAddress(string type, string webAddress)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0014;7?"), StringDecoder.DecodeString("g"), type);

		WebAddress[] webAddresses	= WebAddresses.GetItems(criteria);

		if (webAddresses.Length > 0)
		{
			webAddresses[0].Address = webAddress;
		}
		else
		{
			if (!ResourceAssociation.IsNull(webAddress))
			{
				WebAddress web = new WebAddress(Database);					
				web.Name = type;
				web.Address = webAddress;
				WebAddresses.AddItem(web);
			}
		}
	}

	/// <summary>
	/// An existing email of this type gets the new text and display name even when they are null.
	/// Otherwise a new email, named after its type's display text, is added only for a non-null
	/// address.
	/// </summary>
	public void SetEmailAddress(EmailType emailType, string email, string displayAs)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)emailType);

		Email[] emails = EmailAddresses.GetItems(criteria);

		if (emails.Length > 0)
		{
			emails[0].Text = email;
			emails[0].DisplayAs = displayAs;
		}
		else
		{
			if (!ResourceAssociation.IsNull(email))
			{
				Email em = new Email(Database);
				em.Name = ResourceAvailability.ValueOf(emailType);
				em.Type = emailType;
				em.Text = email;
				em.DisplayAs = displayAs;
				EmailAddresses.AddItem(em);
			}
		}
	}

	/// <summary>
	/// Returns the text of the first phone of the given type, or string.Empty when there is none.
	/// </summary>
	public string GetPhoneNumber(PhoneType phoneType)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)phoneType);

		Phone[] phones = PhoneNumbers.GetItems(criteria);

		if (phones.Length > 0)
		{
			return phones[0].Text;
		}
		else
		{
			return string.Empty;
		}
	}
	
	public string GetAddressText(AddressType addType)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)addType);

		Address[] adds = Addresses.GetItems(criteria);

		if (adds.Length > 0)
		{
			return adds[0].FormatAddress();
		}
		else
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Hides Contact's static TextToContactType with an instance method. It returns the Address of
	/// the first web address matching the given type string, or string.Empty.
	/// </summary>
	public new string TextToContactType(string type)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0014;7?"), StringDecoder.DecodeString("g"), type);

		WebAddress[] webAddress = WebAddresses.GetItems(criteria);

		if (webAddress.Length > 0)
		{
			return webAddress[0].Address;
		}
		else
		{
			return string.Empty;
		}
	}

	public Email GetEmailAddress(EmailType emailType)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u000E#*?"), StringDecoder.DecodeString("g"), (int)emailType);

		Email[] emails = EmailAddresses.GetItems(criteria);

		if (emails.Length > 0)
		{
			return emails[0];
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// The given email does not have to be in EmailAddresses; every member whose id differs from it
	/// is cleared. A null email throws at the first line.
	/// </summary>
	public void SetPrimaryEmailAddress(Email email)
	{
		if (!email.IsPrimary)
			email.IsPrimary = true;

		foreach (Email e in EmailAddresses)
		{				
			if (e.EqualId(email) == false)
				e.IsPrimary = false;
		}
	}

	#region - OnRecordChanged -
	/// <summary>
	///  Update the DateModified whenever this record is changed.
	/// </summary>		
	protected override void OnRecordChanged()
	{
		// Every change stamps DateModified with local time.
		DateModified = System.DateTime.Now;
	}
	#endregion
	
	#region - Data Layer Extensions -


	public override string Keywords
	{
		get { return base.Keywords;}
		// The keywords value passes through KeywordFilter.Normalize before it is stored.
		set { base.Keywords = KeywordFilter.Normalize(value);}
	}

	[ExtendedProperty]
	[Browsable(true)]
	[ReadOnly(false)]
	[Category("Data")]
	[Description("The number of Unresolved Discussion Items.")]
	public virtual int DiscussionItemCount
	{
		get 
		{
			int unresolved = 0;
			// Counts only the items whose Resolved flag is false.
			foreach (ContactDiscussion item in DiscussionItems)
			{
				if (item.Resolved == false)
					unresolved++;
			}
			return unresolved;
		}
	}

    [Dalriza.Record.Property("PrimaryEmail")]
	[Browsable(true)]
	[ReadOnly(false)]
	[Category("Data")]
	[Description("The primary email address of the contact.")]
	public virtual string PrimaryEmail
	{
		get 
		{
			// The first email whose text is not null by ResourceAssociation.IsNull becomes the
			// fallback. The loop returns the first email flagged primary. For example, with [a,
			// b(primary)] the result is b; with no primary it is a; with no emails it is
			// string.Empty.
			string primaryEmail = string.Empty;
			
			foreach (Email email in EmailAddresses)
			{
				if (ResourceAssociation.IsNull(primaryEmail))
					primaryEmail = email.Text;

				if (email.IsPrimary)
					return email.Text;
			}

			return primaryEmail;
		}
	}
	

	#endregion
}
