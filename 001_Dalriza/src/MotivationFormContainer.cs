/*
 * Hosts a MotivationForm together with a toolbars manager that has dock areas on all four sides.
 * The constructor builds the toolbar controls, then registers the manager with the base view.
 * CreateChildView keeps the form it creates in a field, so MotivationView returns null until that
 * call has run.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// Container view that hosts a MotivationForm together with its toolbars.
/// </summary>
public class MotivationFormContainer : ToolbarViewBase
{

	public MotivationFormContainer(ViewContext host, bool isEmbedded) : base(host, isEmbedded)
	{
		InitializeComponent();
		RegisterToolbarsManager(m_toolbars);
	}

	#region Protected Methods

	protected override ChildView CreateChildView(ViewContext host)
	{
		m_childView = new MotivationForm(host);
		m_childView.Parent = this;
		m_childView.Dock = DockStyle.Fill;
		return m_childView;
	}

	protected override void Dispose(bool disposing)
	{
		// Only the component container is disposed here; the toolbars manager was created with it
		// as its container.
		if (disposing && m_components != null)
			m_components.Dispose();
		base.Dispose(disposing);
	}

	#endregion

	#region Properties

	public override object ModelViewContainerId
	{
		get { return 4; }
	}

	public MotivationForm MotivationView
	{
		get { return m_childView; }
	}

	#endregion

	#region Initialization Code

	private void InitializeComponent()
	{
		m_components = new System.ComponentModel.Container();
		m_toolbars = new UltraToolbarsManager(m_components);
		m_dockAreaLeft = new UltraToolbarsDockArea();
		m_dockAreaRight = new UltraToolbarsDockArea();
		m_dockAreaTop = new UltraToolbarsDockArea();
		m_dockAreaBottom = new UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(m_toolbars)).BeginInit();
		this.SuspendLayout();

		m_toolbars.DockWithinContainer = this;

		m_dockAreaLeft.BackColor = System.Drawing.SystemColors.Control;
		m_dockAreaLeft.DockedPosition = DockedPosition.Left;
		m_dockAreaLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		m_dockAreaLeft.Location = new System.Drawing.Point(0, 0);
		m_dockAreaLeft.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		m_dockAreaLeft.Size = new System.Drawing.Size(0, 263);
		m_dockAreaLeft.ToolbarsManager = m_toolbars;

		m_dockAreaRight.BackColor = System.Drawing.SystemColors.Control;
		m_dockAreaRight.DockedPosition = DockedPosition.Right;
		m_dockAreaRight.ForeColor = System.Drawing.SystemColors.ControlText;
		m_dockAreaRight.Location = new System.Drawing.Point(328, 0);
		m_dockAreaRight.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		m_dockAreaRight.Size = new System.Drawing.Size(0, 263);
		m_dockAreaRight.ToolbarsManager = m_toolbars;

		m_dockAreaTop.BackColor = System.Drawing.SystemColors.Control;
		m_dockAreaTop.DockedPosition = DockedPosition.Top;
		m_dockAreaTop.ForeColor = System.Drawing.SystemColors.ControlText;
		m_dockAreaTop.Location = new System.Drawing.Point(0, 0);
		m_dockAreaTop.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		m_dockAreaTop.Size = new System.Drawing.Size(328, 0);
		m_dockAreaTop.ToolbarsManager = m_toolbars;

		m_dockAreaBottom.BackColor = System.Drawing.SystemColors.Control;
		m_dockAreaBottom.DockedPosition = DockedPosition.Bottom;
		m_dockAreaBottom.ForeColor = System.Drawing.SystemColors.ControlText;
		m_dockAreaBottom.Location = new System.Drawing.Point(0, 263);
		m_dockAreaBottom.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		m_dockAreaBottom.Size = new System.Drawing.Size(328, 0);
		m_dockAreaBottom.ToolbarsManager = m_toolbars;

		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(328, 263);
		this.Controls.Add(m_dockAreaLeft);
		this.Controls.Add(m_dockAreaRight);
		this.Controls.Add(m_dockAreaTop);
		this.Controls.Add(m_dockAreaBottom);
		this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;)");
		((System.ComponentModel.ISupportInitialize)(m_toolbars)).EndInit();
		this.ResumeLayout(false);
	}

	private UltraToolbarsManager m_toolbars;
	private UltraToolbarsDockArea m_dockAreaLeft;
	private UltraToolbarsDockArea m_dockAreaRight;
	private UltraToolbarsDockArea m_dockAreaTop;
	private UltraToolbarsDockArea m_dockAreaBottom;
	private System.ComponentModel.Container m_components;
	private MotivationForm m_childView;

	#endregion

}
