/*
 * Enumerations that classify contact data: the kind of contact, its address, email and phone
 * entries, special dates, and the type and setting of planned discussions and logged history. Each
 * member carries a LocalizedDescription holding its display text. No member has an explicit value,
 * so numbers run from 0 in declaration order, and inserting or reordering a member changes the
 * value of every member after it.
 */
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.BRANOLIO;

namespace Dalriza.Achieve.CRM
{
	/// <summary>
	/// Person is 0, Business is 1 and Other is 2.
	/// </summary>
	public enum ContactType
	{
		[LocalizedDescription("Person")]
		Person,
		[LocalizedDescription("Business")]
		Business,
		[LocalizedDescription("Other")]
		Other
	}

	/// <summary>
	/// Mailing is 3 and comes after Other (2), so Other is not the last value in this enum.
	/// </summary>
	public enum AddressType
	{
		[LocalizedDescription("Business")]
		Business,
		[LocalizedDescription("Home")]
		Home,
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Mailing")]
		Mailing
	}

	/// <summary>
	/// InstantMessaging is 4, one past Other at 3.
	/// </summary>
	public enum EmailType
	{
		[LocalizedDescription("Business")]
		Business,
		[LocalizedDescription("Home")]
		Home,
		[LocalizedDescription("Personal")]
		Personal,
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Instant Messaging")]
		InstantMessaging
	}

	/// <summary>
	/// The 20 members run from Office = 0 to Home2 = 19. Other falls mid-list at 11, followed by
	/// OtherFax at 12.
	/// </summary>
	public enum PhoneType
	{
		[LocalizedDescription("Office")]
		Office,
		[LocalizedDescription("Home")]
		Home,
		[LocalizedDescription("Business")]
		Business,
		[LocalizedDescription("Assistant")]
		Assistant,
		[LocalizedDescription("Business Fax")]
		BusinessFax,
		[LocalizedDescription("Callback")]
		Callback,
		[LocalizedDescription("Company")]
		Company,
		[LocalizedDescription("Home Fax")]
		HomeFax,
		[LocalizedDescription("Car")]
		Car,
		[LocalizedDescription("Mobile")]
		Mobile,
		[LocalizedDescription("ISDN")]
		ISDN,
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Other Fax")]
		OtherFax,
		[LocalizedDescription("Pager")]
		Pager,
		[LocalizedDescription("Primary")]
		Primary,
		[LocalizedDescription("Radio")]
		Radio,
		[LocalizedDescription("Telex")]
		Telex,
		/// <summary>
		/// TTY_TDD is 17. The identifier uses an underscore where its display text uses a slash.
		/// </summary>
		[LocalizedDescription("TTY/TDD")]
		TTY_TDD,
		[LocalizedDescription("Business2")]
		Business2,
		[LocalizedDescription("Home2")]
		Home2
	}

	public enum SpecialDateType
	{
		/// <summary>
		/// NonDefault is 0 and displays as "Non-Default Hours", so the shown text says more than
		/// the member name.
		/// </summary>
		[LocalizedDescription("Non-Default Hours")]
		NonDefault,
		[LocalizedDescription("Holiday")]
		Holiday,
		[LocalizedDescription("Vacation")]
		Vacation
	}

	/// <summary>
	/// The names and order match ContactHistoryType exactly, so a value such as 4 (Interview) or 21
	/// (GetClarification) names the same member in either enum.
	/// </summary>
	public enum ContactDiscussType
	{
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Ask for Input")]
		AskForInput,
		[LocalizedDescription("Return Call")]
		ReturnCall,
		[LocalizedDescription("Follow-Up Call")]
		FollowUpCall,
		[LocalizedDescription("Interview")]
		Interview,
		[LocalizedDescription("Update Status")]
		UpdateStatus,
		[LocalizedDescription("Review Details")]
		ReviewDetails,
		[LocalizedDescription("Give Suggestions")]
		GiveSuggestions,
		[LocalizedDescription("Planning")]
		Planning,
		[LocalizedDescription("Negotiation")]
		Negotiation,
		[LocalizedDescription("Support")]
		Support,
		[LocalizedDescription("Encouragement")]
		Encouragement,
		[LocalizedDescription("Give Reward")]
		GiveReward,
		[LocalizedDescription("Social Call")]
		SocialCall,
		[LocalizedDescription("Invite")]
		Invite,
		[LocalizedDescription("Notify")]
		Notify,
		[LocalizedDescription("Answer Questions")]
		AnswerQuestions,
		[LocalizedDescription("Discuss Options")]
		DiscussOptions,
		[LocalizedDescription("Presentation")]
		Presentation,
		[LocalizedDescription("Get Suggestions")]
		GetSuggestions,
		[LocalizedDescription("Get Information")]
		GetInformation,
		[LocalizedDescription("Get Clarification")]
		GetClarification
	}

	/// <summary>
	/// This enum starts with Any, so Other is 9 and InPerson is 10 here, while TheirOffice through
	/// Mail share the values 1 to 8 with ContactHistoryContext.
	/// </summary>
	public enum ContactDiscussContext
	{
		[LocalizedDescription("Any")]
		Any,
		[LocalizedDescription("Their Office")]
		TheirOffice,
		[LocalizedDescription("Your Office")]
		YourOffice,
		[LocalizedDescription("Meeting")]
		Meeting,
		[LocalizedDescription("Phone")]
		Phone,
		[LocalizedDescription("Home")]
		Home,
		[LocalizedDescription("Email")]
		Email,
		[LocalizedDescription("Memo")]
		Memo,
		[LocalizedDescription("Mail")]
		Mail,
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("In Person")]
		InPerson
	}

	/// <summary>
	/// This list mirrors ContactDiscussType name for name, from Other = 0 to GetClarification = 21.
	/// </summary>
	public enum ContactHistoryType
	{
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Ask for Input")]
		AskForInput,
		[LocalizedDescription("Return Call")]
		ReturnCall,
		[LocalizedDescription("Follow-Up Call")]
		FollowUpCall,
		[LocalizedDescription("Interview")]
		Interview,
		[LocalizedDescription("Update Status")]
		UpdateStatus,
		[LocalizedDescription("Review Details")]
		ReviewDetails,
		[LocalizedDescription("Give Suggestions")]
		GiveSuggestions,
		[LocalizedDescription("Planning")]
		Planning,
		[LocalizedDescription("Negotiation")]
		Negotiation,
		[LocalizedDescription("Support")]
		Support,
		[LocalizedDescription("Encouragement")]
		Encouragement,
		[LocalizedDescription("Give Reward")]
		GiveReward,
		[LocalizedDescription("Social Call")]
		SocialCall,
		[LocalizedDescription("Invite")]
		Invite,
		[LocalizedDescription("Notify")]
		Notify,
		[LocalizedDescription("Answer Questions")]
		AnswerQuestions,
		[LocalizedDescription("Discuss Options")]
		DiscussOptions,
		[LocalizedDescription("Presentation")]
		Presentation,
		[LocalizedDescription("Get Suggestions")]
		GetSuggestions,
		[LocalizedDescription("Get Information")]
		GetInformation,
		[LocalizedDescription("Get Clarification")]
		GetClarification
	}

	/// <summary>
	/// There is no Any member here: Other is 0 and InPerson is 9, so those two values do not match
	/// the same names in ContactDiscussContext.
	/// </summary>
	public enum ContactHistoryContext
	{
		[LocalizedDescription("Other")]
		Other,
		[LocalizedDescription("Their Office")]
		TheirOffice,
		[LocalizedDescription("Your Office")]
		YourOffice,
		[LocalizedDescription("Meeting")]
		Meeting,
		[LocalizedDescription("Phone")]
		Phone,
		[LocalizedDescription("Home")]
		Home,
		[LocalizedDescription("Email")]
		Email,
		[LocalizedDescription("Memo")]
		Memo,
		[LocalizedDescription("Mail")]
		Mail,
		[LocalizedDescription("In Person")]
		InPerson
	}
}
