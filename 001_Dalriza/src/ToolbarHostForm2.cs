/*
 * Hosts one child view inside a form whose toolbars manager, main menu bar, hidden second toolbar
 * and four dock areas are built by InitializeComponent. The constructor builds those controls and
 * then hands the manager to the base class. CreateChildView makes the view fill the form and keeps
 * it in hostedView, which OnActivated and GetHostedView read.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

public class ToolbarHostForm2 : ToolbarViewBase {
    private System.ComponentModel.Container components;
    private UltraToolbarsManager toolbarsManager;
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    private CellColorApplier hostedView;

    public ToolbarHostForm2(ViewContext context, bool option) : base(context, option) {
        InitializeComponent();
        // This must come after InitializeComponent, because that method is what assigns
        // toolbarsManager; before it runs, the field is null.
        RegisterToolbarsManager(toolbarsManager);
    }
    protected override ChildView CreateChildView(ViewContext context) {
        hostedView = new CellColorApplier(context);
        hostedView.Parent = this;
        hostedView.Dock = DockStyle.Fill;
        return hostedView;
    }
    protected override void OnActivated(System.EventArgs e) {
        base.OnActivated(e);
        // hostedView stays null until CreateChildView runs. Focusing only when the view does not
        // already contain focus keeps a focused inner control from losing it.
        if (hostedView != null && !hostedView.ContainsFocus) {
            hostedView.Focus();
        }
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    public override object ModelViewContainerId {
        get {
            return (int)1;
        }
    }
    public CellColorApplier GetHostedView() {
        return hostedView;
    }
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        UltraToolbar mainMenuBar = new UltraToolbar(StringDecoder.DecodeString("\u0017;34\u0017?4/"));
        PopupMenuTool mainMenuTool1 = new PopupMenuTool(StringDecoder.DecodeString("\u001F>3.\u0017?4/"));
        PopupMenuTool mainMenuTool2 = new PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
        PopupMenuTool mainMenuTool3 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        UltraToolbar contextToolbar = new UltraToolbar(StringDecoder.DecodeString("\u001954.?\".\u0017?4/)"));
        PopupMenuTool contextToolbarTool = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        PopupMenuTool rootPopup1 = new PopupMenuTool(StringDecoder.DecodeString("\u001B9.354)\u0017?4/"));
        ButtonTool popup1Button1 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\n(50?9.\u001C(57\u000E?7*6;.?"));
        ButtonTool popup1Button2 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool popup1Button3 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001957*6?.?\n(50?9."));
        ButtonTool popup1Button4 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u00175,?\n(50?9."));
        ButtonTool popup1Button5 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        ButtonTool popup1Button6 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
        ButtonTool popup1Button7 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        ButtonTool popup1Button8 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool popup1Button9 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        ButtonTool rootButton1 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001957*6?.?\n(50?9."));
        ButtonTool rootButton2 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool rootButton3 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        Infragistics.Win.Appearance rootButton3Appearance = new Infragistics.Win.Appearance();
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ToolbarHostForm2));
        ButtonTool rootButton4 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool rootButton5 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u00175,?\n(50?9."));
        PopupMenuTool rootPopup2 = new PopupMenuTool(StringDecoder.DecodeString("\u000C3?-\u0017?4/"));
        ButtonTool rootButton6 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        PopupMenuTool rootPopup3 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
        ButtonTool popup3Button1 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001957*6?.?\n(50?9."));
        ButtonTool popup3Button2 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool popup3Button3 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u00175,?\n(50?9."));
        ButtonTool popup3Button4 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u001954,?(.\u000E5\u000E;)1"));
        ButtonTool popup3Button5 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001F7;36"));
        ButtonTool popup3Button6 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u000C3?-\u001B..;927?4.)"));
        PopupMenuTool rootPopup4 = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/"));
        ButtonTool popup4Button1 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\n(50?9.\u001C(57\u000E?7*6;.?"));
        ButtonTool popup4Button2 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\n(50?9.\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool popup4Button3 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\n(50?9.\u001B9.354)\u001957*6?.?\n(50?9."));
        ButtonTool popup4Button4 = new ButtonTool(StringDecoder.DecodeString("\0"));
        PopupMenuTool popup4Popup = new PopupMenuTool(StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u001B9.354)\u0017?4/"));
        ButtonTool rootButton7 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\n(50?9.\u001B9.354)\u000C3?-\u000E;)1)"));
        ButtonTool rootButton8 = new ButtonTool(StringDecoder.DecodeString("\u0005\u0005\u0019\u0002\u0005\u0005\n(50?9.\u001B9.354)\u001957*6?.?\n(50?9."));
        ButtonTool rootButton9 = new ButtonTool(StringDecoder.DecodeString("\0"));
        ButtonTool rootButton10 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\n(50?9."));
        Infragistics.Win.Appearance rootButton10Appearance = new Infragistics.Win.Appearance();
        ButtonTool rootButton11 = new ButtonTool(StringDecoder.DecodeString("\u0015/.634?\u001B9.354)\u001954,?(.\u000E5\u001D5;6"));
        Infragistics.Win.Appearance rootButton11Appearance = new Infragistics.Win.Appearance();
        ButtonTool rootButton12 = new ButtonTool(StringDecoder.DecodeString("\u001C36?\u0014?-\n(50?9.\u001C(57\u000E?7*6;.?"));
        PopupMenuTool rootPopup5 = new PopupMenuTool(StringDecoder.DecodeString("\u001F>3.\u0017?4/"));
        ButtonTool popup5Button1 = new ButtonTool(StringDecoder.DecodeString("\n(50?9.\u001B9.354)\u00175,?\n(50?9."));
        toolbarsManager = new UltraToolbarsManager(components);
        leftDockArea = new UltraToolbarsDockArea();
        rightDockArea = new UltraToolbarsDockArea();
        topDockArea = new UltraToolbarsDockArea();
        bottomDockArea = new UltraToolbarsDockArea();
        ((System.ComponentModel.ISupportInitialize)(toolbarsManager)).BeginInit();
        this.SuspendLayout();
        toolbarsManager.DesignerFlags = 1;
        toolbarsManager.DockWithinContainer = this;
        toolbarsManager.DockWithinContainerBaseType = typeof(ToolbarViewBase);
        toolbarsManager.ShowFullMenusDelay = 500;
        mainMenuBar.DockedColumn = 0;
        mainMenuBar.DockedRow = 0;
        mainMenuBar.IsMainMenuBar = true;
        mainMenuBar.NonInheritedTools.AddRange(new ToolBase[] {
                                                         mainMenuTool1,
                                                         mainMenuTool2,
                                                         mainMenuTool3});
        mainMenuBar.Text = StringDecoder.DecodeString("\u0017;34\u0017?4/");
        contextToolbar.DockedColumn = 0;
        contextToolbar.DockedRow = 1;
        contextToolbar.NonInheritedTools.AddRange(new ToolBase[] {
                                                         contextToolbarTool});
        contextToolbar.Text = StringDecoder.DecodeString("\u001954.?\".\u0017?4/)");
        contextToolbar.Visible = false;
        toolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
                                                    mainMenuBar,
                                                    contextToolbar});
        rootPopup1.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        rootPopup1.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootPopup1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        popup1Button3.InstanceProps.IsFirstInGroup = true;
        popup1Button4.InstanceProps.IsFirstInGroup = true;
        popup1Button8.InstanceProps.IsFirstInGroup = true;
        rootPopup1.Tools.AddRange(new ToolBase[] {
                                               popup1Button1,
                                               popup1Button2,
                                               popup1Button3,
                                               popup1Button4,
                                               popup1Button5,
                                               popup1Button6,
                                               popup1Button7,
                                               popup1Button8,
                                               popup1Button9});
        rootButton1.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton1.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton1.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton1.SharedProps.MergeOrder = 5;
        rootButton2.SharedProps.Caption = StringDecoder.DecodeString("\u000C3?-z|\u000E;)1)");
        rootButton2.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u000E;)1)");
        rootButton2.SharedProps.MergeOrder = 5;
        rootButton3Appearance.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?kt\u00137;=?"))));
        rootButton3.SharedProps.AppearancesSmall.Appearance = rootButton3Appearance;
        rootButton3.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton3.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton3.SharedProps.MergeOrder = 7;
        rootButton4.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton4.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton4.SharedProps.MergeOrder = 7;
        rootButton5.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton5.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton5.SharedProps.MergeOrder = 5;
        rootPopup2.SharedProps.Caption = StringDecoder.DecodeString("|\u000C3?-");
        rootPopup2.SharedProps.Category = StringDecoder.DecodeString("\u000C3?-");
        rootPopup2.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u0017?4/");
        rootButton6.SharedProps.Caption = StringDecoder.DecodeString("|\u001B..;927?4.)ttt");
        rootButton6.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton6.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton6.SharedProps.MergeOrder = 7;
        rootPopup3.SharedProps.Caption = StringDecoder.DecodeString("|\u001B9.354)");
        rootPopup3.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootPopup3.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootPopup3.SharedProps.ShowInCustomizer = false;
        rootPopup3.Tools.AddRange(new ToolBase[] {
                                             popup3Button1,
                                             popup3Button2,
                                             popup3Button3,
                                             popup3Button4,
                                             popup3Button5,
                                             popup3Button6});
        rootPopup4.SharedProps.Caption = StringDecoder.DecodeString("\u001D(3>\u001954.?\".\u0017?4/");
        rootPopup4.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        popup4Button1.InstanceProps.IsFirstInGroup = true;
        rootPopup4.Tools.AddRange(new ToolBase[] {
                                             popup4Button1,
                                             popup4Button2,
                                             popup4Button3,
                                             popup4Button4,
                                             popup4Popup});
        rootButton7.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton7.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton7.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u000C3?-z\u000E;)1)");
        rootButton7.SharedProps.MergeOrder = 1;
        rootButton8.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton8.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton8.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton8.SharedProps.MergeOrder = 1;
        rootButton8.SharedProps.ShowInCustomizer = false;
        rootButton9.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton9.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton9.SharedProps.MergeOrder = 1;
        rootButton9.SharedProps.ShowInCustomizer = false;
        rootButton10Appearance.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?ht\u00137;=?"))));
        rootButton10.SharedProps.AppearancesSmall.Appearance = rootButton10Appearance;
        rootButton10.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton10.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton10.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton10.SharedProps.MergeOrder = 7;
        rootButton11Appearance.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.DecodeString(";**?;(;49?it\u00137;=?"))));
        rootButton11.SharedProps.AppearancesSmall.Appearance = rootButton11Appearance;
        rootButton11.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton11.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton11.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootButton11.SharedProps.MergeOrder = 7;
        rootButton12.SharedProps.Caption = StringDecoder.DecodeString("");
        rootButton12.SharedProps.Category = StringDecoder.DecodeString("\u001B9.354)");
        rootButton12.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
        rootPopup5.SharedProps.Caption = StringDecoder.DecodeString("|\u001F>3.");
        rootPopup5.SharedProps.Category = StringDecoder.DecodeString("\u001F>3.");
        rootPopup5.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\u001F>3.\u0017?4/");
        rootPopup5.Tools.AddRange(new ToolBase[] {
                                               popup5Button1});
        toolbarsManager.Tools.AddRange(new ToolBase[] {
                                             rootPopup1,
                                             rootButton1,
                                             rootButton2,
                                             rootButton3,
                                             rootButton4,
                                             rootButton5,
                                             rootPopup2,
                                             rootButton6,
                                             rootPopup3,
                                             rootPopup4,
                                             rootButton7,
                                             rootButton8,
                                             rootButton9,
                                             rootButton10,
                                             rootButton11,
                                             rootButton12,
                                             rootPopup5});
        leftDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        leftDockArea.BackColor = System.Drawing.SystemColors.Control;
        leftDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
        leftDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        leftDockArea.Location = new System.Drawing.Point(0, 51);
        leftDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        leftDockArea.Size = new System.Drawing.Size(0, 212);
        leftDockArea.ToolbarsManager = toolbarsManager;
        rightDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        rightDockArea.BackColor = System.Drawing.SystemColors.Control;
        rightDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
        rightDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        rightDockArea.Location = new System.Drawing.Point(328, 51);
        rightDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        rightDockArea.Size = new System.Drawing.Size(0, 212);
        rightDockArea.ToolbarsManager = toolbarsManager;
        topDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        topDockArea.BackColor = System.Drawing.SystemColors.Control;
        topDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
        topDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        topDockArea.Location = new System.Drawing.Point(0, 0);
        topDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        topDockArea.Size = new System.Drawing.Size(328, 51);
        topDockArea.ToolbarsManager = toolbarsManager;
        bottomDockArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        bottomDockArea.BackColor = System.Drawing.SystemColors.Control;
        bottomDockArea.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
        bottomDockArea.ForeColor = System.Drawing.SystemColors.ControlText;
        bottomDockArea.Location = new System.Drawing.Point(0, 263);
        bottomDockArea.Name = StringDecoder.DecodeString("\u0005\n(50?9.\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        bottomDockArea.Size = new System.Drawing.Size(328, 0);
        bottomDockArea.ToolbarsManager = toolbarsManager;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(328, 263);
        this.Controls.Add(leftDockArea);
        this.Controls.Add(rightDockArea);
        this.Controls.Add(topDockArea);
        this.Controls.Add(bottomDockArea);
        this.Name = StringDecoder.DecodeString("\n(50?9.\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("\n(50?9.)");
        ((System.ComponentModel.ISupportInitialize)(toolbarsManager)).EndInit();
        this.ResumeLayout(false);
    }
}
