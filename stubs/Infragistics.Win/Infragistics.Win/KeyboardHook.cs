// Stand-in for Infragistics.Win.KeyboardHookManager, KeyHookEventHandler, KeyHookEventArgs and KeyHookEventType (vendor base library, not in the tree): only the members this tree calls.
// Key presses of the application's windows are passed to the KeyHook subscribers through a message filter.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum KeyHookEventType { KeyDown, KeyUp }

	public class KeyHookEventArgs : KeyEventArgs
	{
		private readonly KeyHookEventType eventType;

		public KeyHookEventArgs( KeyHookEventType eventType, Keys keyData ) : base( keyData )
		{
			this.eventType = eventType;
		}

		public KeyHookEventType EventType { get { return this.eventType; } }
	}

	public delegate void KeyHookEventHandler( object sender, KeyHookEventArgs e );

	public static class KeyboardHookManager
	{
		private const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;
		private static KeyHookEventHandler keyHook;
		private static Filter filter;

		public static event KeyHookEventHandler KeyHook
		{
			add
			{
				keyHook += value;
				if ( filter == null )
				{
					filter = new Filter();
					Application.AddMessageFilter( filter );
				}
			}
			remove
			{
				keyHook -= value;
				if ( keyHook == null && filter != null )
				{
					Application.RemoveMessageFilter( filter );
					filter = null;
				}
			}
		}

		private class Filter : IMessageFilter
		{
			public bool PreFilterMessage( ref Message m )
			{
				KeyHookEventHandler handler = keyHook;
				if ( handler == null || ( m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP ) )
					return false;
				Keys keyData = (Keys)(int)m.WParam | Control.ModifierKeys;
				KeyHookEventArgs e = new KeyHookEventArgs( m.Msg == WM_KEYDOWN ? KeyHookEventType.KeyDown : KeyHookEventType.KeyUp, keyData );
				handler( null, e );
				return e.Handled;
			}
		}
	}
}
