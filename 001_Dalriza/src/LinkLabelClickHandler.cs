/*
 * A partial form whose constructor runs SyncItemRecord.Initialize before InitializeComponent, and
 * whose Dispose frees components only when on is true.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;

public partial class LinkLabelClickHandler : WizardForm.WizardFormAccessor {
	public LinkLabelClickHandler() {
		components = null;
		
		SyncItemRecord.Initialize();
		
		this.InitializeComponent();
	}
	
	protected override void Dispose(bool on) {
		if (on) {
			if (components != null) {
				components.Dispose();
			}
		}
		
		// Called whether or not on is true, so the base class does its own cleanup either way.
		base.Dispose(on);
	}
}
