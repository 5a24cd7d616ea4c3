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
