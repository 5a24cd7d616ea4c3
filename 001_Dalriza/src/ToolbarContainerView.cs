/*
 * Hosts a note editor as the child view that fills a form, with four toolbar dock areas around it
 * that share one toolbars manager. The constructor builds the controls, hands that manager to the
 * base class and only then marks the view as initialized. A find request that carries a NoteItem
 * becomes a selection by id in the editor, and any other object is declined.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Dalriza.Achieve.EFL.Notes.Types;

public class ToolbarContainerView : ToolbarViewBase, IFindObjectDisplay
{
    private IContainer components;
    private UltraToolbarsManager toolbarsManager;
    private UltraToolbarsDockArea leftDockArea;
    private UltraToolbarsDockArea rightDockArea;
    private UltraToolbarsDockArea topDockArea;
    private UltraToolbarsDockArea bottomDockArea;
    private NoteEditorView noteView;

    public ToolbarContainerView(ViewContext context, bool option) : base(context, option)
    {
        InitializeComponent();
        RegisterToolbarsManager(toolbarsManager);
        this.SetInitialized(true);
    }

    public bool ShowFindObject(object findObject)
    {
        // Null and any object that is not a NoteItem fall through to false, so the caller can
        // offer the object to another display.
        NoteItem item = findObject as NoteItem;
        if (item != null)
        {
            noteView.SelectById(item.NoteItemId);
            return true;
        }
        return false;
    }

    protected override ChildView CreateChildView(ViewContext context)
    {
        noteView = new NoteEditorView(context);
        noteView.Parent = this;
        noteView.Dock = DockStyle.Fill;
        return noteView;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public override object ModelViewContainerId
    {
        get { return 12; }
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.toolbarsManager = new UltraToolbarsManager(this.components);
        this.leftDockArea = new UltraToolbarsDockArea();
        this.rightDockArea = new UltraToolbarsDockArea();
        this.topDockArea = new UltraToolbarsDockArea();
        this.bottomDockArea = new UltraToolbarsDockArea();
        ((ISupportInitialize)this.toolbarsManager).BeginInit();
        this.SuspendLayout();
        // 
        // toolbarsManager
        // 
        this.toolbarsManager.DockWithinContainer = this;
        // 
        // leftDockArea
        // 
        this.leftDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.leftDockArea.BackColor = SystemColors.Control;
        this.leftDockArea.DockedPosition = DockedPosition.Left;
        this.leftDockArea.ForeColor = SystemColors.ControlText;
        this.leftDockArea.Location = new Point(0, 0);
        this.leftDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftDockArea.Size = new Size(0, 307);
        this.leftDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // rightDockArea
        // 
        this.rightDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.rightDockArea.BackColor = SystemColors.Control;
        this.rightDockArea.DockedPosition = DockedPosition.Right;
        this.rightDockArea.ForeColor = SystemColors.ControlText;
        this.rightDockArea.Location = new Point(376, 0);
        this.rightDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightDockArea.Size = new Size(0, 307);
        this.rightDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // topDockArea
        // 
        this.topDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.topDockArea.BackColor = SystemColors.Control;
        this.topDockArea.DockedPosition = DockedPosition.Top;
        this.topDockArea.ForeColor = SystemColors.ControlText;
        this.topDockArea.Location = new Point(0, 0);
        this.topDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.topDockArea.Size = new Size(376, 0);
        this.topDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // bottomDockArea
        // 
        this.bottomDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.bottomDockArea.BackColor = SystemColors.Control;
        this.bottomDockArea.DockedPosition = DockedPosition.Bottom;
        this.bottomDockArea.ForeColor = SystemColors.ControlText;
        this.bottomDockArea.Location = new Point(0, 307);
        this.bottomDockArea.Name = StringDecoder.DecodeString("\u0005\u00145.?)\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomDockArea.Size = new Size(376, 0);
        this.bottomDockArea.ToolbarsManager = this.toolbarsManager;
        // 
        // ToolbarContainerView
        // 
        this.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(376, 307);
        this.Controls.Add(this.leftDockArea);
        this.Controls.Add(this.rightDockArea);
        this.Controls.Add(this.topDockArea);
        this.Controls.Add(this.bottomDockArea);
        this.Name = StringDecoder.DecodeString("\u00145.?)\u000C3?-\u001954.;34?(");
        this.Text = StringDecoder.DecodeString("\u00145.?)");
        ((ISupportInitialize)this.toolbarsManager).EndInit();
        this.ResumeLayout(false);
    }
}
