namespace Dalriza.Common.Win32
{
	/// <summary>
	/// HotKeyConstants
	/// </summary>
	public enum HotKeyConstants
	{
		/// <summary>
		/// These are negative ids. The hex notes show the same values as 32-bit two's complement.
		/// </summary>
		IDHOT_SNAPWINDOW = -1,                  //(0xFFFFFFFF)
		IDHOT_SNAPDESKTOP = -2                 //(0xFFFFFFFe)
	}
}
