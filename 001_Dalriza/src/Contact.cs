using Dalriza.Achieve.CRM;

[
FormattedLinkForm("FirstName"), 
FormattedLinkForm("MiddleName"), 
FormattedLinkForm("LastName")]
public partial class Contact : ContactBase, IInformationFormHost
{

	#region Constructors

	public Contact(PlannerDatabase database) : base((DataSetBase)database)
	{
		Init();
	}


	public Contact(Contact ec) : base(ec)
	{
		Init();
	}


	public Contact(System.Data.DataRow dr) : base(dr)
	{
	}


	#endregion


	private void Init()
	{
	}


	#region IInformationFormHost Interface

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


	public void GetInformationFormDetails(out object recordId, out int informationFormContainerId, out System.Type recordInformationFormType)
	{
		recordId = this.RecordId;
		informationFormContainerId = 130;
		recordInformationFormType = typeof(ContactForm);
	}


	#endregion


	#region Methods for retrieving phone numbers, addresses and web addresses
	public string GetPhoneNumberText(Dalriza.Achieve.CRM.PhoneType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.Add(PhoneNumberProperties.p1_0_0_0_0.a0, Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.PhoneNumbers.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((PhoneNumber)array[0]).Text;
		}
		return System.String.Empty;
	}


	public PhoneNumber GetPhoneNumber(Dalriza.Achieve.CRM.PhoneType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.Add(PhoneNumberProperties.p1_0_0_0_0.a0, Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.PhoneNumbers.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return (PhoneNumber)array[0];
		}
		return null;
	}


	public string GetAddressText(Dalriza.Achieve.CRM.AddressType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.Add(AddressProperties.p1_0_0_0_0.a0, Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.Addresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((Address)array[0]).FormatAddress();
		}
		return System.String.Empty;
	}


	public string GetWebAddressText(string webAddressType)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.Add(WebAddressProperties.kWebAddressType, Dalriza.Record.RecordFilterOperator.Equal, webAddressType);
		System.Collections.ArrayList array = this.WebAddresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return ((WebAddress)array[0]).Address;
		}
		return System.String.Empty;
	}


	public Email2 GetEmailAddress(Dalriza.Achieve.CRM.EmailType state)
	{
		Dalriza.Record.RecordSelectCriteria recordSelectCriteria = new Dalriza.Record.RecordSelectCriteria(true);
		recordSelectCriteria.Add(EmailAddressProperties.p1_0_0_0_0.a0, Dalriza.Record.RecordFilterOperator.Equal, (int)state);
		System.Collections.ArrayList array = this.EmailAddresses.Select(recordSelectCriteria);
		if (array.Count > 0)
		{
			return (Email2)array[0];
		}
		else
		{
			return null;
		}
	}


	public void SetPrimaryEmailAddress(Email2 address)
	{
		if (!address.IsPrimary)
		{
			address.IsPrimary = true;
		}
		foreach (Email2 eam in this.EmailAddresses)
		{
			if (!eam.EqualId(address))
			{
				eam.IsPrimary = false;
			}
		}
	}
	#endregion


	protected override void OnRecordChanged()
	{
		this.DateModified = System.DateTime.Now;
	}


	public override string RecordDisplayName
	{
		get
		{
			return FullName;
		}
	}


	public override string Keywords
	{
		get
		{
			return base.Keywords;
		}
		set
		{
			base.Keywords = KeywordFilter.ParseKeywords(value);
		}
	}


	[
	RecordDetailForm2("DiscussionItemCount")
	]
	public virtual int DiscussionItemCount
	{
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


	public void SetRecurringImportantDate(System.DateTime value)
	{
		ImportantDate name = null;
		foreach (ImportantDate ctdat in this.ImportantDates)
		{
			if (ctdat.Name.ToLower().Equals(TextFormatter.GetString(ImportantDateProperties.p1_0_0_0_0.k0, ContactPropertiesStrings.kstrBusinessAnniversary).ToLower()))
			{
				name = ctdat;
				break;
			}
		}
		if (value.CompareTo(System.DateTime.MinValue) != 0)
		{
			if (name == null)
			{
				name = new ImportantDate(this.Database);
				name.ContactId = this.ContactId;
				name.Name = TextFormatter.GetString(ImportantDateProperties.p1_0_0_0_0.k0, ContactPropertiesStrings.kstrBusinessAnniversary);
			}
			name.IsRecurring = true;
			name.Date = value;
		}
		else
		{
			if (name != null)
			{
				((RecordEditForm)name).SetActive(false);
			}
		}
	}


	public void SetSecondRecurringImportantDate(System.DateTime value)
	{
		ImportantDate name = null;
		foreach (ImportantDate ctdat in this.ImportantDates)
		{
			if (ctdat.Name.ToLower().Equals(TextFormatter.GetString(ImportantDateProperties.p1_0_0_0_0.k0, ContactPropertiesStrings.kstrBusinessBirthday).ToLower()))
			{
				name = ctdat;
				break;
			}
		}
		if (value.CompareTo(System.DateTime.MinValue) != 0)
		{
			if (name == null)
			{
				name = new ImportantDate(this.Database);
				name.ContactId = this.ContactId;
				name.Name = TextFormatter.GetString(ImportantDateProperties.p1_0_0_0_0.k0, ContactPropertiesStrings.kstrBusinessBirthday);
			}
			name.IsRecurring = true;
			name.Date = value;
		}
		else
		{
			if (name != null)
			{
				((RecordEditForm)name).SetActive(false);
			}
		}
	}


	[
	RecordDetailForm2("OfficePhoneNumber")
	]
	public virtual string OfficePhoneNumber
	{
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
	RecordDetailForm2("HomePhoneNumber")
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
	RecordDetailForm2("BusinessPhoneNumber")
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
	RecordDetailForm2("AssistantPhoneNumber")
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
	RecordDetailForm2("BusinessFaxNumber")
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
	RecordDetailForm2("CallbackPhoneNumber")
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
	RecordDetailForm2("CompanyPhoneNumber")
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
	RecordDetailForm2("HomeFaxNumber")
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
	RecordDetailForm2("CarPhoneNumber")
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
	RecordDetailForm2("MobilePhoneNumber")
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
	RecordDetailForm2("ISDNPhoneNumber")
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
	RecordDetailForm2("OtherPhoneNumber")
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
	RecordDetailForm2("PagerNumber")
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


	[
	RecordDetailForm2("PrimaryPhoneNumber")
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
	RecordDetailForm2("RadioPhoneNumber")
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
	RecordDetailForm2("TelexNumber")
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
	RecordDetailForm2("TTY_TDDNumber")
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
	RecordDetailForm2("Business2PhoneNumber")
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
	RecordDetailForm2("Home2PhoneNumber")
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


	public class NameLevelExpansion : ContactBase.NameLevelExpansionBase
	{
		public NameLevelExpansion()
		{
		}
	}
}
