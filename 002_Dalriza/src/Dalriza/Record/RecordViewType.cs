namespace Dalriza.Record
{
	using System;

	/// <summary>Type of record views.</summary>
	public enum RecordViewType
	{
		/// <summary>
		/// Active is 0, so an unset view shows Active.
		/// </summary>
		Active = 0,
		AllItems = 1,
		Completed = 2,
	}
}
