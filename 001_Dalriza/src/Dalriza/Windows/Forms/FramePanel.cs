using System.Windows.Forms;

namespace Dalriza.Windows.Forms
{
	/// <summary>The buttons a framed panel shows in its caption.</summary>
	public enum ControlBoxButtons
	{
		None,
		Close
	}

	/// <summary>
	/// An area of a framed panel (its caption or its content): takes the colours of its appearance;
	/// a popup caption is drawn flat, and a caption that is not moveable does not drag the panel.
	/// </summary>
	public class FramePanel : Panel
	{
		private Infragistics.Win.Appearance appearance;

		public Infragistics.Win.Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				if (value == null)
					return;
				if (!value.ForeColor.IsEmpty)
					ForeColor = value.ForeColor;
				if (!value.BackColor.IsEmpty)
					BackColor = value.BackColor;
			}
		}

		public Infragistics.Win.Misc.CaptionStyle CaptionStyle
		{
			get { return BorderStyle == BorderStyle.None ? Infragistics.Win.Misc.CaptionStyle.Popup : Infragistics.Win.Misc.CaptionStyle.Default; }
			set { BorderStyle = value == Infragistics.Win.Misc.CaptionStyle.Popup ? BorderStyle.None : BorderStyle.FixedSingle; }
		}

		public bool Moveable { get; set; }
	}
}
