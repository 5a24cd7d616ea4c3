/*
 * Shows a dialog where the user picks a date range and a daily time window, then prints or
 * previews a calendar through a PrintDocument. LoadSchedule must be called first: it supplies the
 * calendar and document, and while the calendar is null the print and preview buttons do nothing.
 * Both buttons first push the chosen dates to the calendar with ApplyDateRange. They attach the
 * page handler only while their dialog runs and detach it in a finally block. Each page then
 * renders the calendar once, clipped to the chosen hours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.Printing;
using System.Drawing.Printing;

/// <summary>
/// Dialog that selects the date range and daily time window used to print the calendar.
/// </summary>
public class RangeReportForm : System.Windows.Forms.Form
{
	private Infragistics.Win.Misc.UltraButton btnPrint;
	private Infragistics.Win.Misc.UltraButton btnCancel;
	private Infragistics.Win.Misc.UltraButton btnPreview;
	private Infragistics.Win.Misc.UltraGroupBox grpRange;
	private System.Windows.Forms.Label lblStartDate;
	private System.Windows.Forms.Label lblEndDate;
	private DateTimeEditor2 dteStart;
	private DateTimeEditor2 dteEnd;
	private TimeComboEditor cboStartTime;
	private TimeComboEditor cboEndTime;
	/// <summary>
	/// Set only by LoadSchedule; while it is null, the print and preview handlers return without
	/// doing anything.
	/// </summary>
	private CalendarControl calendar;
	/// <summary>
	/// May come from the caller or be created on the first print or preview; it is reused by later
	/// clicks.
	/// </summary>
	private PrintDocument printDocument;
	private System.Windows.Forms.Label lblStartTime;
	private System.Windows.Forms.Label lblEndTime;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public RangeReportForm()
	{

		this.InitializeComponent();
		// Runs after InitializeComponent because the combo editors do not exist before it.
		this.cboStartTime.RefreshListValues();
		this.cboEndTime.RefreshListValues();
	}

	/// <summary>
	/// selects a timespan for printing
	/// </summary>
	/// <param name="parent">parent calendar</param>
	/// <param name="document">document used to print the calendar</param>
	public void LoadSchedule(CalendarControl parent, PrintDocument document)
	{
		this.calendar = parent;
		this.printDocument = document;

		// The dialog opens showing the calendar's current range.
		this.dteStart.DateTime = parent.GetFirstDate();
		this.dteEnd.DateTime = parent.GetLastDate();
	}

	/// <summary>
	/// copies the chosen timespan to the parent
	/// </summary>
	protected void ApplyDateRange()
	{
		// Only the date part is kept, and a reversed range collapses to one day; for example, a
		// start on the 10th and an end on the 8th both become the 10th.
		DateTime begin  = this.dteStart.DateTime.Date;
		DateTime end  = this.dteEnd.DateTime.Date;
		if (end < begin)
			end = begin;

		if (this.calendar != null)
		{
			// SetDateRange is called only when the range differs from the calendar's current one.
			if (this.calendar.GetFirstDate() != begin || this.calendar.GetLastDate() != end)

				this.calendar.SetDateRange(begin, end);
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// begin time of printing time periode
	/// </summary>
	public System.DateTime GetStartTime()
	{
		return this.cboStartTime.GetTime();
	}

	public void SetStartTime(System.DateTime value)
	{
		this.cboStartTime.SetTime(value);
	}

	/// <summary>
	/// end time of printing time periode
	/// </summary>
	public DateTime GetEndTime()
	{
		return this.cboEndTime.GetTime();
	}

	public void SetEndTime(DateTime value)
	{
		this.cboEndTime.SetTime(value);
	}

	/// <summary>
	/// number of days in the chosen date range, at least one
	/// </summary>
	public int GetDayCount()
	{
		// Adding one counts both end dates, so a difference of 2 gives 3 days; Math.Max keeps the
		// result at least 1 whatever DaysBetween returns.
		return Math.Max(1, DateUtil.DaysBetween(dteStart.DateTime, dteEnd.DateTime) + 1);
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.btnPrint = new Infragistics.Win.Misc.UltraButton();
		this.btnCancel = new Infragistics.Win.Misc.UltraButton();
		this.btnPreview = new Infragistics.Win.Misc.UltraButton();
		this.grpRange = new Infragistics.Win.Misc.UltraGroupBox();
		this.cboEndTime = new TimeComboEditor();
		this.cboStartTime = new TimeComboEditor();
		this.dteEnd = new DateTimeEditor2();
		this.dteStart = new DateTimeEditor2();
		this.lblStartDate = new System.Windows.Forms.Label();
		this.lblEndDate = new System.Windows.Forms.Label();
		this.lblStartTime = new System.Windows.Forms.Label();
		this.lblEndTime = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.grpRange)).BeginInit();
		this.grpRange.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cboStartTime)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dteEnd)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dteStart)).BeginInit();
		this.SuspendLayout();
		// 
		// btnPrint
		// 
		this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btnPrint.Location = new Point(144, 110);
		this.btnPrint.Name = StringDecoder.DecodeString("7\n(34.\u0018/..54");
		this.btnPrint.TabIndex = 0;
		this.btnPrint.Text = StringDecoder.DecodeString("|\n(34.");
		this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btnCancel.DialogResult = DialogResult.Cancel;
		this.btnCancel.Location = new Point(320, 110);
		this.btnCancel.Name = StringDecoder.DecodeString("7\u001965)?\u0018/..54");
		this.btnCancel.TabIndex = 0;
		this.btnCancel.Text = StringDecoder.DecodeString("\u001965)?");
		// 
		// btnPreview
		// 
		this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.btnPreview.Location = new Point(232, 110);
		this.btnPreview.Name = StringDecoder.DecodeString("7\n(34.\n(?,3?-\u0018/..54");
		this.btnPreview.TabIndex = 0;
		this.btnPreview.Text = StringDecoder.DecodeString("");
		this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
		// 
		// grpRange
		// 
		this.grpRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.grpRange.Controls.Add(this.cboEndTime);
		this.grpRange.Controls.Add(this.cboStartTime);
		this.grpRange.Controls.Add(this.dteEnd);
		this.grpRange.Controls.Add(this.dteStart);
		this.grpRange.Controls.Add(this.lblStartDate);
		this.grpRange.Controls.Add(this.lblEndDate);
		this.grpRange.Controls.Add(this.lblStartTime);
		this.grpRange.Controls.Add(this.lblEndTime);
		this.grpRange.Location = new Point(8, 8);
		this.grpRange.Name = StringDecoder.DecodeString("7\u001E;.?)\u000E37?)");
		this.grpRange.Size = new System.Drawing.Size(384, 88);
		this.grpRange.SupportThemes = false;
		this.grpRange.TabIndex = 1;
		this.grpRange.Text = StringDecoder.DecodeString("\n(34.z\u001E;.?)u\u000E37?)");
		// 
		// cboEndTime
		// 
		((HatchStyleComboBase)this.cboEndTime).SetFlatStyle(true);
		this.cboEndTime.Location = new Point(256, 56);
		this.cboEndTime.Name = StringDecoder.DecodeString("7\u001F4>\u000E37?\u001F>3.5(");
		this.cboEndTime.Size = new System.Drawing.Size(120, 21);
		this.cboEndTime.TabIndex = 2;
		// 
		// cboStartTime
		// 
		((HatchStyleComboBase)this.cboStartTime).SetFlatStyle(true);
		this.cboStartTime.Location = new Point(72, 56);
		this.cboStartTime.Name = StringDecoder.DecodeString("7\t.;(.\u000E37?\u001F>3.5(");
		this.cboStartTime.Size = new System.Drawing.Size(120, 21);
		this.cboStartTime.TabIndex = 2;
		// 
		// dteEnd
		// 
		this.dteEnd.SetFlatStyle(true);
		this.dteEnd.Location = new Point(256, 24);
		this.dteEnd.Name = StringDecoder.DecodeString("7\u000E5\u001E;.?\u001F>3.5(");
		this.dteEnd.NullText = StringDecoder.DecodeString("\u001454?");
		this.dteEnd.Size = new System.Drawing.Size(120, 21);
		this.dteEnd.TabIndex = 1;
		// 
		// dteStart
		// 
		this.dteStart.SetFlatStyle(true);
		this.dteStart.Location = new Point(72, 24);
		this.dteStart.Name = StringDecoder.DecodeString("7\u001C(57\u001E;.?\u001F>3.5(");
		this.dteStart.NullText = StringDecoder.DecodeString("\u001454?");
		this.dteStart.Size = new System.Drawing.Size(120, 21);
		this.dteStart.TabIndex = 1;
		// 
		// lblStartDate
		// 
		this.lblStartDate.Location = new Point(16, 24);
		this.lblStartDate.Name = StringDecoder.DecodeString("");
		this.lblStartDate.Size = new System.Drawing.Size(72, 23);
		this.lblStartDate.TabIndex = 0;
		this.lblStartDate.Text = StringDecoder.DecodeString("|\u001C(57z\u001E;.?`");
		this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblEndDate
		// 
		this.lblEndDate.Location = new Point(200, 24);
		this.lblEndDate.Name = StringDecoder.DecodeString("");
		this.lblEndDate.Size = new System.Drawing.Size(72, 23);
		this.lblEndDate.TabIndex = 0;
		this.lblEndDate.Text = StringDecoder.DecodeString("|\u000E5z\u001E;.?`");
		this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblStartTime
		// 
		this.lblStartTime.Location = new Point(16, 56);
		this.lblStartTime.Name = StringDecoder.DecodeString("");
		this.lblStartTime.Size = new System.Drawing.Size(72, 23);
		this.lblStartTime.TabIndex = 0;
		this.lblStartTime.Text = StringDecoder.DecodeString("|\t.;(.z\u000E37?`");
		this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblEndTime
		// 
		this.lblEndTime.Location = new Point(200, 56);
		this.lblEndTime.Name = StringDecoder.DecodeString("");
		this.lblEndTime.Size = new System.Drawing.Size(72, 23);
		this.lblEndTime.TabIndex = 0;
		this.lblEndTime.Text = StringDecoder.DecodeString("|\u001F4>z\u000E37?`");
		this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// RangeReportForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(402, 141);
		this.Controls.Add(this.grpRange);
		this.Controls.Add(this.btnPrint);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnPreview);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.DecodeString("\r??1\u000C3?-\n(34.\u001E3;65=");
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.DecodeString("");
		((System.ComponentModel.ISupportInitialize)(this.grpRange)).EndInit();
		this.grpRange.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.cboEndTime)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cboStartTime)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dteEnd)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dteStart)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	private void btnPrint_Click(object sender, System.EventArgs e)
	{
		if (this.calendar != null)
		{
			// The calendar gets the chosen dates before the document renders it.
			this.ApplyDateRange();
			if (this.printDocument == null)
				this.printDocument = new PrintDocument();

			// The handler is added for each click and removed in finally, so repeated clicks do
			// not stack handlers on the reused document.
			this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);

			try
			{
				using(PrintDialog pd = new PrintDialog() )
				{
					pd.Document = this.printDocument;
					pd.AllowSomePages = true;
					pd.ShowNetwork = true;

					System.Windows.Forms.DialogResult DialogResult = DialogHelper.ShowDialog(pd, null);

					// Printing starts only when the printer dialog returns OK.
					if(DialogResult == System.Windows.Forms.DialogResult.OK)
						this.printDocument.Print();
				}
			}
			catch (InvalidPrinterException exc)
			{
				// Printer errors get a formatted message that includes the exception text, while
				// the next catch shows any other error's raw message.
				DialogHelper.ShowMessage(TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u00134,;63>\n(34.?(\u001F((5("), StringDecoder.DecodeString(""), exc.Message), TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u001F((5(\u0019;*.354"),StringDecoder.DecodeString("\n(34.z\u001F((5(")));
			}
			catch(Exception exc)
			{
				DialogHelper.ShowMessage(exc.Message, TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u001F((5(\u0019;*.354"),StringDecoder.DecodeString("\n(34.z\u001F((5(")));
			}
			finally
			{
				this.printDocument.PrintPage -= new PrintPageEventHandler(this.printDocument_PrintPage);
			}
		}
	}

	private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
	{
		System.DateTime begin = this.cboStartTime.GetTime() ;
		System.DateTime end = this.cboEndTime.GetTime();
		// Both times are moved onto the same fixed day, so only the time of day is compared.
		begin = new System.DateTime(2006,1,1, begin.Hour, begin.Minute, begin.Second);
		end = new System.DateTime(2006,1,1, end.Hour, end.Minute, end.Second);

		// The window is at least two hours; for example, 9:00 to 10:00 becomes 9:00 to 11:00, and
		// an end earlier than the start also becomes the start plus two hours.
		if ((end - begin).TotalHours < 2)
			end = begin.AddHours(2);

		this.calendar.PrintCalendar(e.Graphics, e.MarginBounds, begin, end);

		// The whole range is drawn on a single page.
		e.HasMorePages = false;
	}

	private void btnPreview_Click(object sender, System.EventArgs e)
	{
		if (this.calendar != null)
		{
			// Same preparation as printing, so the preview reflects the chosen dates.
			this.ApplyDateRange();
			if (this.printDocument == null)
				this.printDocument = new PrintDocument();

			this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);

			try
			{
				using(UltraPrintPreviewDialog pd = new UltraPrintPreviewDialog())
				{
					pd.Document = this.printDocument;
					// Printing from inside the preview goes through previewDialog_Printing first.
					pd.Printing  += new PrintingEventHandler(this.previewDialog_Printing);
					pd.ShowDialog();
				}
			}
			catch (InvalidPrinterException exc)
			{
				DialogHelper.ShowMessage(TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u00134,;63>\n(34.?(\u001F((5("), StringDecoder.DecodeString(""), exc.Message), TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u001F((5(\u0019;*.354"),StringDecoder.DecodeString("\n(34.z\u001F((5(")));
			}
			catch(Exception exc)
			{
				DialogHelper.ShowMessage(exc.Message, TextFormatter.Format(StringDecoder.DecodeString("\r??1\u000C3?-\u0005\n(34.\n(?,3?-\u001F((5(\u0019;*.354"),StringDecoder.DecodeString("\n(34.z\u001F((5(")));
			}
			finally
			{
				this.printDocument.PrintPage -= new PrintPageEventHandler(this.printDocument_PrintPage);
			}
		}
	}

	/// <summary>
	/// Shows the printer dialog when printing from the preview and cancels the print unless the
	/// user confirms with OK.
	/// </summary>
	private void previewDialog_Printing(object sender, PrintingEventArgs e)
	{
		using(PrintDialog pd = new PrintDialog() )
		{
			pd.Document = this.printDocument;
			pd.AllowSomePages = true;
			pd.ShowNetwork = true;

			System.Windows.Forms.DialogResult dr = DialogHelper.ShowDialog(pd, null);

			if(dr != System.Windows.Forms.DialogResult.OK)
				e.Cancel = true;
		}
	}
}
