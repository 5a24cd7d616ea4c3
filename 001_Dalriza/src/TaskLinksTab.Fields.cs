using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

// The designer fields of TaskLinksTab that its code sets up and uses.
public partial class TaskLinksTab
{
	private NoteItemView attachmentsGrid;
	private Label captionLabel;
	private UltraButton openButton;
	private UltraButton showButton;
}
