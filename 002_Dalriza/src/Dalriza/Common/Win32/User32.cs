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

		/// <summary>
		/// The top window of the class and title given (null: any); IntPtr.Zero when there is none
		/// or the system has no such function.
		/// </summary>
		public static IntPtr FindWindow(string className, string windowName)
		{
			try
			{
				return NativeFindWindow(className, windowName);
			}
			catch (DllNotFoundException)
			{
				return IntPtr.Zero;
			}
			catch (EntryPointNotFoundException)
			{
				return IntPtr.Zero;
			}
		}

		/// <summary>Sends the message to the window and returns its answer.</summary>
		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			return NativeSendMessage(hWnd, msg, wParam, lParam);
		}

		[DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
		private static extern IntPtr NativeFindWindow(string className, string windowName);

		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
	}
}
