using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>Helpers for dialogs, messages and painting that the framework's forms share.</summary>
public class DialogHelper
{
	/// <summary>The line break of texts the program writes (and of the text control, which counts it as one character).</summary>
	public static readonly string EscapeSequence = "\r\n";

	/// <summary>Shows the dialog modally over the owner (the active form when null).</summary>
	public static DialogResult ShowDialog(Form dialog, IWin32Window owner)
	{
		return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
	}

	public static DialogResult ShowDialog(CommonDialog dialog, IWin32Window owner)
	{
		return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
	}

	public static DialogResult ShowMessage(string text, string caption)
	{
		return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static DialogResult ShowErrorMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		return MessageBox.Show(text, caption, buttons, icon);
	}

	public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		return ShowErrorMsg(text, caption, buttons, icon);
	}

	/// <summary>Fills rectangles with a two-colour gradient.</summary>
	public class GradientPainter
	{
		/// <summary>Fills the rectangle from the first colour to the second, across (Horizontal) or down (Vertical); other styles fill with the first colour.</summary>
		public static void Fill(Graphics g, Color from, Color to, Rectangle bounds, Infragistics.Win.GradientStyle style)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			if (style == Infragistics.Win.GradientStyle.Horizontal || style == Infragistics.Win.GradientStyle.Vertical)
			{
				LinearGradientMode mode = style == Infragistics.Win.GradientStyle.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
				using (LinearGradientBrush brush = new LinearGradientBrush(bounds, from, to, mode))
					g.FillRectangle(brush, bounds);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(from))
					g.FillRectangle(brush, bounds);
			}
		}
	}

	/// <summary>Unit conversions for page layout.</summary>
	public class Units
	{
		/// <summary>Millimetres in twips (1440 to the inch, 25.4 mm to the inch), rounded.</summary>
		public static int MillimetersToTwips(int millimeters)
		{
			return (int)Math.Round(millimeters * 1440 / 25.4);
		}
	}
}

/// <summary>Sounds that tell the user an action is not possible.</summary>
public class AlertService
{
	public static void Beep()
	{
		System.Media.SystemSounds.Beep.Play();
	}
}

/// <summary>Asks for a link: the text shown and the address it goes to.</summary>
public class LinkDialog : Form
{
	private readonly TextBox textBox = new TextBox();
	private readonly TextBox targetBox = new TextBox();

	public LinkDialog()
	{
		Label textLabel = new Label();
		textLabel.Text = "Text:";
		textLabel.SetBounds(8, 12, 60, 20);
		textBox.SetBounds(72, 8, 260, 20);
		Label targetLabel = new Label();
		targetLabel.Text = "Address:";
		targetLabel.SetBounds(8, 40, 60, 20);
		targetBox.SetBounds(72, 36, 260, 20);
		Button ok = new Button();
		ok.Text = "OK";
		ok.DialogResult = DialogResult.OK;
		ok.SetBounds(176, 68, 75, 23);
		Button cancel = new Button();
		cancel.Text = "Cancel";
		cancel.DialogResult = DialogResult.Cancel;
		cancel.SetBounds(257, 68, 75, 23);
		Controls.AddRange(new Control[] { textLabel, textBox, targetLabel, targetBox, ok, cancel });
		AcceptButton = ok;
		CancelButton = cancel;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(344, 100);
		Text = "Link";
	}

	public string LinkText
	{
		get { return textBox.Text; }
		set { textBox.Text = value; }
	}

	public string LinkTarget
	{
		get { return targetBox.Text; }
		set { targetBox.Text = value; }
	}
}
