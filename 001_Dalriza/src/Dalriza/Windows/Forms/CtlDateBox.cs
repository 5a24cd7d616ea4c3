using System;
using System.Windows.Forms;

namespace Dalriza.Windows.Forms
{
	/// <summary>
	/// A date box: a date picker that can also show "no date" (when Nullable, through its check
	/// box) and can be read-only.
	/// </summary>
	public class CtlDateBox : DateTimePicker
	{
		private bool nullable;

		public bool Nullable
		{
			get { return nullable; }
			set
			{
				nullable = value;
				ShowCheckBox = value;
			}
		}

		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		/// <summary>Shows the date; with hasDate false (and Nullable) it shows no date.</summary>
		public void SetDate(DateTime date, bool hasDate)
		{
			if (hasDate && date >= MinDate && date <= MaxDate)
				Value = date;
			if (nullable)
				Checked = hasDate;
		}

		/// <summary>Shows the moment (a time field shows its time of day).</summary>
		public void SetTime(DateTime time)
		{
			if (time >= MinDate && time <= MaxDate)
				Value = time;
		}

		/// <summary>Whether a date is shown (always, unless Nullable and cleared).</summary>
		public bool HasDate
		{
			get { return !nullable || Checked; }
		}
	}
}
