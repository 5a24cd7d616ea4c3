using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// A number editor: a text box that shows and reads back a number (whole or with a fraction).
/// </summary>
public class ActionTracking : TextBox
{
	private bool allowFraction;
	private int decimalPlaces;

	/// <summary>Allows numbers with a fraction.</summary>
	public void a(bool allowFraction)
	{
		this.allowFraction = allowFraction;
	}

	public void a(double value)
	{
		SetValue(value);
	}

	public void a(int value)
	{
		SetValue(value);
	}

	/// <summary>The number rounded to a whole number.</summary>
	public int a()
	{
		return (int)Math.Round(b());
	}

	/// <summary>The number typed; 0 when the text is no number.</summary>
	public double b()
	{
		double value;
		if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
			return value;
		return 0d;
	}

	public void SetDecimalPlaces(int places)
	{
		decimalPlaces = Math.Max(0, places);
		if (decimalPlaces > 0)
			allowFraction = true;
	}

	public void SetValue(double value)
	{
		if (!allowFraction)
			Text = Math.Round(value).ToString(CultureInfo.CurrentCulture);
		else if (decimalPlaces > 0)
			Text = value.ToString("F" + decimalPlaces, CultureInfo.CurrentCulture);
		else
			Text = value.ToString(CultureInfo.CurrentCulture);
	}

	public int SelectedValue
	{
		get { return a(); }
		set { SetValue(value); }
	}

	public double GetDaysLastRefreshedPercentRelation()
	{
		return b();
	}

	public void SetDaysLastRefreshedPercentRelation(double value)
	{
		allowFraction = true;
		SetValue(value);
	}
}

/// <summary>
/// A text editor for longer text: a text box that can be multi-line with scroll bars, kept in
/// edit mode, and initialized in a batch.
/// </summary>
public class ActionTrackingBase : TextBox, System.ComponentModel.ISupportInitialize
{
	private bool alwaysInEditMode;

	public bool AlwaysInEditMode
	{
		get { return alwaysInEditMode; }
		set { alwaysInEditMode = value; }
	}

	public ScrollBars Scrollbars
	{
		get { return ScrollBars; }
		set { SetScrollBars(value); }
	}

	public ScrollBars HorizontalScrollbars
	{
		get { return ScrollBars; }
		set { SetScrollBars(value); }
	}

	public ScrollBars ShowScrollbars
	{
		get { return ScrollBars; }
		set { SetScrollBars(value); }
	}

	/// <summary>Shows the scroll bars; a multi-line editor for any but None.</summary>
	public void SetScrollBars(ScrollBars value)
	{
		if (value != ScrollBars.None)
			Multiline = true;
		ScrollBars = value;
	}

	public void SetScrollbars(ScrollBars value)
	{
		SetScrollBars(value);
	}

	public void SetAutoScrollbars(ScrollBars value)
	{
		SetScrollBars(value);
	}

	public void a(ScrollBars value)
	{
		SetScrollBars(value);
	}

	public void NotifyPropertyChanged(ScrollBars value)
	{
		SetScrollBars(value);
	}

	public void BeginInit()
	{
		SuspendLayout();
	}

	public void EndInit()
	{
		ResumeLayout(false);
	}
}
