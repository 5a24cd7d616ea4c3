using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using EfxStd;
using EfxStd.Errors;
using Dalriza.Achieve.Model;
using Dalriza.Achieve.DWP;
using Dalriza.Achieve.BRANOLIO;

namespace Dalriza.Achieve.CRM
{
	/// <summary>
	/// Values are implicit (Person = 0); reordering members changes the stored numbers.
	/// </summary>
	public enum ContactType
	{
		[ViewFilter("Person")]
		Person,
		[ViewFilter("Business")]
		Business,
		[ViewFilter("Other")]
		Other
	}

	/// <summary>
	/// Mailing was added after Other, so it is 3; add new members at the end.
	/// </summary>
	public enum AddressType
	{
		[ViewFilter("Business")]
		Business,
		[ViewFilter("Home")]
		Home,
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Mailing")]
		Mailing
	}

	/// <summary>
	/// InstantMessaging comes after Other and is 4.
	/// </summary>
	public enum EmailType
	{
		[ViewFilter("Business")]
		Business,
		[ViewFilter("Home")]
		Home,
		[ViewFilter("Personal")]
		Personal,
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Instant Messaging")]
		InstantMessaging
	}

	/// <summary>
	/// Members run from Office = 0 to Home2 = 19. The enum member is TTY_TDD because an identifier
	/// cannot contain "/"; its label is "TTY/TDD".
	/// </summary>
	public enum PhoneType
	{
		[ViewFilter("Office")]
		Office,
		[ViewFilter("Home")]
		Home,
		[ViewFilter("Business")]
		Business,
		[ViewFilter("Assistant")]
		Assistant,
		[ViewFilter("Business Fax")]
		BusinessFax,
		[ViewFilter("Callback")]
		Callback,
		[ViewFilter("Company")]
		Company,
		[ViewFilter("Home Fax")]
		HomeFax,
		[ViewFilter("Car")]
		Car,
		[ViewFilter("Mobile")]
		Mobile,
		[ViewFilter("ISDN")]
		ISDN,
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Other Fax")]
		OtherFax,
		[ViewFilter("Pager")]
		Pager,
		[ViewFilter("Primary")]
		Primary,
		[ViewFilter("Radio")]
		Radio,
		[ViewFilter("Telex")]
		Telex,
		[ViewFilter("TTY/TDD")]
		TTY_TDD,
		[ViewFilter("Business2")]
		Business2,
		[ViewFilter("Home2")]
		Home2
	}

	/// <summary>
	/// NonDefault is 0, and its label reads "Non-Default Hours".
	/// </summary>
	public enum SpecialDateType
	{
		[ViewFilter("Non-Default Hours")]
		NonDefault,
		[ViewFilter("Holiday")]
		Holiday,
		[ViewFilter("Vacation")]
		Vacation
	}

	/// <summary>
	/// Other is first here, so it is 0, unlike most enums in this file where Other comes last.
	/// </summary>
	public enum ContactDiscussType
	{
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Ask for Input")]
		AskForInput,
		[ViewFilter("Return Call")]
		ReturnCall,
		[ViewFilter("Follow-Up Call")]
		FollowUpCall,
		[ViewFilter("Interview")]
		Interview,
		[ViewFilter("Update Status")]
		UpdateStatus,
		[ViewFilter("Review Details")]
		ReviewDetails,
		[ViewFilter("Give Suggestions")]
		GiveSuggestions,
		[ViewFilter("Planning")]
		Planning,
		[ViewFilter("Negotiation")]
		Negotiation,
		[ViewFilter("Support")]
		Support,
		[ViewFilter("Encouragement")]
		Encouragement,
		[ViewFilter("Give Reward")]
		GiveReward,
		[ViewFilter("Social Call")]
		SocialCall,
		[ViewFilter("Invite")]
		Invite,
		[ViewFilter("Notify")]
		Notify,
		[ViewFilter("Answer Questions")]
		AnswerQuestions,
		[ViewFilter("Discuss Options")]
		DiscussOptions,
		[ViewFilter("Presentation")]
		Presentation,
		[ViewFilter("Get Suggestions")]
		GetSuggestions,
		[ViewFilter("Get Information")]
		GetInformation,
		[ViewFilter("Get Clarification")]
		GetClarification
	}

	/// <summary>
	/// Any is 0 here, while ContactHistoryContext uses Other as 0. InPerson is 10 here but 9 there,
	/// so these two enums cannot be cast to each other.
	/// </summary>
	public enum ContactDiscussContext
	{
		[ViewFilter("Any")]
		Any,
		[ViewFilter("Their Office")]
		TheirOffice,
		[ViewFilter("Your Office")]
		YourOffice,
		[ViewFilter("Meeting")]
		Meeting,
		[ViewFilter("Phone")]
		Phone,
		[ViewFilter("Home")]
		Home,
		[ViewFilter("Email")]
		Email,
		[ViewFilter("Memo")]
		Memo,
		[ViewFilter("Mail")]
		Mail,
		[ViewFilter("Other")]
		Other,
		[ViewFilter("In Person")]
		InPerson
	}

	/// <summary>
	/// Same members and order as ContactDiscussType, so the two have matching values, from Other =
	/// 0 to GetClarification = 21.
	/// </summary>
	public enum ContactHistoryType
	{
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Ask for Input")]
		AskForInput,
		[ViewFilter("Return Call")]
		ReturnCall,
		[ViewFilter("Follow-Up Call")]
		FollowUpCall,
		[ViewFilter("Interview")]
		Interview,
		[ViewFilter("Update Status")]
		UpdateStatus,
		[ViewFilter("Review Details")]
		ReviewDetails,
		[ViewFilter("Give Suggestions")]
		GiveSuggestions,
		[ViewFilter("Planning")]
		Planning,
		[ViewFilter("Negotiation")]
		Negotiation,
		[ViewFilter("Support")]
		Support,
		[ViewFilter("Encouragement")]
		Encouragement,
		[ViewFilter("Give Reward")]
		GiveReward,
		[ViewFilter("Social Call")]
		SocialCall,
		[ViewFilter("Invite")]
		Invite,
		[ViewFilter("Notify")]
		Notify,
		[ViewFilter("Answer Questions")]
		AnswerQuestions,
		[ViewFilter("Discuss Options")]
		DiscussOptions,
		[ViewFilter("Presentation")]
		Presentation,
		[ViewFilter("Get Suggestions")]
		GetSuggestions,
		[ViewFilter("Get Information")]
		GetInformation,
		[ViewFilter("Get Clarification")]
		GetClarification
	}

	/// <summary>
	/// This has no Any member, so everything after Other differs from ContactDiscussContext.
	/// </summary>
	public enum ContactHistoryContext
	{
		[ViewFilter("Other")]
		Other,
		[ViewFilter("Their Office")]
		TheirOffice,
		[ViewFilter("Your Office")]
		YourOffice,
		[ViewFilter("Meeting")]
		Meeting,
		[ViewFilter("Phone")]
		Phone,
		[ViewFilter("Home")]
		Home,
		[ViewFilter("Email")]
		Email,
		[ViewFilter("Memo")]
		Memo,
		[ViewFilter("Mail")]
		Mail,
		[ViewFilter("In Person")]
		InPerson
	}
}
