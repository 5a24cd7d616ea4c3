/*
 * A toolbar host form that wraps a WishListView as its child view and exposes it through
 * GetGridView. The constructor builds the toolbar manager and its four dock areas, then registers
 * the manager with the base class. CreateChildView makes the list view, docks it to fill this form
 * and keeps the reference; GetGridView returns null until that happens.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

/// <summary>
/// This form provides the main wishes view.
/// </summary>
public class WishViewHost : ToolbarViewBase
{
	private System.ComponentModel.Container components;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarMgr;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockLeft;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockRight;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockTop;
	private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockBottom;
	private WishListView _ChildView;

	public WishViewHost(ViewContext context, bool portable) : base(context, portable)
	{
		InitializeComponent();

		// Registration uses the manager that InitializeComponent creates, so this call has to come
		// after it.
		RegisterToolbarsManager(toolbarMgr);
	}

	protected override ChildView CreateChildView(ViewContext context)
	{
		_ChildView = new WishListView(context);
		_ChildView.Parent = this;
		_ChildView.Dock = DockStyle.Fill;
		return _ChildView;
	}

	/// <summary>
	/// Disposes the component container, which owns the toolbar manager, only on explicit disposal.
	/// The base then releases the rest.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();					
			}
		}
		base.Dispose( disposing );
	}

	public override object ModelViewContainerId
	{
		get
		{
			return 4;
		}
	}

	public WishListView GetGridView()
	{
		return _ChildView;
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// This method initializes the contents of the WishesForm.
	/// Its existence is due to the Windows Forms Designer.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		toolbarMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( components );
		DockLeft = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		DockRight = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		DockTop = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		DockBottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.toolbarMgr)).BeginInit();
		this.SuspendLayout();
		// 
		// toolbarMgr
		// 
		this.toolbarMgr.DockWithinContainer = this;
		// 
		// DockLeft
		// 
		this.DockLeft.BackColor = System.Drawing.SystemColors.Control;
		this.DockLeft.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.DockLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DockLeft.Location = new System.Drawing.Point(0, 0);
		this.DockLeft.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.DockLeft.Size = new System.Drawing.Size(0, 263);
		this.DockLeft.ToolbarsManager = this.toolbarMgr;
		// 
		// DockRight
		// 
		this.DockRight.BackColor = System.Drawing.SystemColors.Control;
		this.DockRight.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.DockRight.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DockRight.Location = new System.Drawing.Point(328, 0);
		this.DockRight.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.DockRight.Size = new System.Drawing.Size(0, 263);
		this.DockRight.ToolbarsManager = this.toolbarMgr;
		// 
		// DockTop
		// 
		this.DockTop.BackColor = System.Drawing.SystemColors.Control;
		this.DockTop.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.DockTop.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DockTop.Location = new System.Drawing.Point(0, 0);
		this.DockTop.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.DockTop.Size = new System.Drawing.Size(328, 0);
		this.DockTop.ToolbarsManager = this.toolbarMgr;
		// 
		// DockBottom
		// 
		this.DockBottom.BackColor = System.Drawing.SystemColors.Control;
		this.DockBottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.DockBottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.DockBottom.Location = new System.Drawing.Point(0, 263);
		this.DockBottom.Name = StringDecoder.DecodeString("\u0005\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.DockBottom.Size = new System.Drawing.Size(328, 0);
		this.DockBottom.ToolbarsManager = this.toolbarMgr;
		// 
		// WishesForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(328, 263);
		this.Controls.Add(this.DockLeft);
		this.Controls.Add(this.DockRight);
		this.Controls.Add(this.DockTop);
		this.Controls.Add(this.DockBottom);
		this.Name = StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;)");
		((System.ComponentModel.ISupportInitialize)(this.toolbarMgr)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
