// Stand-in for Infragistics.Win.Printing.UltraPrintPreviewDialog, PrintingEventArgs and PrintingEventHandler (vendor
// control library, not in the tree) over PrintPreviewDialog: Printing is raised before the previewed document goes to
// the printer, and cancelling it stops the print.
using System.ComponentModel;
using System.Drawing.Printing;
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
            if (e.PrintAction == PrintAction.PrintToPreview || !Visible) return;
            PrintingEventArgs args = new PrintingEventArgs();
            if (Printing != null) Printing(this, args);
            e.Cancel = args.Cancel;
        }
    }
}
