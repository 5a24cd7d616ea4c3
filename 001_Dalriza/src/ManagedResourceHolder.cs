using System.Windows.Forms;



public partial class ManagedResourceHolder : WizardForm.WizardFormAccessor
{
	public ManagedResourceHolder() : base()
	{
		this.CmpMisc = null;
		// Record data is prepared before InitializeComponent builds the interface.
		SyncItemRecord.Initialize();
		this.InitializeComponent();
	}

	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		// Only on explicit disposal (disposing true) is CmpMisc released; finalizer-driven calls
		// skip managed cleanup.
		if (disposing) {
			if (CmpMisc != null) {
				CmpMisc.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
