using System;

// The key field and the resource link of an availability period, read by ResourceAvailability
// but declared nowhere (key column as the class reads it from its rows; the link under the
// resource table's key column).
public partial class ResourceAvailability
{
	public virtual Guid AvailabilityId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001B,;36;8363.#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	public virtual Guid ResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}
}
