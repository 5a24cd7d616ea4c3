// Stand-in for Infragistics.Win.ThemedWindow (vendor base library, not in the tree): only the members this tree calls.
// Draws window frame parts and a small caption with the system's visual styles when they are on.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win
{
	public class ThemedWindow
	{
		public enum FramePart { LeftBorder, RightBorder, BottomBorder }

		public enum WindowState { Normal, Small }

		public enum WindowEnabledState { Normal, Inactive, Disabled }

		/// <summary>Draws a frame part of a (small) window; false when visual styles are off.</summary>
		public bool DrawWindowFrame( bool smallFrame, FramePart part, bool active, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect )
		{
			if ( !Application.RenderWithVisualStyles || drawParams.Graphics == null || rect.Width <= 0 || rect.Height <= 0 )
				return false;
			VisualStyleElement element;
			switch ( part )
			{
				case FramePart.LeftBorder:
					element = smallFrame ? VisualStyleElement.Window.SmallFrameLeft.Active : VisualStyleElement.Window.FrameLeft.Active;
					break;
				case FramePart.RightBorder:
					element = smallFrame ? VisualStyleElement.Window.SmallFrameRight.Active : VisualStyleElement.Window.FrameRight.Active;
					break;
				default:
					element = smallFrame ? VisualStyleElement.Window.SmallFrameBottom.Active : VisualStyleElement.Window.FrameBottom.Active;
					break;
			}
			if ( !VisualStyleRenderer.IsElementDefined( element ) )
				return false;
			new VisualStyleRenderer( element ).DrawBackground( drawParams.Graphics, rect );
			return true;
		}

		/// <summary>Draws a window caption; false when visual styles are off.</summary>
		public bool DrawWindowCaption( bool active, WindowState windowState, WindowEnabledState state, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect )
		{
			if ( !Application.RenderWithVisualStyles || drawParams.Graphics == null || rect.Width <= 0 || rect.Height <= 0 )
				return false;
			VisualStyleElement element = windowState == WindowState.Small
				? ( state == WindowEnabledState.Normal ? VisualStyleElement.Window.SmallCaption.Active : VisualStyleElement.Window.SmallCaption.Inactive )
				: ( state == WindowEnabledState.Normal ? VisualStyleElement.Window.Caption.Active : VisualStyleElement.Window.Caption.Inactive );
			if ( !VisualStyleRenderer.IsElementDefined( element ) )
				return false;
			new VisualStyleRenderer( element ).DrawBackground( drawParams.Graphics, rect );
			return true;
		}
	}
}
