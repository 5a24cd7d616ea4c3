/*
 * Places a recurring ScheduleItem on a calendar as an appointment in a particular week. The
 * constructor derives a whole-week offset from the two dates it is given and then calls Update.
 * When the item has a start time, Update computes the start and end from the item's weekday, week
 * offset, start time and duration. It copies the item's text in every case. DisplayText adds the
 * item's ResultArea name when that name differs from the text.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using Infragistics.Win.UltraWinDataSource;

public partial class ScheduleAppointment:CalendarAppointment,IComparable {
	public ScheduleAppointment(EventId parea,ScheduleItem rappointment,DateTime padjustmentDate,DateTime pbeginningWeekday) : base(parea) {
		offset = 0;
		cappointment = rappointment;
		mbeginningWeekday = padjustmentDate.Date;
		mendingWeekday = pbeginningWeekday.Date;

		TimeSpan toffset=mbeginningWeekday-mendingWeekday;

		// Integer division truncates toward zero: a 20-day gap gives offset 2, and a gap of -10
		// days gives -1.
		offset=toffset.Days/7;

		Update();
	}

	public override CalendarAppointment CloneAppointment() {
		ScheduleAppointment result=new ScheduleAppointment(this);
		return result;
	}

	public override CalendarAppointment CloneTimeChartArea() {
		ScheduleAppointment result=new ScheduleAppointment(this);
		return result;
	}

	/// <summary>
	/// Start and end are recomputed only when the item has a start time; the text is copied either
	/// way.
	/// </summary>
	public virtual void Update() {
		if (cappointment.HasStartTime) {
			SetStartDateTime(ComputeStartDateTime(),false);
			// ComputeEndDateTime computes the start date again before adding the duration, so it
			// does not rely on the call above.
			SetEndDateTime(ComputeEndDateTime(),true);
		}

		SetText(cappointment.Text);
	}

	public override Brush CreateBackgroundBrush() {
		return cappointment.CreateBackgroundBrush();
	}

	protected DateTime ComputeStartDateTime() {
		// Counts the days from mendingWeekday's weekday forward to the item's weekday, with both
		// cast to int. Item weekday 1 against date weekday 5 gives -4, which is wrapped to 3.
		int idayOffset=(int) cappointment.Weekday-(int) mendingWeekday.DayOfWeek;

		if (idayOffset<0) {
			idayOffset=7+idayOffset;
		}

		// Overwrites mbeginningWeekday with the end date plus the day offset, plus 7 days per item
		// WeekOffset and 7 per constructor offset. A day offset of 3, WeekOffset 1 and offset 2
		// give 3+7+14 = 24 days.
		SetStartDate(GetEndDate().AddDays(idayOffset+7*cappointment.WeekOffset+7*offset));

		return DurationParser.CombineDateTimes(GetStartDate(),cappointment.StartTime);
	}

	protected DateTime ComputeEndDateTime() {
		return ComputeStartDateTime().Add(cappointment.Duration);
	}

	#region General Accessors

	public ScheduleItem GetItem() {
		return cappointment;
	}

	public void SetItem(ScheduleItem @this) {
		cappointment=@this;
	}

	public DateTime GetStartDate() {
		return mbeginningWeekday;
	}

	public void SetStartDate(DateTime @this) {
		mbeginningWeekday=@this;
	}

	public DateTime GetEndDate() {
		return mendingWeekday;
	}

	public void SetEndDate(DateTime @this) {
		mendingWeekday=@this;
	}

	#endregion

	public override string DisplayText {
		get {
			StringBuilder result=new StringBuilder(base.DisplayText);

			ResultArea presultArea=cappointment.ResultArea;

			// The area name is added only when it differs from the text. When base text exists,
			// the name follows decoded separator strings; otherwise the name becomes the whole
			// result.
			if (presultArea!=null && presultArea.Name!=GetText()) {
				if (result.Length>0) {
					result.Append(StringDecoder.DecodeString("z"));
					result.Append(StringDecoder.DecodeString("r"));
					result.Append(presultArea.Name);
					result.Append(StringDecoder.DecodeString("s"));
				}
				else {
					result.Append(presultArea.Name);
				}
			}

			return result.ToString();
		}
	}
}
