using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalriza.Common.Win32
{
	/// <summary>
	/// A system-wide hot key: registered for a window, which then gets WM_HOTKEY (0x312) with the
	/// hot key's id in WParam whenever the key combination is pressed.
	/// </summary>
	public class HotKey
	{
		/// <summary>
		/// The modifier keys, with the values RegisterHotKey takes.
		/// </summary>
		[Flags]
		public enum HotKeyModifiers
		{
			None = 0,
			Alt = 1,
			Control = 2,
			Shift = 4,
			Windows = 8
		}

		private int id;
		private Keys key;
		private HotKeyModifiers keyModifiers;
		private IntPtr registeredWindow = IntPtr.Zero;

		public HotKey(int id, Keys key, HotKeyModifiers keyModifiers)
		{
			this.id = id;
			this.key = key;
			this.keyModifiers = keyModifiers;
		}

		public Keys Key
		{
			get { return key; }
			set { key = value; }
		}

		public HotKeyModifiers KeyModifiers
		{
			get { return keyModifiers; }
			set { keyModifiers = value; }
		}

		/// <summary>
		/// Splits modifier flags (HotKeyModifiers values) into the four modifier keys.
		/// </summary>
		public static void SplitModifiers(int modifiers, out bool control, out bool shift, out bool alt, out bool windows)
		{
			HotKeyModifiers flags = (HotKeyModifiers) modifiers;
			control = (flags & HotKeyModifiers.Control) != 0;
			shift = (flags & HotKeyModifiers.Shift) != 0;
			alt = (flags & HotKeyModifiers.Alt) != 0;
			windows = (flags & HotKeyModifiers.Windows) != 0;
		}

		/// <summary>
		/// The id that WM_HOTKEY carries for this hot key.
		/// </summary>
		public int GetAtomId()
		{
			return id;
		}

		/// <summary>
		/// Registers the key with the window, replacing an earlier registration of this hot key.
		/// Returns false where the system refuses it (the key is taken) or has no global hot keys.
		/// </summary>
		public bool Register(IWin32Window window)
		{
			Unregister(window);
			try
			{
				if (RegisterHotKey(window.Handle, id, (uint) keyModifiers, (uint) key))
				{
					registeredWindow = window.Handle;
					return true;
				}
			}
			catch (DllNotFoundException)
			{
			}
			catch (EntryPointNotFoundException)
			{
			}
			return false;
		}

		/// <summary>
		/// Removes the registration made by Register.
		/// </summary>
		public void Unregister(IWin32Window window)
		{
			if (registeredWindow == IntPtr.Zero)
				return;
			try
			{
				UnregisterHotKey(registeredWindow, id);
			}
			catch (DllNotFoundException)
			{
			}
			catch (EntryPointNotFoundException)
			{
			}
			registeredWindow = IntPtr.Zero;
		}

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool UnregisterHotKey(IntPtr hWnd, int id);
	}
}
