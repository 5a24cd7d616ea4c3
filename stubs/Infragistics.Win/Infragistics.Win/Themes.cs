// Stand-in for Infragistics.Win.ThemedEdit and XPThemes (vendor base library, not in the tree): only the members this tree calls.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Infragistics.Win
{
	/// <summary>Draws an edit area with the system theme.</summary>
	public class ThemedEdit
	{
		public enum EditState { Normal, Hot, Focused, ReadOnly, Disabled }

		/// <summary>Draws the edit area; false when themes are not available.</summary>
		public bool DrawEditArea(EditState state, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect)
		{
			if (!TextBoxRenderer.IsSupported || drawParams.Graphics == null)
				return false;
			TextBoxState s = state == EditState.Disabled ? TextBoxState.Disabled
				: state == EditState.ReadOnly ? TextBoxState.Readonly
				: state == EditState.Hot ? TextBoxState.Hot
				: state == EditState.Focused ? TextBoxState.Selected : TextBoxState.Normal;
			TextBoxRenderer.DrawTextBox(drawParams.Graphics, rect, s);
			return true;
		}
	}

	/// <summary>The themed painters.</summary>
	public static class XPThemes
	{
		private static readonly ThemedEdit edit = new ThemedEdit();

		public static ThemedEdit Edit { get { return edit; } }

		private static readonly ThemedWindow window = new ThemedWindow();

		public static ThemedWindow Window { get { return window; } }

		/// <summary>Whether the system can draw with visual styles.</summary>
		public static bool ThemesSupported { get { return VisualStyleInformation.IsSupportedByOS; } }

		/// <summary>Whether a visual style is switched on.</summary>
		public static bool IsThemeActive { get { return VisualStyleInformation.IsEnabledByUser; } }

		/// <summary>Whether the application draws its controls with visual styles.</summary>
		public static bool AppControlsThemeThemed { get { return Application.RenderWithVisualStyles; } }
	}
}
