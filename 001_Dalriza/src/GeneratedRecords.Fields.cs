using System;
using Dalriza.Record;

// The key fields of the generated record classes (the primary key of each one's table) and the
// other fields those classes read but do not declare.
public partial class ImageRecord
{
	public virtual Guid ImageId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}
}

public partial class CustomRecordView
{
	public virtual Guid CustomRecordViewEntryId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}

	public virtual RecordViewType ViewType
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\u000C3?-\u000E#*?")];
			return value is DBNull ? default(RecordViewType) : (RecordViewType)(int)value;
		}
		set { this[StringDecoder.DecodeString("\u000C3?-\u000E#*?")] = (int)value; }
	}
}

public partial class Layout
{
	public virtual Guid LayoutId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}
}

public partial class LabelData
{
	public virtual Guid LabelDataId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}
}

public partial class Keyword
{
	public virtual Guid KeywordId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}
}

public partial class Attachment2
{
	private Project3 cachedProject;
	private object cachedProjectId;

	public virtual Guid AttachmentId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}

	public virtual Guid ProjectId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n(50?9.\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n(50?9.\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual int Priority
	{
		get
		{
			object value = this[StringDecoder.DecodeString("\n(35(3.#")];
			return value is DBNull ? 0 : (int)value;
		}
		set { this[StringDecoder.DecodeString("\n(35(3.#")] = value; }
	}
}

// The fields of the label data record (colours and hatch of a label), by the numbers its table
// handler gives them.
public partial class LabelData
{
	public virtual string ColorName
	{
		get { return this[1] is string ? (string)this[1] : string.Empty; }
		set { this[1] = value; }
	}

	public virtual bool IsHatch
	{
		get { return RecordFieldValues.GetBool(this[2]); }
		set { this[2] = value; }
	}

	public virtual string BackColorName
	{
		get { return this[3] is string ? (string)this[3] : string.Empty; }
		set { this[3] = value; }
	}

	public virtual string HatchStyleText
	{
		get { return this[4] is string ? (string)this[4] : string.Empty; }
		set { this[4] = value; }
	}

	/// <summary>The hatch pattern, kept as its name in HatchStyleText.</summary>
	public virtual System.Drawing.Drawing2D.HatchStyle HatchStyle
	{
		get
		{
			string text = HatchStyleText;
			if (text.Length == 0)
				return default(System.Drawing.Drawing2D.HatchStyle);
			return (System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), text);
		}
		set { HatchStyleText = value.ToString(); }
	}
}

// The key and label fields of the calendar label record (the labels table).
public partial class LabelRecord
{
	public virtual Guid LabelId
	{
		get { return RecordFieldValues.GetGuid(base.RecordId); }
		set { base.RecordId = value; }
	}

	public virtual Guid LabelDataId
	{
		get { return RecordFieldValues.GetGuid(this["LabelDataId"]); }
		set { this["LabelDataId"] = RecordFieldValues.SetGuid(value); }
	}
}

// The fields of the time chart area record (the time chart areas table), by the numbers its
// table handler gives them.
public partial class TimeChartAreaRecord
{
	public virtual Guid TimeChartAreaId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	public virtual Guid TimeChartId
	{
		get { return RecordFieldValues.GetGuid(this[1]); }
		set { this[1] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[2]); }
		set { this[2] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid LabelDataId
	{
		get { return RecordFieldValues.GetGuid(this[3]); }
		set { this[3] = RecordFieldValues.SetGuid(value); }
	}

	public virtual DayOfWeek Weekday
	{
		get
		{
			object value = this["Weekday"];
			return value is DBNull ? DayOfWeek.Sunday : (DayOfWeek)Convert.ToInt32(value);
		}
		set { this["Weekday"] = (int)value; }
	}
}
