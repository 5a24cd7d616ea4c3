/*
 * Time chart area that adds duration setting, brush creation and content copying. Its
 * LabelDataRecord override never returns null. When no style is found, it creates one with white
 * fore color, transparent back color and no hatch, and stores it. CreateBackgroundBrush uses the
 * label style when the area has a valid label id and the result area otherwise, falling back to a
 * white brush.
 */
using System;
using System.Data;
using System.Drawing;

public class TimeChartBar : TimeChartArea
{
    // ===========================================================
    // Constructors and Destructors
    // ===========================================================

    public TimeChartBar(PlannerDatabase database)
        : base(database)
    {
        // InitLocal is empty, and the DataRow constructor does not call it.
        InitLocal();
    }

    public TimeChartBar(TimeChartBar record)
        : base(record)
    {
        InitLocal();
    }

    public TimeChartBar(DataRow row)
        : base(row)
    {
    }

    private void InitLocal()
    {
    }

    // ===========================================================
    // Operations
    // ===========================================================

    public virtual void SetDuration(DateTime startTime, DateTime endTime)
    {
        // A negative or zero span becomes a zero duration. For example, a start of 10:00 and an
        // end of 09:30 gives 0, not minus 30 minutes.
        if (startTime < endTime)
            Duration = endTime - startTime;
        else
            Duration = new TimeSpan(0);
    }

    public virtual Brush CreateBackgroundBrush()
    {
        if (HasLabel == true)
        {
            LabelStyle fdr = LabelDataRecord;
            if (fdr != null)
                return fdr.CreateBrush();
        }
        else
        {
            ResultArea pca = ResultArea;
            if (pca != null)
                return pca.CreateLabelBrush();
        }

        // Clones the shared system brush so that the caller gets its own instance to dispose.
        return (Brush)Brushes.White.Clone();
    }

    public virtual Brush CreateTimeBarBrush()
    {
        return (Brush)Brushes.Blue.Clone();
    }

    // ===========================================================
    // General overrides
    // ===========================================================

    public virtual void CopyContent(TimeChartBar to, bool copyTimeInfo)
    {
        // Copies text, description, result area and chart id from the argument into this bar, and
        // the schedule fields only when copyTimeInfo is true. The source's label style is copied
        // into this bar's style, which the getter creates if it is missing. When the source has no
        // label, this bar's style is left as it is.
        Text = to.Text;
        Description = to.Description;
        ResultAreaId = to.ResultAreaId;
        if (copyTimeInfo)
        {
            StartTime = to.StartTime;
            Duration = to.Duration;
            Weekday = to.Weekday;
            WeekOffset = to.WeekOffset;
        }

        TimeChartId = to.TimeChartId;

        if (to.HasLabel)
            LabelDataRecord.CopyContent(to.LabelDataRecord);
    }

    // ===========================================================
    // Accessor Methods
    // ===========================================================

    public virtual bool HasLabel
    {
        // True only for a valid LabelDataId; even when it is false, the LabelDataRecord getter can
        // still return a new default style.
        get { return RecordBase.IsValidId(LabelDataId); }
    }

    public override LabelStyle LabelDataRecord
    {
        get
        {
            if (base.LabelDataRecord == null)
            {
                LabelStyle rec = new LabelStyle(Database);
                rec.ForeColor = Color.White;
                // The default back color here is transparent, whereas ColoredLabelRecord's default
                // is black.
                rec.BackColor = Color.Transparent;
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

    public class TimeChartBarMarker : TimeChartArea.TimeChartAreaMarker
    {
    }
}
