/*
 * Extends Wish with static lookups that turn a MotivationType into a label or a description, and
 * with a ResultAreaName property that reads the name of the linked result area. Its three
 * constructors forward to the matching Wish constructors, which either bind a new record to the
 * wishes table or copy an existing one, and give it a Guid id when it lacks one. The DataRow
 * constructor does not call Init.
 */
using System.Data;
using Dalriza.Achieve.BRANOLIO;

public class ResultAreaWish : Wish
{
	public ResultAreaWish(PlannerDatabase database) : base((DataSetBase)database)
	{
        Init();
	}

    public ResultAreaWish(ResultAreaWish copyFromWish) : base((Wish)copyFromWish)
    {
        Init();
    }

	public ResultAreaWish(DataRow row) : base(row)
	{
	}

    private void Init()
    {
    }

	/// <summary>
	/// Switches on the enum value. Any value outside the four named cases, such as an integer cast
	/// to MotivationType, falls to default and yields an empty string.
	/// </summary>
	public static string GetMotivationLabel(MotivationType aType)
	{
		switch( ((MotivationType)aType) )
		{
			case MotivationType.WantAndDontHave:
				return StringDecoder.DecodeString("\ru\u001E\u0012");
			case MotivationType.DontWantAndDontHave:
				return "Do Not Want And Have Not";
			case MotivationType.DontWantAndHave:
				return StringDecoder.DecodeString("\u001E\ru\u0012");
			case MotivationType.WantAndHave:
				return StringDecoder.DecodeString("\ru\u0012");
			default:
				return string.Empty;
		}
	}

	/// <summary>
	/// Uses the same switch shape as GetMotivationLabel, so an undefined value also returns
	/// string.Empty rather than throwing.
	/// </summary>
	public static string GetMotivationDescription(MotivationType aType)
	{
		switch( ((MotivationType)aType) )
		{
			case MotivationType.WantAndDontHave:
				return "";
			case MotivationType.DontWantAndDontHave:
				return "";
			case MotivationType.DontWantAndHave:
				return "";
			case MotivationType.WantAndHave:
				return StringDecoder.DecodeString("\r;4.z;4>z\u0012;,?");
			default:
				return string.Empty;
		}
	}
	
	[RecurringCalendarEvent("ResultAreaName")]
	public virtual string ResultAreaName
	{
		// When the ResultArea lookup yields null, for example with no database attached or no row
		// for the id, a fixed decoded fallback string is returned instead of null.
		get
		{
			ResultArea _ra = ResultArea;
			if (_ra != null)
				return _ra.Name;
			return StringDecoder.DecodeString("\u001454?");
		}
	}

	public class WishMarker : Wish.PriorityBase
	{
		public WishMarker()
		{
		}
	}
}
