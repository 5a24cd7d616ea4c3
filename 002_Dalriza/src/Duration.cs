using System;
using System.Text;
using System.Text.RegularExpressions;
using Dalriza;

/// <summary>
/// Structure for dealing with time-duration types and their math etc.
/// </summary>
public struct Duration {
	public static double HoursPerDay;
	public static double DaysPerWeek;
	public static double DaysPerMonth;

	public static readonly Duration Zero = new Duration();

	/// <summary>
	/// Regular expression for parsing percentages
	/// </summary>
	private static Regex percentageRegex;

	/// <summary>
	/// Regular expression for parsing durations
	/// </summary>
	private static Regex durationRegex;

	/// <summary>
	/// Duration of this time (in minutes).
	/// </summary>
	private int d;

	/// <summary>
	/// Initializes a new instance of the Duration struct.
	/// </summary>
	/// <param name="units">The amount of time in the given units.</param>
	/// <param name="durationUnits">The units of the amount.</param>
	public Duration(double units, TimeDurationUnits durationUnits) {
		this.d = ConvertToAbsoluteMinutes(units, durationUnits);
	}

	/// <summary>
	/// Initializes a new instance of the Duration struct.
	/// </summary>
	/// <param name="absoluteMinutes">The duration in minutes.</param>
	public Duration(int absoluteMinutes) {
		this.d = absoluteMinutes;
	}

	/// <summary>
	/// Creates a new Duration instance from a given TimeSpan instance.
	/// </summary>
	/// <param name="timeSpan">The TimeSpan value to convert from.</param>
	public Duration(TimeSpan timeSpan)
		: this((int)Math.Round(timeSpan.TotalMinutes, 0)) { }

	/// <summary>
	/// Compares two objects for equality.
	/// </summary>
	/// <param name="obj">The object to compare to.</param>
	/// <returns>True if the objects are the same.</returns>
	public override bool Equals(object obj) {
		if (obj is Duration) {
			Duration t = (Duration)obj;
			return this.d == t.d;
		}
		return false;
	}

	/// <summary>
	/// Provides a hash code for this instance.
	/// </summary>
	/// <returns>An integer hash code.</returns>
	public override int GetHashCode() {
		return d;
	}

	/// <summary>
	/// Compares two Duration values to determine if they are equal.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the values are equal.</returns>
	public static bool operator == (Duration t1, Duration t2) {
		return t1.d == t2.d;
	}

	/// <summary>
	/// Compares two Duration values to determine if they are not equal.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the values are not equal.</returns>
	public static bool operator != (Duration t1, Duration t2) {
		return !(t1 == t2);
	}

	/// <summary>
	/// Compares two Duration values to determine if the first is greater than the second.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the first Duration is greater.</returns>
	public static bool operator > (Duration t1, Duration t2) {
		return t1.d > t2.d;
	}

	/// <summary>
	/// Compares a Duration to an integer value to determine if the Duration is greater than value.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="d">The second integer value.</param>
	/// <returns>True if the first Duration is greater.</returns>
	public static bool operator > (Duration t1, int d) {
		return t1.d > d;
	}

	/// <summary>
	/// Compares two Duration values to determine if the first is greater than or equals the second.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the first Duration is greater or equals to the second.</returns>
	public static bool operator >= (Duration t1, Duration t2) {
		return t1.d >= t2.d;
	}

	/// <summary>
	/// Compares two Duration values to determine if the first is less than the second.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the first Duration is less than the second.</returns>
	public static bool operator < (Duration t1, Duration t2) {
		return t1.d < t2.d;
	}

	/// <summary>
	/// Compares a Duration value to an integer to determine if the Duration is less than an integer.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="d">The second interger value.</param>
	/// <returns>True if the first Duration is less than the integer value.</returns>
	public static bool operator < (Duration t1, int d) {
		return t1.d < d;
	}

	/// <summary>
	/// Compares two Duration values to determine if the first is less than or equals the second.
	/// </summary>
	/// <param name="t1">The first Duration value.</param>
	/// <param name="t2">The second Duration value.</param>
	/// <returns>True if the first Duration is less or equals to the second.</returns>
	public static bool operator <= (Duration t1, Duration t2) {
		return t1.d <= t2.d;
	}

	/// <summary>
	/// Subtracts t from the current Duration.
	/// </summary>
	/// <param name="t">The Duration value to subtract.</param>
	public void Subtract(Duration t) {
		d -= t.d;
	}

	/// <summary>
	/// Subtracts t from the current Duration.
	/// </summary>
	/// <param name="t">The Duration value to subtract.</param>
	/// <param name="negative">Allow to be negative.</param>
	public void Subtract(Duration t, bool negative) {
		if (negative) {
			d -= t.d;
		}
		else {
			// Make sure that r does not go less than 0.
			this.d = Math.Max(0, d - t.d);
		}
	}

	/// <summary>
	/// Adds t to the current Duration.
	/// </summary>
	/// <param name="t">The Duration value to add.</param>
	public void Add(Duration t) {
		d += t.d;
	}

	/// <summary>
	/// Subtracts t from the current Duration.
	/// </summary>
	/// <param name="t">The integer value to subtract.</param>
	public void Subtract(int t) {
		d -= t;
	}

	/// <summary>
	/// Adds an integer value t to the current Duration.
	/// </summary>
	/// <param name="t">The integer value to add.</param>
	public void Add(int t) {
		d += t;
	}

	/// <summary>The duration in minutes.</summary>
	public int RecordTypeId() {
		return d;
	}

	/// <summary>True when the duration holds any time.</summary>
	public bool HasWorkTime() {
		return d > 0;
	}

	/// <summary>The duration as text in the given units.</summary>
	public string ToText(TimeDurationUnits tdu) {
		return ToString(tdu);
	}

	/// <summary>
	/// Applies a multiplier to this Duration based on the value of the multiplier argument.
	/// </summary>
	/// <param name="multiplier">The multiplier to apply.</param>
	public void ApplyMultiplier(int multiplier) {
		double percentage = BasisPointConverter.BasisPointsToRatio(multiplier);
		d = (int)(d * percentage);
	}

	/// <summary>
	/// Applies a percentage multiplier to this Duration from a double value. The raw Duration will be recalculated as a Percentage value.
	/// </summary>
	/// <param name="percentage">The percentage multiplier.</param>
	public void ApplyMultiplier(double percentage) {
		d = (int)(d * percentage);
	}

	/// <summary>
	/// Converts this Duration to a readable string.
	/// </summary>
	/// <returns>A string represenation of this instance.</returns>
	public override string ToString() {
		TimeDurationUnits tdu = GetDurationUnits(this);
		switch (tdu) {
			case TimeDurationUnits.Minutes:
				return ToString(tdu, 0);
			default:
				return ToString(tdu, 2);
		}
	}

	public string ToString(int configPrecision) {
		return ToString(GetDurationUnits(this), configPrecision);
	}

	public string ToString(TimeDurationUnits tdu) {
		return ToString(tdu, 2);
	}

	/// <summary>
	/// Returns a string representation of this time duration using a specific duration unit of measure and a specific precision.
	/// </summary>
	/// <param name="tdu">The time duration unit to display (Days, Hours, Minutes, etc...)</param>
	/// <param name="precision">The number of decimals to show</param>
	/// <returns>A string represenation of this instance.</returns>
	public string ToString(TimeDurationUnits tdu, int precision) {
		string h0Str = StringDecoder.GetString(">h");

		switch (tdu) {

			case TimeDurationUnits.Minutes:
				return string.Format(StringDecoder.GetString("TimeDurationToStringFormatTimeDurationUnit"), Minutes, GetDurationUnitsString(tdu));

			case TimeDurationUnits.Hours:
				int min = MinuteRemainder;
				if (min == 0) {
					return string.Format(StringDecoder.GetString("TimeDurationToStringFormatTimeDurationUnit"), ((int)Hours).ToString(), GetDurationUnitsString(tdu));
				}
				else {
					return string.Format(StringDecoder.GetString("TimeDurationToStringFormatLargeAmountOfTime"), ((int)Hours).ToString(), min.ToString(h0Str), GetDurationUnitsString(tdu));
				}

			case TimeDurationUnits.Days:
				StringBuilder sb = new StringBuilder();
				int daysStandard = (int)Days;
				int hoursRaw = HourRemainder;
				int minutesRaw = MinuteRemainder;
				if (daysStandard != 0) {
					if (hoursRaw == 0 && minutesRaw == 0) {
						sb.AppendFormat(StringDecoder.GetString("TimeDurationToStringFormatTimeDurationUnit"), daysStandard, GetDurationUnitsString(tdu));
					}
					else {
						sb.AppendFormat(StringDecoder.GetString("TimeDurationToStringFormatLargeAmountOfTime"), daysStandard, GetDurationUnitsString(tdu));
					}
				}
				if (hoursRaw != 0 || minutesRaw != 0) {
					if (minutesRaw != 0) {
						sb.AppendFormat(StringDecoder.GetString("TimeDurationToStringFormatLargeAmountOfTime"), hoursRaw, minutesRaw.ToString(h0Str), GetDurationUnitsString(TimeDurationUnits.Hours));
					}
					else {
						sb.AppendFormat(StringDecoder.GetString("TimeDurationToStringFormatTimeDurationUnit"), hoursRaw, GetDurationUnitsString(TimeDurationUnits.Hours));
					}

				}
				return sb.ToString();



			case TimeDurationUnits.Weeks:
			case TimeDurationUnits.Months:
			case TimeDurationUnits.Percentage:
				double pcd = ConvertToUnits(d, tdu);
				return string.Format(StringDecoder.GetString("TimeDurationToStringFormatTimeDurationUnit"), NumberFormatter.FormatFraction(pcd, precision), GetDurationUnitsString(tdu));
		}
		return string.Empty;
	}

	public string ToInvariantString() {
		TimeDurationUnits tdu = GetDurationUnits(this);
		switch (tdu) {
			case TimeDurationUnits.Minutes:
				return ToInvariantString(tdu, 0);
			default:
				return ToInvariantString(tdu, 2);
		}
	}

	public string ToInvariantString(int precision) {
		return ToInvariantString(GetDurationUnits(this), precision);
	}

	public string ToInvariantString(TimeDurationUnits tdu) {
		return ToInvariantString(tdu, 2);
	}

	public string ToInvariantString(TimeDurationUnits tdu, int precision) {

		double converted = ConvertToUnits(d, tdu);
		return NumberFormatter.FormatFraction(converted, precision) + StringDecoder.GetString("z") + EnumNames.ToString(tdu);
	}

	public string ToString(TimeDurationUnits tdu, bool invariant) {
		if (invariant) {
			return d.ToString() + StringDecoder.GetString("\x007f");
		}
		else {
			return ToString(tdu);
		}
	}

	public static Duration Parse(string timeDurationString, out TimeDurationUnits tdu) {
		return Parse(timeDurationString, out tdu, false, false);
	}

	public static Duration Parse(string timeDurationString, out TimeDurationUnits tdu, bool allowPercent, bool throwExceptions) {
		return Parse(timeDurationString, out tdu, allowPercent, throwExceptions, false);
	}

	public static Duration Parse(string timeDurationString, out TimeDurationUnits tdu, bool allowPercent, bool throwExceptions, bool allowNegatives) {
		return Parse(timeDurationString, out tdu, allowPercent, throwExceptions, allowNegatives, TimeDurationUnits.Hours);
	}

	private static Regex PercentageRegex {
		get {
			if (percentageRegex == null) {
				percentageRegex = new Regex(StringDecoder.GetString("ref,;6/?dr\u0006q&wse\u0006>q\u0006te\u0006>ps\u0006)p\u0006\u007F"));
			}
			return percentageRegex;
		}
	}

	private static Regex DurationRegex {
		get {
			if (durationRegex == null) {
				durationRegex = new Regex(StringDecoder.GetString("rref75)\u000C;6/?dr\u0006q&wse\u0006>p\u0006te\u0006>ps\u0006)p75\u0001;w \u001Bw\0\u0007pse\u0006)prref-??1)\u000C;6/?dr\u0006q&wse\u0006>p\u0006te\u0006>ps\u0006)p-\u0001;w \u001Bw\0\u0007pse\u0006)prref>;#)\u000C;6/?dr\u0006q&wse\u0006>p\u0006te\u0006>ps\u0006)p>\u0001;w \u001Bw\0\u0007pse\u0006)prref25/()\u000C;6/?dr\u0006q&wse\u0006>p\u0006te\u0006>ps\u0006)pr2\u0001;w \u001Bw\0\u0007psse\u0006)prrrref25/()\u001734\u0012\u0012\u000C;6/?dr\u0006q&wse\u0006>ps`ref25/()\u001734\u0017\u0017\u000C;6/?d\u0006>qss\u0006)pr2\u0001;w \u001Bw\0\u0007pses&rref734\u000C;6/?dr\u0006q&wse\u0006>qs\u0006)p7r3\u0001;w \u001Bw\0\u0007pses&rref>?<;/6.\u000C;6/?dr\u0006q&wse\u0006>p\u0006te\u0006>pssse"));
			}
			return durationRegex;
		}
	}

	public static Duration Parse(string timeDurationString, out TimeDurationUnits tdu, bool allowPercent, bool throwExceptions, bool allowNegatives, TimeDurationUnits relativeDurationUnits) {
		timeDurationString = timeDurationString.ToLower().Trim();
		tdu = TimeDurationUnits.Hours;
		Duration t = Zero;

		try {
			if (StringUtil.IsNullOrWhiteSpace(timeDurationString)) {
				return Zero;
			}

			if (allowPercent && timeDurationString.IndexOf(StringDecoder.GetString("\x007f")) >= 0) {
				Regex r = PercentageRegex;
				if (r.IsMatch(timeDurationString)) {
					Match m = r.Match(timeDurationString);
					string percent = m.Result(StringDecoder.GetString("~!,;6/?'"));
					double pcd = double.Parse(percent);
					tdu = TimeDurationUnits.Percentage;
					return new Duration(pcd, tdu);
				}
				else {
					throw (new FilterException(string.Format(StringDecoder.GetString(@"The value '{0}' assigned to this field is not valid."), timeDurationString)));
				}
			}

			Regex r2 = DurationRegex;

			if (r2.IsMatch(timeDurationString)) {
				Match m = r2.Match(timeDurationString);
				string monthcount = m.Result(StringDecoder.GetString("~!75)\u000C;6/?'"));
				string weekcount = m.Result(StringDecoder.GetString("~!-??1)\u000C;6/?'"));
				string dayCount = m.Result(StringDecoder.GetString("~!>;#)\u000C;6/?'"));
				string hourCount = m.Result(StringDecoder.GetString("~!25/()\u001734\u0012\u0012\u000C;6/?'"));
				string floatHourCount = m.Result(StringDecoder.GetString("~!25/()\u001734\u0017\u0017\u000C;6/?'"));
				string floatHourShorthand = m.Result(StringDecoder.GetString("~!25/()\u000C;6/?'"));
				string minuteCount = m.Result(StringDecoder.GetString("~!734\u000C;6/?'"));
				string floatMinuteCount = m.Result(StringDecoder.GetString("~!>?<;/6.\u000C;6/?'"));
				double workUnitCount = 0d;

				int total = 0;

				if (!StringUtil.IsNullOrWhiteSpace(minuteCount)) {
					// Offset Negative values. 

					int totalMinutes = int.Parse(minuteCount);
					if (!allowNegatives) {
						totalMinutes = Math.Max(totalMinutes, 0);
					}
					total += totalMinutes;
					tdu = TimeDurationUnits.Minutes;
				}
				else if (!StringUtil.IsNullOrWhiteSpace(floatMinuteCount)) {
					workUnitCount = double.Parse(floatMinuteCount);
					if (!allowNegatives) {
						workUnitCount = Math.Max(0, workUnitCount);
					}
					switch (relativeDurationUnits) {
						case TimeDurationUnits.Days:
							total += (int)(workUnitCount * HoursPerDay * 60);
							break;
						case TimeDurationUnits.Hours:
							total += (int)(workUnitCount * 60);
							break;
						case TimeDurationUnits.Minutes:
							total += (int)workUnitCount;
							break;
						case TimeDurationUnits.Months:
							total += (int)(workUnitCount * HoursPerDay * DaysPerMonth * 60);
							break;
						case TimeDurationUnits.Weeks:
							total += (int)(workUnitCount * DaysPerWeek * 60);
							break;
					}
					tdu = relativeDurationUnits;
				}
				else {
					if (!StringUtil.IsNullOrWhiteSpace(hourCount)) {
						int totalHours = int.Parse(hourCount);
						if (!allowNegatives) {
							totalHours = Math.Max(0, totalHours);
						}
						total += totalHours * 60;
					}

					if (!StringUtil.IsNullOrWhiteSpace(floatHourCount)) {
						int fHourCount = int.Parse(floatHourCount);
						if (!allowNegatives) {
							fHourCount = Math.Max(0, fHourCount);
						}
						total += fHourCount;
					}
					tdu = TimeDurationUnits.Hours;
				}

				if (!StringUtil.IsNullOrWhiteSpace(floatHourShorthand)) {
					workUnitCount = double.Parse(floatHourShorthand);
					if (!allowNegatives) {
						workUnitCount = Math.Max(0, workUnitCount);
					}
					total += (int)(workUnitCount * 60);
					tdu = TimeDurationUnits.Hours;
				}

				// This is teh days
				if (!StringUtil.IsNullOrWhiteSpace(dayCount)) {
					workUnitCount = double.Parse(dayCount);
					if (!allowNegatives) {
						workUnitCount = Math.Max(0, workUnitCount);
					}
					total += (int)(workUnitCount * HoursPerDay * 60);
					tdu = TimeDurationUnits.Days;
				}

				if (!StringUtil.IsNullOrWhiteSpace(weekcount)) {
					workUnitCount = double.Parse(weekcount);
					if (!allowNegatives) {
						workUnitCount = Math.Max(0, workUnitCount);
					}
					total += (int)(workUnitCount * DaysPerWeek * 60);
					tdu = TimeDurationUnits.Weeks;
				}
				if (!StringUtil.IsNullOrWhiteSpace(monthcount)) {
					workUnitCount = double.Parse(monthcount);
					if (!allowNegatives) {
						workUnitCount = Math.Max(0, workUnitCount);
					}
					total += (int)(workUnitCount * DaysPerMonth * HoursPerDay * 60);
					tdu = TimeDurationUnits.Months;
				}
				if (!allowNegatives) {
					total = Math.Max(total, 0);
				}
				t = new Duration(total);
			}
			else {
				throw (new FilterException(string.Format(StringDecoder.GetString(@"The value '{0}' assigned to this field is not valid."), timeDurationString)));
			}
		}
		catch (Exception e) {
			if (throwExceptions) {
				if (e is FilterException) {
					throw;
				}
				else {
					throw (new FilterException(string.Format(StringDecoder.GetString(@"The value '{0}' assigned to this field is not valid."), timeDurationString)));
				}
			}
		}
		return t;
	}

	public static TimeDurationUnits GetCombinedDurationUnit(TimeDurationUnits td1, TimeDurationUnits td2) {
		switch (td1) {

			case TimeDurationUnits.Minutes:
				return td2;

			case TimeDurationUnits.Hours:
				switch (td2) {
					case TimeDurationUnits.Minutes:
						return td1;
					default:
						return td2;
				}

			case TimeDurationUnits.Days:

				switch (td2) {
					case TimeDurationUnits.Minutes:
					case TimeDurationUnits.Hours:
						return td1;
					case TimeDurationUnits.Days:
					case TimeDurationUnits.Weeks:
					case TimeDurationUnits.Months:
					default:
						return td2;
				}


			case TimeDurationUnits.Weeks:
				switch (td2) {
					case TimeDurationUnits.Minutes:
					case TimeDurationUnits.Hours:
					case TimeDurationUnits.Days:
						return td1;
					case TimeDurationUnits.Weeks:
					case TimeDurationUnits.Months:
					default:
						return td2;
				}

			case TimeDurationUnits.Months:
				return td1;
			case TimeDurationUnits.Percentage:
				return td2;
		}
		return td2;
	}

	/// <summary>
	/// Gets the appropriate unit of time duration specifier given a duration that you are trying to display to the user.
	/// </summary>
	/// <param name="t">The Duration instance to test.</param>
	/// <returns>The TimeDurationUnit of a human UI display representation of this Duration instance.</returns>
	public static TimeDurationUnits GetDurationUnits(Duration t) {
		if (t.TotalMinutes < 60) {
			return TimeDurationUnits.Minutes;
		}
		else if (t.TotalMinutes < 60 * 40) {
			return TimeDurationUnits.Hours;
		}
		else {
			return TimeDurationUnits.Days;
		}
	}

	/// <summary>
	/// Clears the absolute minute representation of this time duration.
	/// </summary>
	public void Clear() {
		d = 0;
	}

	/// <summary>
	/// Returns a time span object for this time duration with a given duration unit for the time duration as a frame of measure.
	/// </summary>
	/// <param name="tdu">The TimeDurationUnits that the calling code wants to assume the fram of reference for calculating duration with.</param>
	/// <returns>The calendar time span that this duration covers.</returns>
	public TimeSpan ToTimeSpan(TimeDurationUnits tdu) {
		int h = 0;
		switch (tdu) {
			case TimeDurationUnits.Minutes:
			case TimeDurationUnits.Hours:
				return new TimeSpan(0, 0, d, 0, 0);
			case TimeDurationUnits.Days:
				double days = (double)d / (HoursPerDay * 60);
				h = (int)Math.Round(days * 24, 0);
				break;
			case TimeDurationUnits.Weeks:
				double weeks = (double)d / (DaysPerWeek * 60);
				h = (int)Math.Round(weeks * 24 * 7, 0);
				break;
			case TimeDurationUnits.Months:
				double months = (double)d / (HoursPerDay * 60 * DaysPerMonth);
				h = (int)Math.Round(months * 24 * DaysPerMonth, 0);
				break;
		}
		return new TimeSpan(h, 0, 0);
	}

	/// <summary>
	/// Returns the string representation of this enum.
	/// </summary>
	private static string GetDurationUnitsString(TimeDurationUnits tdu) {
		switch (tdu) {
			case TimeDurationUnits.Days:
				return StringDecoder.GetString(">");
			case TimeDurationUnits.Hours:
				return StringDecoder.GetString("2");
			case TimeDurationUnits.Minutes:
				return StringDecoder.GetString("734");
			case TimeDurationUnits.Months:
				return StringDecoder.GetString("75)");
			case TimeDurationUnits.Weeks:
				return StringDecoder.GetString("-");
			case TimeDurationUnits.Percentage:
				return StringDecoder.GetString("\x007f");
		}
		return StringDecoder.GetString("");
	}

	/// <summary>
	/// Converts the absolute minutes represented in the Duration struct to the amount of time they represent in the given TimeDurationUnits.
	/// </summary>
	/// <param name="time">The amount of time in minutes.</param>
	/// <param name="tdu">The time duration unit to convert to.</param>
	/// <returns>The value that this Duration presents as in the given TimeDurationUnit.</returns>
	private static double ConvertToUnits(int time, TimeDurationUnits tdu) {
		double converted = time;
		switch (tdu) {
			case TimeDurationUnits.Percentage:
				converted = BasisPointConverter.BasisPointsToRatio(time);
				break;
			case TimeDurationUnits.Days:
				converted = converted / ((HoursPerDay) * 60);
				break;
			case TimeDurationUnits.Hours:
				converted = converted / 60;
				break;
			case TimeDurationUnits.Months:
				converted = converted / ((HoursPerDay) * 60 * DaysPerMonth);
				break;
			case TimeDurationUnits.Weeks:
				converted = converted / (60 * DaysPerWeek);
				break;
			case TimeDurationUnits.Minutes:
			default:
				break;
		}
		return converted;
	}

	/// <summary>
	/// Gets or sets the time duration in absolute minutes.
	/// </summary>
	public int AbsoluteMinutes {
		get {
			return d;
		}
		set {
			this.d = value;
		}
	}

	/// <summary>
	/// Returns true if the absolute minutes is greater than 0.
	/// </summary>
	public bool HasValue {
		get {
			return d > 0;
		}
	}

	/// <summary>
	/// Returns true if the absolute minutes is greater than 0.
	/// </summary>
	public bool HasDurationAssigned {
		get {
			return d > 0;
		}
	}

	/// <summary>The total amount of minutes of this time duration.</summary>
	public int GetTotalMinutes() {
		return TotalMinutes;
	}

	/// <summary>
	/// Gets or sets the total amount of minutes of this time duration.
	/// </summary>
	public int TotalMinutes
	{
		get {
			return this.AbsoluteMinutes;
		}
		set {
			this.AbsoluteMinutes = value;
		}
	}

	/// <summary>
	/// Gets the whole duration in minutes.
	/// </summary>
	public int Minutes {
		get {
			return d;
		}
	}

	/// <summary>
	/// Gets the minutes left over after the whole hours of this time duration.
	/// </summary>
	public int MinuteRemainder {
		get {
			return d % 60;
		}
	}

	/// <summary>
	/// Gets the duration of this time duration in hours.
	/// </summary>
	public double Hours {
		get {
			return ConvertToUnits(d, TimeDurationUnits.Hours);
		}
	}

	/// <summary>
	/// Gets the whole hours left over after the whole work days of this time duration.
	/// </summary>
	public int HourRemainder {
		get {
			return (d / 60) % (int)HoursPerDay;
		}
	}

	/// <summary>
	/// Gets the duration of this time duration in days.
	/// </summary>
	public double Days {
		get {
			return ConvertToUnits(d, TimeDurationUnits.Days);
		}
	}

	private static int ConvertToAbsoluteMinutes(double time, TimeDurationUnits tdu) {
		int at = 0;
		switch (tdu) {
			case TimeDurationUnits.Percentage:
				at = BasisPointConverter.RatioToBasisPoints(time);
				break;
			case TimeDurationUnits.Minutes:
				at = (int)time;
				break;
			case TimeDurationUnits.Hours:
				at = (int)(time * 60);
				break;
			case TimeDurationUnits.Days:
				at = (int)(time * 60 * (HoursPerDay));
				break;
			case TimeDurationUnits.Weeks:
				at = (int)(time * 60 * DaysPerWeek);
				break;
			case TimeDurationUnits.Months:
				at = (int)(time * 60 * (HoursPerDay) * DaysPerMonth);
				break;
		}
		return at;
	}

	/// <summary>Parses a duration text; the same as Parse.</summary>
	public static Duration ConvertFromString(string timeDurationString, out TimeDurationUnits tdu) {
		return Parse(timeDurationString, out tdu);
	}

	/// <summary>The unit a duration of effort is best shown in.</summary>
	public static TimeDurationUnits GetCurrentUnitOfEffort(Duration t) {
		return GetDurationUnits(t);
	}

	/// <summary>The duration as an amount of the given unit.</summary>
	public double GetTimeValue(TimeDurationUnits tdu) {
		return ConvertToUnits(d, tdu);
	}

	/// <summary>The duration in minutes.</summary>
	public int GetValue() {
		return d;
	}

	public bool IsNonZero() {
		return d != 0;
	}

	public bool IsZero {
		get {
			return d == 0;
		}
	}

	/// <summary>Scales the duration by a percentage in basis points (10000 keeps it).</summary>
	public void ScaleByPercentage(int percentage) {
		ApplyMultiplier(percentage);
	}

	public int Seconds {
		get {
			return d * 60;
		}
	}

	/// <summary>The duration in minutes.</summary>
	public int UnitTotal {
		get {
			return d;
		}
	}

	public void SetUnitTotal(int absoluteMinutes) {
		d = absoluteMinutes;
	}
}
