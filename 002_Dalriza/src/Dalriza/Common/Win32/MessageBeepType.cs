namespace Dalriza.Common.Win32
{
	/// <summary>
	/// Defines the set of possible MessageBeep function sounds.
	/// </summary>
	public enum MessageBeepType : uint
	{
		/// <summary>
		/// Default is 0, so an unset value means Default. Simple is all 32 bits set.
		/// </summary>
		Simple = 0xffffffff, Asterisk = 0x00000040, Exclamation = 0x00000030,
		Hand = 0x00000010, Question = 0x00000020, Default = 0x00000000
	}
}
