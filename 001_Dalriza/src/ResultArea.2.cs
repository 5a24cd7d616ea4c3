/*
 * ResultArea adds presentation rules to ResultAreaBase. It clamps Importance to 0–100 and falls
 * back to a fixed name when no category is linked. Its label getter replaces a missing label style
 * with a newly built default one.
 */
using System;
using System.Data;
using System.Drawing;
using Dalriza.Record;

public  class ResultArea : ResultAreaBase
{
	public class ResultAreaPlaceholderChild:ResultAreaBase.ResultAreaPlaceholder
	{
	}
	public Brush GetLabelBrush()
	{
		// A labelled area gets a brush from its label style. Otherwise the caller gets a clone of
		// the shared transparent brush, so disposing the result leaves the shared instance alone.
		if (this.HasLabel)
			return LabelDataRecord.CreateBrush();
		return (Brush)Brushes.Transparent.Clone();
	}
	public ResultArea(PlannerDatabase database): base(database)
	{
		this.InitializeDefaults();
	}
	public ResultArea(ResultArea source): base(source)
	{
		this.InitializeDefaults();
	}
	public ResultArea(DataRowView rowView): base(rowView)
	{
		this.InitializeDefaults();
	}
	public ResultArea(DataRow row): base(row)
	{
	}
	private void InitializeDefaults()
	{
	}
	public override int Importance
	{
		get
		{
			// Both directions clamp, so out-of-range stored values are corrected on read as well.
			// A stored 150 reads as 100, and setting -5 stores 0.
			return System.Math.Max(0, System.Math.Min(100, base.Importance));
		}
		set
		{
			base.Importance = System.Math.Max(0, System.Math.Min(100, value));
		}
	}
	[FieldMapping("CategoryName")]
	[RecurringCalendarEvent("CategoryName")]
	public virtual string CategoryName
	{
		get
		{
			Category category = Category;
			if (category != null)
				return category.Name;
			return StringDecoder.DecodeString("f\x001454?d");
		}
	}
	public override LabelStyle LabelDataRecord
	{
		get
		{
			// The new style is stored on the base before it is returned, so later reads get the
			// same white-on-transparent instance rather than a fresh one each time.
			if (base.LabelDataRecord == null)
			{
				LabelStyle style = new LabelStyle(Database);
				style.ForeColor = Color.White;
				style.BackColor = Color.Transparent;
				style.IsHatch = false;
				base.LabelDataRecord = style;
				return style;
			}
			return base.LabelDataRecord;
		}
		set
		{
			base.LabelDataRecord = value;
		}
	}
}
