using System;
using System.Runtime.InteropServices;

namespace Dalriza.Common.Win32
{
	/// <summary>
	/// Window functions of the system that Windows Forms does not offer.
	/// </summary>
	public static class User32
	{
		/// <summary>
		/// Brings the window to the foreground (also when another program is active). Returns false
		/// where the system refuses or has no such function.
		/// </summary>
		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			try
			{
				return NativeSetForegroundWindow(hWnd);
			}
			catch (DllNotFoundException)
			{
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}

		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool NativeSetForegroundWindow(IntPtr hWnd);
	}
}
