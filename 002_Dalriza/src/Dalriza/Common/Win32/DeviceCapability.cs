namespace Dalriza.Common.Win32
{
	/// <summary>
	/// GDIPlus Device Capability Constants a definition can be found on
	/// http://pinvoke.net/default.aspx/Structures/DEVMODE.html
	/// </summary>
	public enum DeviceCapability {
		/// <summary>
		/// These are consecutive Win32 GetDeviceCaps indexes, 110 to 115. They are not bit flags,
		/// so they must not be combined.
		/// </summary>
		PHYSICALWIDTH   = 110, PHYSICALHEIGHT = 111, PHYSICALOFFSETX = 112,
		PHYSICALOFFSETY = 113, SCALINGFACTORX = 114, SCALINGFACTORY = 115
	}
}
