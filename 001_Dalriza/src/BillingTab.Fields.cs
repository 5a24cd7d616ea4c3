using System;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections;
using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

// The designer fields of BillingTab that its code sets up and uses.
public partial class BillingTab
{
	private System.Windows.Forms.TextBox billingInfoBox;
	private System.Windows.Forms.Label bottomDockArea;
	private System.Windows.Forms.TextBox companyBox;
	private System.Windows.Forms.Label companyLabel;
	private System.Windows.Forms.Label headerLabel;
	private System.Windows.Forms.TextBox mileageBox;
	private System.Windows.Forms.Label mileageLabel;
	private RecordTextEditor notesEditor;
}
