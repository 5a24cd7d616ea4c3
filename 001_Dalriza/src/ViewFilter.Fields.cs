using System;
using Dalriza.Record.RecordGridFilters;

// The fields of a saved view filter, read by ViewFilter but declared nowhere (column names as
// ViewFilter and its owner's copy code read them from the rows).
public partial class ViewFilter
{
	public virtual Guid FilterId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001C36.?(\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001C36.?(\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual RGFilterLogicalOperator LogicalOperator
	{
		get
		{
			object value = this["LogicalOperator"];
			return value is DBNull ? default(RGFilterLogicalOperator) : (RGFilterLogicalOperator)(int)value;
		}
		set { this["LogicalOperator"] = (int)value; }
	}

	public virtual Guid RecordViewId
	{
		get { return RecordFieldValues.GetGuid(this["RecordViewId"]); }
		set { this["RecordViewId"] = RecordFieldValues.SetGuid(value); }
	}
}
