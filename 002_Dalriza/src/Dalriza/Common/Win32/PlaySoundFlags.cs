namespace Dalriza.Common.Win32
{

	using System;

	/// <summary>
	/// Defines the possible winmm API PlaySound flags.
	/// For more information see: http://pinvoke.net/default.aspx/winmm.PlaySound
	/// </summary>
	[Flags]
	public enum PlaySoundFlags : long
	{
		/// <summary>
		/// SND_SYNC is 0, so a HasFlag(SND_SYNC) test is always true.
		/// </summary>
		SND_SYNC = 0x0,
		SND_ASYNC = 0x1,
		SND_NODEFAULT = 0x2,
		SND_MEMORY = 0x4,
		SND_LOOP = 0x8,
		SND_NOSTOP = 0x10,
		SND_NOWAIT = 0x00002000,
		SND_ALIAS = 0x00010000,
		/// <summary>
		/// SND_ALIAS_ID contains the SND_ALIAS bit 0x10000, so a test for SND_ALIAS also matches
		/// it.
		/// </summary>
		SND_ALIAS_ID = 0x00110000,
		SND_FILENAME = 0x00020000,
		/// <summary>
		/// SND_RESOURCE contains the SND_MEMORY bit 0x4, so a test for SND_MEMORY also matches it.
		/// </summary>
		SND_RESOURCE = 0x00040004,
		SND_PURGE = 0x40,
		SND_APPLICATION = 0x80,
	}

}
