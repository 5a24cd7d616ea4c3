// Stand-in for Infragistics.Win.Printing.UltraPrintPreviewDialog, PrintingEventArgs and PrintingEventHandler (vendor
// control library, not in the tree) over PrintPreviewDialog: when it is shown it draws the document's pages itself, as a
// preview does, and shows them one below the other at the zoom picked on its toolbar (a preview through PrintDocument.Print
// needs an installed printer under Mono); Printing is raised before the previewed document goes to the printer, and
// cancelling it stops the print.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public class PrintingEventArgs : CancelEventArgs
    {
    }

    public delegate void PrintingEventHandler(object sender, PrintingEventArgs e);

    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        private PrintDocument watched;
        private bool drawingPages;
        private FlowLayoutPanel pagePanel;

        public event PrintingEventHandler Printing;

        public new PrintDocument Document
        {
            get { return base.Document; }
            set
            {
                if (watched != null) watched.BeginPrint -= OnBeginPrint;
                watched = value;
                if (value != null) value.BeginPrint += OnBeginPrint;
                base.Document = value;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Document == null) return;
            pagePanel = new FlowLayoutPanel();
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.AutoScroll = true;
            pagePanel.FlowDirection = FlowDirection.TopDown;
            pagePanel.WrapContents = false;
            pagePanel.BackColor = SystemColors.AppWorkspace;
            PrintPreviewControl.Visible = false;
            Controls.Add(pagePanel);
            pagePanel.BringToFront();
            drawingPages = true;
            try
            {
                DrawPages();
            }
            finally
            {
                drawingPages = false;
            }
            // The toolbar's Zoom (Auto) and its menu's percentages set the hidden preview control's zoom, after which the pages take it.
            foreach (Control control in Controls)
            {
                ToolBar bar = control as ToolBar;
                if (bar == null) continue;
                bar.ButtonClick += delegate { ZoomPages(); };
                foreach (ToolBarButton button in bar.Buttons)
                    if (button.DropDownMenu != null)
                        foreach (MenuItem item in button.DropDownMenu.MenuItems) item.Click += delegate { ZoomPages(); };
            }
            pagePanel.Resize += delegate { ZoomPages(); };
            ZoomPages();
        }

        // Sizes each page at the preview control's zoom, or (Auto) so that a whole page fits in the window.
        private void ZoomPages()
        {
            foreach (Control box in pagePanel.Controls)
            {
                Size page = ((PictureBox) box).Image.Size;
                double zoom = PrintPreviewControl.AutoZoom ? Math.Min((double) (pagePanel.ClientSize.Width - 10) / page.Width, (double) (pagePanel.ClientSize.Height - 10) / page.Height) : PrintPreviewControl.Zoom;
                box.Size = new Size(Math.Max(1, (int) (page.Width * zoom)), Math.Max(1, (int) (page.Height * zoom)));
            }
        }

        // Raises the document's BeginPrint, PrintPage (while it has more pages) and EndPrint over a picture of each page.
        private void DrawPages()
        {
            PrintDocument document = Document;
            PageSettings settings = document.DefaultPageSettings;
            // Without a printer the page settings know no paper: a letter-sized page with inch margins stands in.
            Rectangle page = new Rectangle(0, 0, 850, 1100);
            Margins margins = new Margins(100, 100, 100, 100);
            if (document.PrinterSettings.IsValid)
            {
                page = settings.Landscape ? new Rectangle(0, 0, settings.PaperSize.Height, settings.PaperSize.Width) : new Rectangle(0, 0, settings.PaperSize.Width, settings.PaperSize.Height);
                margins = settings.Margins;
            }
            Rectangle marginBounds = new Rectangle(margins.Left, margins.Top, page.Width - margins.Left - margins.Right, page.Height - margins.Top - margins.Bottom);

            PrintEventArgs begin = new PrintEventArgs();
            Raise(document, "OnBeginPrint", begin);
            if (begin.Cancel) return;
            bool more = true;
            while (more)
            {
                Bitmap picture = new Bitmap(page.Width, page.Height);
                using (Graphics graphics = Graphics.FromImage(picture))
                {
                    graphics.Clear(Color.White);
                    PrintPageEventArgs args = new PrintPageEventArgs(graphics, marginBounds, page, settings);
                    Raise(document, "OnPrintPage", args);
                    more = args.HasMorePages && !args.Cancel;
                }
                PictureBox box = new PictureBox();
                box.Image = picture;
                box.SizeMode = PictureBoxSizeMode.Zoom;
                pagePanel.Controls.Add(box);
            }
            Raise(document, "OnEndPrint", new PrintEventArgs());
        }

        private static void Raise(PrintDocument document, string method, EventArgs args)
        {
            MethodInfo raise = typeof(PrintDocument).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                raise.Invoke(document, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && watched != null)
            {
                watched.BeginPrint -= OnBeginPrint;
                watched = null;
            }
            base.Dispose(disposing);
        }

        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            if (drawingPages || e.PrintAction == PrintAction.PrintToPreview || !Visible) return;
            PrintingEventArgs args = new PrintingEventArgs();
            if (Printing != null) Printing(this, args);
            e.Cancel = args.Cancel;
        }
    }
}
