/*
 * Describes how a label is painted: a foreground colour, optionally overlaid with a hatch pattern
 * on a background colour, kept in the underlying record as a colour name, a back-colour name, a
 * hatch flag and hatch-style text. The typed properties convert between those stored strings and
 * Color or HatchStyle values. The brush, sampler, picker-entry and picker members work through
 * these properties, while CopyContent copies the stored strings directly.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

public class LabelStyle : HatchFillRecord
{
    public LabelStyle(PlannerDatabase on) : base(on)
    {
        this.Initialize();
    }

    public LabelStyle(LabelStyle on) : base(on)
    {
        this.Initialize();
    }

    public LabelStyle(DataRowView on) : base(on)
    {
        this.Initialize();
    }

    protected LabelStyle(DataRow on) : base(on)
    {
    }

    private void Initialize()
    {
    }

    /// <summary>
    /// Each call returns a new brush that the caller must dispose; when IsHatch is false, the back
    /// colour and hatch style are ignored and ForeColor alone fills.
    /// </summary>
    public virtual Brush CreateBrush()
    {
        if (IsHatch)
        {
            return(new HatchBrush(HatchStyle, ForeColor, BackColor));
        }
        else
        {
            return(new SolidBrush(ForeColor));
        }
    }

    public virtual void CopyContent(LabelStyle on)
    {
        this.ColorName = on.ColorName;
        this.IsHatch = on.IsHatch;
        this.BackColorName = on.BackColorName;
        this.HatchStyleText = on.HatchStyleText;
    }

    public virtual void ToLabelSampler(Dream2 on)
    {
        on.a(ForeColor);
        on.a(IsHatch);
        on.b(BackColor);
        on.a(HatchStyle);
    }

    public virtual void FromLabelSampler(Dream2 on)
    {
        this.ForeColor = on.IsDetailsEnabled();
        this.IsHatch = on.d();
        this.BackColor = on.b();
        this.HatchStyle = on.e();
    }

    public virtual void FromLabelPickerEntry(ILabelEntry on)
    {
        this.ForeColor = on.a();
        this.IsHatch = on.a();
        this.BackColor = on.b();
        this.HatchStyle = on.a();
    }

    public virtual void AddToLabelPicker(ILabelPicker on, string label, System.Object value)
    {
        if (IsHatch)
        {
            on.AddLabel(label, value, ForeColor, BackColor, HatchStyle);
        }
        else
        {
            on.AddLabel(label, value, ForeColor);
        }
    }

    public virtual Color ForeColor
    {
        get
        {
            return(DialogService.ColorLookup.a(this.ColorName, Color.Transparent));
        }

        set
        {
            // Color.Name gives the known colour name, or a hexadecimal ARGB string for a colour
            // built from component values, so that string is what gets stored.
            this.ColorName = value.Name;
        }
    }

    public virtual Color BackColor
    {
        get
        {
            return(DialogService.ColorLookup.a(this.BackColorName, Color.Transparent));
        }

        set
        {
            this.BackColorName = value.Name;
        }
    }

    public virtual HatchStyle HatchStyle
    {
        get
        {
            return((HatchStyle)(ResourceAvailability.a(typeof(HatchStyle),
                    this.HatchStyleText, true, HatchStyle.LargeGrid)));
        }

        set
        {
            // Stores the enum member name, so HatchStyle.Cross is kept as "Cross".
            this.HatchStyleText = value.ToString();
        }
    }
}
