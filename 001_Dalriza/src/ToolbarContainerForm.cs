/*
 * A toolbar-hosting form whose child view is a ScheduleFormView filling its client area. The
 * constructor builds a toolbar manager with four dock areas and registers it with the base.
 * CreateChildView creates the schedule view, parents and docks it, and keeps it in m_detail_page.
 * ModelViewContainerId is fixed at 10.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win;
using System.ComponentModel;
using Dalriza.WeekView;

public class ToolbarContainerForm : ToolbarViewBase
{
	private System.ComponentModel.IContainer m_Components;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_layout_tbm;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_left;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_right;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_top;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea dock_area_bottom;
	private ScheduleFormView m_detail_page;

	public ToolbarContainerForm(ViewContext Team, bool NewRecord) : base(Team, NewRecord)
	{
		InitializeComponent();
		// This must follow InitializeComponent, which is where the manager is created.
		RegisterToolbarsManager(m_layout_tbm);
	}

	protected override ChildView CreateChildView(ViewContext Team)
	{
		m_detail_page = new ScheduleFormView(Team);
		// Setting Parent adds the view to this form's controls. Fill docking then gives it the
		// space the dock areas leave.
		m_detail_page.Parent = this;
		m_detail_page.Dock = DockStyle.Fill;
		return m_detail_page;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (m_Components != null))
		{
			// This also disposes the toolbar manager, which was created with this container.
			m_Components.Dispose();
		}
		base.Dispose(disposing);
	}

	public override object ModelViewContainerId
	{
		get
		{
			return 10;
		}
	}

	private void InitializeComponent()
	{
		this.m_Components = new System.ComponentModel.Container();
		this.m_layout_tbm = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.m_Components);
		this.dock_area_left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.dock_area_bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.m_layout_tbm)).BeginInit();
		this.SuspendLayout();
		// 
		// m_layout_tbm
		// 
		this.m_layout_tbm.DockWithinContainer = this;
		// 
		// dock_area_left
		// 
		this.dock_area_left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_left.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.dock_area_left.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_left.Location = new System.Drawing.Point(0, 0);
		this.dock_area_left.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.dock_area_left.Size = new System.Drawing.Size(0, 263);
		this.dock_area_left.ToolbarsManager = this.m_layout_tbm;
		// 
		// dock_area_right
		// 
		this.dock_area_right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_right.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.dock_area_right.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_right.Location = new System.Drawing.Point(292, 0);
		this.dock_area_right.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.dock_area_right.Size = new System.Drawing.Size(0, 263);
		this.dock_area_right.ToolbarsManager = this.m_layout_tbm;
		// 
		// dock_area_top
		// 
		this.dock_area_top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_top.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.dock_area_top.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_top.Location = new System.Drawing.Point(0, 0);
		this.dock_area_top.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.dock_area_top.Size = new System.Drawing.Size(292, 0);
		this.dock_area_top.ToolbarsManager = this.m_layout_tbm;
		// 
		// dock_area_bottom
		// 
		this.dock_area_bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.dock_area_bottom.BackColor = System.Drawing.SystemColors.Control;
		this.dock_area_bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.dock_area_bottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.dock_area_bottom.Location = new System.Drawing.Point(0, 263);
		this.dock_area_bottom.Name = StringDecoder.DecodeString("\u0005\u000E37?\u00192;(.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.dock_area_bottom.Size = new System.Drawing.Size(292, 0);
		this.dock_area_bottom.ToolbarsManager = this.m_layout_tbm;
		// 
		// ToolbarContainerForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(292, 263);
		this.Controls.Add(this.dock_area_left);
		this.Controls.Add(this.dock_area_right);
		this.Controls.Add(this.dock_area_top);
		this.Controls.Add(this.dock_area_bottom);
		this.Name = StringDecoder.DecodeString("\u000E37?\u00192;(.\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u000E37?z\u00192;(.)");
		((System.ComponentModel.ISupportInitialize)(this.m_layout_tbm)).EndInit();
		this.ResumeLayout(false);
	}
}
