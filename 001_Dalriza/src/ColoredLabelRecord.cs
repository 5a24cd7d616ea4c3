/*
 * Label record that exposes fore color, back color, hatch style and hatch flag as get/set pairs,
 * each reading or writing the LabelStyle returned by LabelDataRecord. The overridden
 * LabelDataRecord getter makes sure a style always exists. When the base lookup yields null, it
 * creates a new style with white fore color, black back color and no hatch, and stores it through
 * the base setter. Setting a color on a record that has no style therefore writes into this
 * default style.
 */
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

public class ColoredLabelRecord : LabelRecord
{
    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public ColoredLabelRecord(PlannerDatabase database) 
        : base(database)
    {
        // InitLocal is empty; it runs for database and copy construction but not for the DataRow
        // constructor.
        InitLocal();
    }

    public ColoredLabelRecord(ColoredLabelRecord record)
        : base(record)
    {
        InitLocal();
    }

    public ColoredLabelRecord(DataRow row)
        : base(row)
    {
    }

    private void InitLocal()
    {
    }

    // ===========================================================
    // Operations
    // ===========================================================

    public virtual Brush CreateBrush()
    {
        // Goes through the overridden getter, so a missing style is created first and the brush
        // call never runs on null.
        return LabelDataRecord.CreateBrush();
    }

    // ===========================================================
    // Accessor Methods
    // ===========================================================

    public Color GetForeColor()
    {
        return LabelDataRecord.ForeColor;
    }

    public void SetForeColor(Color value)
    {
        LabelDataRecord.ForeColor = value;
    }

    public Color GetBackColor()
    {
        return LabelDataRecord.BackColor;
    }

    public void SetBackColor(Color value)
    {
        LabelDataRecord.BackColor = value;
    }

    public HatchStyle GetHatchStyle()
    {
        return LabelDataRecord.HatchStyle;
    }

    public void SetHatchStyle(HatchStyle value)
    {
        LabelDataRecord.HatchStyle = value;
    }

    public bool GetIsHatch()
    {
        return LabelDataRecord.IsHatch;
    }

    public void SetIsHatch(bool value)
    {
        LabelDataRecord.IsHatch = value;
    }

    public override LabelStyle LabelDataRecord
    {
        get
        {
            if (base.LabelDataRecord == null)
            {
                // Default for a record whose style is missing: white fore color, black back color,
                // no hatch.
                LabelStyle rec = new LabelStyle(Database);
                rec.ForeColor = Color.White;
                rec.BackColor = Color.Black;
                rec.IsHatch = false;
                base.LabelDataRecord = rec;
                return rec;
            }
            else
            {
                return base.LabelDataRecord;
            }
        }

        set
        {
            base.LabelDataRecord = value;
        }
    }

    // ===========================================================
    // Other nested classes
    // ===========================================================

    public class ColoredLabelRecordMarker : LabelRecord.LabelRecordMarker
    {
    }
}
