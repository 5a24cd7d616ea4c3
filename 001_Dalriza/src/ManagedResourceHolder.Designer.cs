/// <summary>
/// The designer part of the last getting started page. The controls of the page are named nowhere
/// else in the tree, so the page is laid out as a plain page of the wizard's size.
/// </summary>
public partial class ManagedResourceHolder
{
	private System.ComponentModel.Container CmpMisc;

	private void InitializeComponent()
	{
		this.CmpMisc = new System.ComponentModel.Container();
		this.SuspendLayout();
		this.BackColor = System.Drawing.SystemColors.Window;
		this.Size = new System.Drawing.Size(800, 472);
		this.ResumeLayout(false);
	}
}
