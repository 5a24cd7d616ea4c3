// Part of the stand-in for Infragistics.Win.UltraWinGrid.UltraGrid (vendor grid library, not in the tree): printing through
// Windows Forms' own printing. Before printing the grid raises OnInitializePrint (and OnInitializePrintPreview for a
// preview) with a print layout of its own; the pages show the visible columns' headers and the rows that are not hidden,
// each column as wide as on the grid or as its texts need: the columns that do not fit the page's width go on further
// pages of the same rows.
// Where no printer is installed (Mono refuses any PrintDocument then) the preview shows the pages drawn on images, and
// PrintToFile writes them as PNG files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public partial class UltraGrid
	{
		private bool printing;

		/// <summary>Prints the rows on the default printer (InvalidPrinterException where none is installed).</summary>
		public void Print()
		{
			PrintPages pages = CreatePrintPages(false);
			if (pages == null)
				return;
			using (PrintDocument document = pages.CreateDocument(string.IsNullOrEmpty(Text) ? Name : Text))
				document.Print();
		}

		/// <summary>Prints the rows into PNG files (fileName, then name-2.png, ...); returns the number of pages.</summary>
		public int PrintToFile(string fileName)
		{
			PrintPages pages = CreatePrintPages(false);
			if (pages == null)
				return 0;
			List<Bitmap> images = pages.Render();
			string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			string name = Path.GetFileNameWithoutExtension(fileName);
			for (int i = 0; i < images.Count; i++)
			{
				images[i].Save(i == 0 ? fileName : Path.Combine(folder, name + "-" + (i + 1) + ".png"), ImageFormat.Png);
				images[i].Dispose();
			}
			return images.Count;
		}

		/// <summary>Shows the rows in a print preview.</summary>
		public void PrintPreview()
		{
			PrintPages pages = CreatePrintPages(true);
			if (pages == null)
				return;
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				using (PrintDocument document = pages.CreateDocument(string.IsNullOrEmpty(Text) ? Name : Text))
				using (PrintPreviewDialog dialog = new PrintPreviewDialog())
				{
					dialog.Document = document;
					dialog.ShowDialog(FindForm());
				}
				return;
			}
			using (Form preview = new Form())
			{
				preview.Text = "Print Preview";
				preview.Size = new Size(700, 800);
				FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
				foreach (Bitmap page in pages.Render())
					panel.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.AutoSize, BorderStyle = BorderStyle.FixedSingle });
				preview.Controls.Add(panel);
				preview.ShowDialog(FindForm());
				foreach (Control c in panel.Controls)
					((PictureBox) c).Image.Dispose();
			}
		}

		/// <summary>The lines to print; null when the print was cancelled in OnInitializePrint.</summary>
		private PrintPages CreatePrintPages(bool preview)
		{
			UltraGridLayout layout = new UltraGridLayout(this);
			CancelablePrintEventArgs e = preview ? new CancelablePrintPreviewEventArgs(layout) : new CancelablePrintEventArgs(layout);
			printing = true;
			try
			{
				OnInitializePrint(e);
				if (!e.Cancel && preview)
					OnInitializePrintPreview((CancelablePrintPreviewEventArgs) e);
			}
			finally
			{
				printing = false;
			}
			if (e.Cancel)
				return null;

			List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
			foreach (DataGridViewColumn c in Columns)
			{
				if (c.Visible)
					columns.Add(c);
			}
			columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

			PrintPages pages = new PrintPages(Font);
			pages.Header = new string[columns.Count];
			pages.Widths = new float[columns.Count];
			for (int i = 0; i < columns.Count; i++)
			{
				pages.Header[i] = columns[i].HeaderText;
				pages.Widths[i] = columns[i].Width;
			}
			foreach (UltraGridRow row in layout.Rows)
			{
				DataGridViewRow gridRow = row.GridRow;
				if (row.HiddenResolved || gridRow == null)
					continue;
				string[] cells = new string[columns.Count];
				for (int i = 0; i < columns.Count; i++)
					cells[i] = Convert.ToString(gridRow.Cells[columns[i].Index].FormattedValue);
				pages.Lines.Add(cells);
			}
			return pages;
		}

		/// <summary>The header and rows to print, drawn page by page.</summary>
		private class PrintPages
		{
			// a letter page at 100 dots per inch with margins of one inch
			private static readonly Size PageSize = new Size(850, 1100);
			private static readonly Rectangle PageArea = new Rectangle(100, 100, 650, 900);

			private readonly Font font;
			public string[] Header;
			public float[] Widths;
			public readonly List<string[]> Lines = new List<string[]>();
			// the columns' widths on the page, measured on the first page drawn
			private float[] pageWidths;

			public PrintPages(Font font)
			{
				this.font = font;
			}

			public PrintDocument CreateDocument(string name)
			{
				PrintDocument document = new PrintDocument();
				document.DocumentName = name;
				int next = 0, column = 0;
				document.BeginPrint += delegate { next = 0; column = 0; };
				document.PrintPage += delegate (object sender, PrintPageEventArgs p)
				{
					p.HasMorePages = DrawPage(p.Graphics, p.MarginBounds, ref next, ref column);
				};
				return document;
			}

			/// <summary>The pages drawn on images.</summary>
			public List<Bitmap> Render()
			{
				List<Bitmap> images = new List<Bitmap>();
				int next = 0, column = 0;
				bool more = true;
				while (more)
				{
					Bitmap page = new Bitmap(PageSize.Width, PageSize.Height);
					using (Graphics g = Graphics.FromImage(page))
					{
						g.Clear(Color.White);
						more = DrawPage(g, PageArea, ref next, ref column);
					}
					images.Add(page);
				}
				return images;
			}

			/// <summary>
			/// Draws the header and the lines from next on that fit, in the columns from column on that fit the
			/// page's width (at least one, cut to the page); true when lines or columns are left.
			/// </summary>
			private bool DrawPage(Graphics g, Rectangle area, ref int next, ref int column)
			{
				using (Font text = new Font(font.FontFamily, 8f))
				using (Font bold = new Font(text, FontStyle.Bold))
				{
					float lineHeight = text.GetHeight(g) + 2;
					if (pageWidths == null)
					{
						pageWidths = new float[Widths.Length];
						for (int i = 0; i < pageWidths.Length; i++)
							pageWidths[i] = ColumnWidth(g, text, bold, i, area.Width);
					}
					float total = 0;
					int end = column;
					while (end < pageWidths.Length && (end == column || total + pageWidths[end] <= area.Width))
						total += pageWidths[end++];

					float y = area.Top;
					DrawLine(g, bold, Header, pageWidths, column, end, area.Left, y, lineHeight);
					y += lineHeight;
					int first = next;
					while (next < Lines.Count && (y + lineHeight <= area.Bottom || next == first))
					{
						DrawLine(g, text, Lines[next], pageWidths, column, end, area.Left, y, lineHeight);
						y += lineHeight;
						next++;
					}
					// The columns left go on the next page, with the same lines.
					if (end < Widths.Length)
					{
						column = end;
						next = first;
						return true;
					}
					column = 0;
				}
				return next < Lines.Count;
			}

			/// <summary>
			/// The column's width on the grid, or the width its header and cells need (with a gap to the next column)
			/// when more; at most the page's.
			/// </summary>
			private float ColumnWidth(Graphics g, Font text, Font bold, int column, int page)
			{
				float need = g.MeasureString(Header[column], bold).Width;
				foreach (string[] line in Lines)
					need = Math.Max(need, g.MeasureString(line[column] ?? string.Empty, text).Width);
				return Math.Min(Math.Max(Widths[column], need + 6), page);
			}

			private static void DrawLine(Graphics g, Font font, string[] cells, float[] widths, int from, int to, float x, float y, float height)
			{
				for (int i = from; i < to; i++)
				{
					g.DrawString(cells[i] ?? string.Empty, font, Brushes.Black, new RectangleF(x, y, widths[i], height));
					x += widths[i];
				}
			}
		}
	}
}
