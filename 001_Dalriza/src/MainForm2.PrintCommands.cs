using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Commands = Dalriza.Achieve.Commands;

/// <summary>
/// The main window's print commands: they print the grid of the active window (the focused one
/// when it shows several). Without an installed printer Print writes the pages to image files.
/// </summary>
public partial class MainForm2
{
	[Execute((long) Commands.FilePrintPreview)]
	protected void FilePrintPreview(CommandArgs args)
	{
		if (PrintScheduleRange())
			return;
		UltraGrid grid = FindActiveGrid();
		if (grid != null)
			grid.PrintPreview();
	}

	[Execute((long) Commands.FilePrint)]
	protected void FilePrint(CommandArgs args)
	{
		if (PrintScheduleRange())
			return;
		UltraGrid grid = FindActiveGrid();
		if (grid == null)
			return;
		if (PrinterSettings.InstalledPrinters.Count > 0)
		{
			grid.Print();
			return;
		}
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Title = "Print to File";
			dialog.Filter = "PNG image (*.png)|*.png";
			dialog.FileName = "Print.png";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				grid.PrintToFile(dialog.FileName);
		}
	}

	/// <summary>The grid of the active window: the one holding the focus, else the first visible one.</summary>
	public UltraGrid FindActiveGrid()
	{
		Form child = ActiveMdiChild;
		return child != null ? FindGrid(child) : null;
	}

	private static UltraGrid FindGrid(Control control)
	{
		UltraGrid grid = control as UltraGrid;
		if (grid != null && grid.Visible)
			return grid;
		UltraGrid found = null;
		foreach (Control child in control.Controls)
		{
			UltraGrid candidate = FindGrid(child);
			if (candidate != null && (child.ContainsFocus || found == null))
			{
				found = candidate;
				if (child.ContainsFocus)
					break;
			}
		}
		return found;
	}
}
