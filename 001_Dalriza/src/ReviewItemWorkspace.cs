/*
 * ReviewItemWorkspace is a toolbar workspace that hosts a ReviewItemListView filling its area. The
 * constructor builds the components before it registers the toolbars manager, because the manager
 * exists only after InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

public class ReviewItemWorkspace : ToolbarViewBase
{
	#region Components

	private System.ComponentModel.Container components;
	private UltraToolbarsManager toolbarsManager;
	private UltraToolbarsDockArea leftDockArea;
	private UltraToolbarsDockArea rightDockArea;
	private UltraToolbarsDockArea topDockArea;
	private UltraToolbarsDockArea bottomDockArea;

	#endregion

	#region Local Members

	private ReviewItemListView listView;

	#endregion

	#region Constructors

	public ReviewItemWorkspace( ViewContext context, bool flag ) : base( context, flag )
	{
		InitializeComponent( );
		RegisterToolbarsManager( toolbarsManager );
	}

	#endregion

	#region Methods

	protected override ChildView CreateChildView( ViewContext context )
	{
		listView = new ReviewItemListView( context );
		listView.Parent = this;
		listView.Dock = DockStyle.Fill;
		return listView;
	}

	/// <summary>
	/// Disposes the designer container, which owns the toolbars manager, before the base class
	/// cleans up.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
			components.Dispose( );

		base.Dispose( disposing );
	}

	/// <summary>
	/// Matches the container id 11 that ReviewItem reports from FindDisplayViewContainerId.
	/// </summary>
	public override object ModelViewContainerId
	{
		get
		{
			return 11;
		}
	}

	#endregion

	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
		this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
		this.SuspendLayout();
		// 
		// toolbarsManager
		// 
		this.toolbarsManager.DockWithinContainer = this;
		// 
		// leftDockArea
		// 
		this.leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
		this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.leftDockArea.Location = new System.Drawing.Point(0, 0);
		this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0015(=;43 ?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
		this.leftDockArea.Size = new System.Drawing.Size(0, 263);
		this.leftDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// rightDockArea
		// 
		this.rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
		this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.rightDockArea.Location = new System.Drawing.Point(292, 0);
		this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0015(=;43 ?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
		this.rightDockArea.Size = new System.Drawing.Size(0, 263);
		this.rightDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// topDockArea
		// 
		this.topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.topDockArea.Location = new System.Drawing.Point(0, 0);
		this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0015(=;43 ?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
		this.topDockArea.Size = new System.Drawing.Size(292, 0);
		this.topDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// bottomDockArea
		// 
		this.bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
		this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
		this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
		this.bottomDockArea.Location = new System.Drawing.Point(0, 263);
		this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001C36?\u0015(=;43 ?(\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
		this.bottomDockArea.Size = new System.Drawing.Size(292, 0);
		this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
		// 
		// ReviewItemWorkspace
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(292, 263);
		this.Controls.Add(this.leftDockArea);
		this.Controls.Add(this.rightDockArea);
		this.Controls.Add(this.topDockArea);
		this.Controls.Add(this.bottomDockArea);
		this.Name = StringDecoder.DecodeString("\u001C36?\u0015(=;43 ?(\u000C3?-\u001954.;34?(");
		this.Text = StringDecoder.DecodeString("\u001C36?z\u0015(=;43 ?(");
		((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
