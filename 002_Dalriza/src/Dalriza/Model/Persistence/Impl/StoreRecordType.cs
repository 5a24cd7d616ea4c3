/*
 * Kinds of stored record, each held in a single byte, 0 to 5.
 */
namespace Dalriza.Model.Persistence.Impl
{
	public enum StoreRecordType : byte
	{
		NewInstanceWithDescriptor = 0,
		NewInstance,
		Reference,
		NullReference,
		NewArray,
		NewString,
	}
}
