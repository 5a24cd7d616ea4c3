using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

// The combo boxes of the framework's dialogs (hatch style, time of day) and the hatch preview.
// Some members carry the short names (a, b, ...) under which the dialogs call them.

/// <summary>The base of the framework's combo boxes: a flat look on request and the context its grid editor (ComboOwnerEditor) works in.</summary>
public class HatchStyleComboBase : UltraComboEditor
{
	private object editorContext;

	/// <summary>The context the combo's grid editor works in.</summary>
	public object GetContext()
	{
		return editorContext;
	}

	/// <summary>Sets the context the combo's grid editor works in (GetContext).</summary>
	public void a(object context)
	{
		editorContext = context;
	}

	public void SetFlatStyle(bool flat)
	{
		FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
	}
}

/// <summary>Chooses a hatch style; each item draws a sample of its pattern.</summary>
public class HatchStylePicker : HatchStyleComboBase
{
	private Size sampleSize;

	public HatchStylePicker()
	{
		DrawMode = DrawMode.OwnerDrawFixed;
		DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
	}

	/// <summary>The size of the pattern sample drawn before an item's text; an empty size means the item's height square.</summary>
	public void a(Size size)
	{
		sampleSize = size;
		Invalidate();
	}

	/// <summary>The value (a HatchStyle) of the selected item.</summary>
	public object SelectedLabelValue
	{
		get { return Value; }
	}

	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		e.DrawBackground();
		if (e.Index >= 0 && e.Index < base.Items.Count)
		{
			ValueListItem item = base.Items[e.Index] as ValueListItem;
			Size size = sampleSize.IsEmpty ? new Size(e.Bounds.Height - 2, e.Bounds.Height - 2) : sampleSize;
			Rectangle sample = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, size.Width, size.Height);
			if (item != null && item.DataValue is HatchStyle)
			{
				using (HatchBrush brush = new HatchBrush((HatchStyle)item.DataValue, Color.Black, Color.White))
					e.Graphics.FillRectangle(brush, sample);
				e.Graphics.DrawRectangle(Pens.Gray, sample);
			}
			Rectangle textBounds = new Rectangle(sample.Right + 4, e.Bounds.Top, e.Bounds.Width - sample.Width - 6, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, base.Items[e.Index].ToString(), Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
		e.DrawFocusRectangle();
		base.OnDrawItem(e);
	}
}

/// <summary>Chooses a time of day from the half hours of the day.</summary>
public class TimeComboEditor : HatchStyleComboBase
{
	/// <summary>Fills the list with the half hours of a day, shown in the user's short time format.</summary>
	public void RefreshListValues()
	{
		object selected = Value;
		Items.Clear();
		for (int minutes = 0; minutes < 24 * 60; minutes += 30)
		{
			DateTime time = DateTime.Today.AddMinutes(minutes);
			Items.Add(time.TimeOfDay, time.ToShortTimeString());
		}
		if (selected is TimeSpan)
			SelectMatchingItem(selected, 0);
	}

	/// <summary>The time of day shown, typed or chosen (on today's date); the chosen item's when the text is no time; midnight otherwise.</summary>
	public DateTime GetTime()
	{
		DateTime typed;
		if (DateTime.TryParse(Text, out typed))
			return DateTime.Today.Add(typed.TimeOfDay);
		object value = Value;
		if (value is TimeSpan)
			return DateTime.Today.Add((TimeSpan)value);
		return DateTime.Today;
	}

	/// <summary>Shows the time of day of the value, selecting its item when the list has one (else no item, so no earlier one stays chosen).</summary>
	public void SetTime(DateTime value)
	{
		if (!SelectMatchingItem(value.TimeOfDay, 0))
		{
			SelectedIndex = -1;
			Text = value.ToShortTimeString();
		}
	}

	/// <summary>Shows the time of day of the date (as SetTime).</summary>
	public void SetDateTime(DateTime value)
	{
		SetTime(value);
	}

	/// <summary>True when the text shown (typed or chosen) is a time of day.</summary>
	public bool IsTime()
	{
		DateTime typed;
		return DateTime.TryParse(Text, out typed);
	}
}

/// <summary>A date editor whose date can be set as well as read.</summary>
public class DateTimeEditor2 : UltraDateTimeEditor
{
	private bool flat;

	/// <summary>Asks for a flat look; a date picker draws its own border, so the request is only kept (IsFlat).</summary>
	public void SetFlatStyle(bool flat)
	{
		this.flat = flat;
	}

	public bool IsFlat
	{
		get { return flat; }
	}

	/// <summary>Makes the editor the active control, ready to take a new date.</summary>
	public void SelectAll()
	{
		Select();
	}

	public new DateTime DateTime
	{
		get { return base.DateTime; }
		set { base.Value = value; }
	}
}

/// <summary>
/// Shows a sample of a fill: a fore colour, or a hatch pattern of the fore colour on a back
/// colour, inside a border.
/// </summary>
public class HatchPreviewControl : Control
{
	private Color foreColor = Color.Black;
	private Color backColor = Color.White;
	private Color borderColor = Color.Black;
	private bool hatched;
	private HatchStyle hatchStyle = HatchStyle.ForwardDiagonal;

	public HatchPreviewControl()
	{
		SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
	}

	/// <summary>The fore colour.</summary>
	public Color a() { return foreColor; }
	/// <summary>Sets the fore colour.</summary>
	public void a(Color color) { foreColor = color; }
	/// <summary>Sets whether the sample is hatched.</summary>
	public void a(bool value) { hatched = value; }
	/// <summary>Sets the hatch style.</summary>
	public void a(HatchStyle style) { hatchStyle = style; }
	/// <summary>The back colour of the hatch.</summary>
	public Color b() { return backColor; }
	/// <summary>Sets the back colour of the hatch.</summary>
	public void b(Color color) { backColor = color; }
	/// <summary>Sets the border colour.</summary>
	public void c(Color color) { borderColor = color; }
	/// <summary>True when the sample is hatched.</summary>
	public bool d() { return hatched; }
	/// <summary>The hatch style.</summary>
	public HatchStyle e() { return hatchStyle; }

	// The same values under the names the label pages of the main program use.
	public Color GetForeColor() { return a(); }
	public void SetForeColor(Color color) { a(color); Invalidate(); }
	public Color GetBackColor() { return b(); }
	public void SetBackColor(Color color) { b(color); Invalidate(); }
	public bool GetIsHatch() { return d(); }
	/// <summary>Sets whether the sample is hatched.</summary>
	public void SetUseBaseValues(bool hatch) { a(hatch); Invalidate(); }
	public HatchStyle GetHatchStyle() { return e(); }
	public void SetHatchStyle(HatchStyle style) { a(style); Invalidate(); }
	public void SetBorderColor(Color color) { c(color); Invalidate(); }

	public void CopyFrom(HatchPreviewControl source)
	{
		foreColor = source.foreColor;
		backColor = source.backColor;
		borderColor = source.borderColor;
		hatched = source.hatched;
		hatchStyle = source.hatchStyle;
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		Rectangle area = ClientRectangle;
		Brush brush = hatched ? (Brush)new HatchBrush(hatchStyle, foreColor, backColor) : new SolidBrush(foreColor);
		using (brush)
			e.Graphics.FillRectangle(brush, area);
		using (Pen pen = new Pen(borderColor))
			e.Graphics.DrawRectangle(pen, RectangleHelper.GetBorderRectangle(area));
		base.OnPaint(e);
	}
}

/// <summary>Fills choice lists: from the enumeration of a name, or the hatch styles.</summary>
public class ClipboardState
{
	/// <summary>Fills the hatch style picker with every hatch style, by name.</summary>
	public static void a(HatchStylePicker picker)
	{
		FillFromEnum(typeof(HatchStyle), picker.Items);
	}

	/// <summary>Fills the value list with the members of the enumeration named (by full or short name) in the program; leaves it as it is when there is none.</summary>
	public static void FillValueList(string name, ValueList valueList)
	{
		Type enumType = FindEnum(name);
		if (enumType != null && valueList.ValueListItems.Count == 0)
			FillFromEnum(enumType, valueList.ValueListItems);
	}

	private static void FillFromEnum(Type enumType, ValueListItemsCollection items)
	{
		foreach (string memberName in Enum.GetNames(enumType))
		{
			object value = Enum.Parse(enumType, memberName);
			bool seen = false;
			foreach (ValueListItem item in items)
				seen |= Equals(item.DataValue, value);
			if (!seen)
				items.Add(value, memberName);
		}
	}

	private static Type FindEnum(string name)
	{
		if (String.IsNullOrEmpty(name))
			return null;
		foreach (Type type in typeof(ClipboardState).Assembly.GetTypes())
		{
			if (type.IsEnum && (type.FullName == name || type.Name == name))
				return type;
		}
		return null;
	}
}
