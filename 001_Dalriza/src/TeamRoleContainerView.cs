/*
 * Hosts the team role list view in a container that also holds an Infragistics toolbars manager
 * and four toolbar dock areas. The constructor builds the designer controls first and then
 * registers the toolbars manager with the base class. The base class asks CreateChildView for the
 * content, which is a TeamRoleListView filling the space left between the dock areas.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;

/// <summary>
/// Container window that hosts the team role view.
/// </summary>
public class TeamRoleContainerView : CompositeViewContainer
{
   #region Fields
   private System.ComponentModel.Container components;
   private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
   private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea topDockArea;
   private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea rightDockArea;
   private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea leftDockArea;
   private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea bottomDockArea;
   private TeamRoleListView childView;
   #endregion

   #region Constructors
   /// <summary>
   /// Creates a TeamRoleContainerView object.
   /// </summary>
   /// <param name="oResource">Must not be null.</param>
   public TeamRoleContainerView(ViewContext oResource) : base(oResource)
   {
      // InitializeComponent creates toolbarsManager, so it has to run before the registration
      // below, which would otherwise receive null.
      InitializeComponent();

      this.RegisterToolbarsManager(toolbarsManager);
   }
   #endregion
   #region In charge

   protected override ChildView CreateChildView(ViewContext oResource)
   {
      // The child is kept in childView; Dock Fill makes it take the area the toolbar dock areas
      // leave free.
      childView = new TeamRoleListView(oResource);
      childView.Parent = this;
      childView.Dock = DockStyle.Fill;

      return childView;
   }
   #endregion

   #region NotInCharge
   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose(bool disposing)
   {
      // Only an explicit dispose releases the designer container, and with it the toolbars manager
      // created on that container.
      if (disposing == true)
      {
         if (components != null)
         {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }

   public override object ModelViewContainerId
   {
      get
      {
         return 7;
      }
   }
   #region Designer generated code
   /// <summary>
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent()
   {
      this.components = new System.ComponentModel.Container();
      this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.topDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.rightDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.leftDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.bottomDockArea = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
      this.SuspendLayout();
      // 
      // toolbarsManager
      // 
      this.toolbarsManager.DockWithinContainer = this;
      // 
      // topDockArea
      // 
      this.topDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this.topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.topDockArea.Location = new System.Drawing.Point(0, 0);
      this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
      this.topDockArea.Size = new System.Drawing.Size(0, 263);
      this.topDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // rightDockArea
      // 
      this.rightDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this.rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.rightDockArea.Location = new System.Drawing.Point(328, 0);
      this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
      this.rightDockArea.Size = new System.Drawing.Size(0, 263);
      this.rightDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // leftDockArea
      // 
      this.leftDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this.leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.leftDockArea.Location = new System.Drawing.Point(0, 0);
      this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
      this.leftDockArea.Size = new System.Drawing.Size(328, 0);
      this.leftDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // bottomDockArea
      // 
      this.bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
      this.bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this.bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
      this.bottomDockArea.Location = new System.Drawing.Point(0, 263);
      this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u001D5;6)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
      this.bottomDockArea.Size = new System.Drawing.Size(328, 0);
      this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
      // 
      // TeamRoleContainerView
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(328, 263);
      this.Controls.Add(this.topDockArea);
      this.Controls.Add(this.rightDockArea);
      this.Controls.Add(this.leftDockArea);
      this.Controls.Add(this.bottomDockArea);
      this.Name = StringDecoder.DecodeString("\u001D5;6)\u000C3?-\u001954.;34?(");
      this.Text = StringDecoder.DecodeString("\u001D5;6)");
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
      this.ResumeLayout(false);
   }
   #endregion

   #endregion

}
