using System;
using Dalriza.Command;
using Dalriza.Record;
using System.Collections;
using ActiproSoftware.UIStudio;
using ActiproSoftware.UIStudio.TabStrip;
using Infragistics.Win.UltraWinToolbars;

// The designer fields of RecordGridTab that its code sets up and uses.
public partial class RecordGridTab
{
	private NoteItemView recordGrid;
}
