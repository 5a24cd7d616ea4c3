// The frame of the panel that its designer part sets: the caption (chrome), the content area (inner)
// and the caption's buttons.
partial class TaskDetailsForm
{
	private Dalriza.Windows.Forms.FramePanel chrome = new Dalriza.Windows.Forms.FramePanel();
	private Dalriza.Windows.Forms.FramePanel inner = new Dalriza.Windows.Forms.FramePanel();

	public Dalriza.Windows.Forms.ControlBoxButtons ControlBoxButtons { get; set; }
}
