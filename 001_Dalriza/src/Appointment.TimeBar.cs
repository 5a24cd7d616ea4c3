using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// The time bar looks of the show-as choices (free, busy, tentative, out of office), under the
/// names the appointment page's show-as list gives them.
/// </summary>
public partial class Appointment
{
	public static Color ImportanceFree
	{
		get { return _free; }
	}

	public static Color ImportanceBusy
	{
		get { return _busy; }
	}

	/// <summary>The hatch colour of a tentative appointment.</summary>
	public static Color ImportanceTentative
	{
		get { return _tentativeForeColor; }
	}

	/// <summary>The background colour of a tentative appointment.</summary>
	public static Color ImportanceUnspecified
	{
		get { return _tentativeBackColor; }
	}

	/// <summary>The hatch of a tentative appointment.</summary>
	public static HatchStyle ImportanceTemporary
	{
		get { return _tentativeStyle; }
	}

	public static Color ImportanceOutOfOffice
	{
		get { return _outOfOffice; }
	}
}

public partial class Appointment
{
	/// <summary>The priority as shown and typed on the appointment page ("B5"; empty for none).</summary>
	public virtual string PriorityText
	{
		get { return RecordBase.GetPriorityLabel(Priority, false); }
		set { Priority = RecordBase.ParsePriority(value); }
	}
}
