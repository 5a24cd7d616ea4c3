// Stand-in for Infragistics.Win.Utilities (vendor base library, not in the tree): only the members this tree calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public static class Utilities
	{
		/// <summary>The inheritance attribute of a component on an inherited form (null when it has none).</summary>
		public static InheritanceAttribute GetInheritanceAttribute( IComponent component )
		{
			if ( component == null )
				return null;
			return TypeDescriptor.GetAttributes( component )[ typeof( InheritanceAttribute ) ] as InheritanceAttribute;
		}

		public static void SetCursorPosition( Point point )
		{
			Cursor.Position = point;
		}

		/// <summary>The screen that holds most of a rectangle.</summary>
		public static Screen ScreenFromRectangle( Rectangle rect )
		{
			return Screen.FromRectangle( rect );
		}

		public static void AddMessageFilter( IMessageFilter filter )
		{
			Application.AddMessageFilter( filter );
		}

		public static void RemoveMessageFilter( IMessageFilter filter )
		{
			Application.RemoveMessageFilter( filter );
		}
	}
}
