/*
 * Form that hosts a DocumentView over a ViewContext, beneath an Infragistics toolbar manager
 * docked through four edge dock areas. The constructor creates the designer controls, binds the
 * document, registers the toolbar manager with the base form, initializes editors and finally
 * builds the page. The page's view fills the space the dock areas leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

public partial class DocumentViewForm : ToolbarDocumentForm, IModelViewContainer
{
    private System.ComponentModel.Container components;
    private UltraToolbarsManager ultraToolbarsManager;
    private UltraToolbarsDockArea leftToolbarsDockArea;
    private UltraToolbarsDockArea rightToolbarsDockArea;
    private UltraToolbarsDockArea topToolbarsDockArea;
    private UltraToolbarsDockArea bottomToolbarsDockArea;
    private DocumentView documentView;

    /// <summary>Constructor.</summary>
    public DocumentViewForm(ViewContext document, bool enableContextMenus)
    {
        // Must run first: it creates ultraToolbarsManager, which the registration two lines below
        // needs.
        this.InitializeComponent();
        SetDocument(document);
        base.RegisterToolbarsManager(ultraToolbarsManager);
        InitializeEditors(true);
        // Runs after SetDocument, since the page is built from GetDocument.
        InitializePage();
    }

    /// <summary>Returns whether find is reasonable for a given object.</summary>
    public bool ShowFindObject(Object objectToBeFound)
    {
        // Returns true for every object, null included.
        return true;
    }

    /// <summary>Will create the actual widgets.</summary>
    protected DocumentView CreateDocumentView(ViewContext document)
    {
        // Widgets:
        documentView = new DocumentView(document);

        // Embedding the view to build the page:
        documentView.Parent = this;
        // Fill takes the client area left after the docked toolbar areas.
        documentView.Dock = DockStyle.Fill;

        return documentView;
    }

    /// <summary>Builds the page: the life plan view over the document.</summary>
    protected override void InitializePage()
    {
        // Each call creates a new view and replaces the documentView field.
        CreateDocumentView(GetDocument());
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose( disposing );
    }

    /// <summary>Derived class specific for whether the pages supports a container.</summary>
    public override object ModelViewContainerId
    {
        get { return 16; }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ultraToolbarsManager = new UltraToolbarsManager(this.components);
        this.leftToolbarsDockArea = new UltraToolbarsDockArea();
        this.rightToolbarsDockArea = new UltraToolbarsDockArea();
        this.topToolbarsDockArea = new UltraToolbarsDockArea();
        this.bottomToolbarsDockArea = new UltraToolbarsDockArea();
        ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
        this.SuspendLayout();
        //
        // ultraToolbarsManager
        //
        this.ultraToolbarsManager.DesignerFlags = 1;
        this.ultraToolbarsManager.DockWithinContainer = this;
        this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
        //
        // leftToolbarsDockArea
        //
        this.leftToolbarsDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.leftToolbarsDockArea.BackColor = SystemColors.Control;
        this.leftToolbarsDockArea.DockedPosition = DockedPosition.Left;
        this.leftToolbarsDockArea.ForeColor = SystemColors.ControlText;
        this.leftToolbarsDockArea.Location = new Point(0, 0);
        this.leftToolbarsDockArea.Name = StringDecoder.DecodeString("\u0005\u00163<?\n6;4\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u0016?<.");
        this.leftToolbarsDockArea.Size = new Size(0, 263);
        this.leftToolbarsDockArea.ToolbarsManager = this.ultraToolbarsManager;
        //
        // rightToolbarsDockArea
        //
        this.rightToolbarsDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.rightToolbarsDockArea.BackColor = SystemColors.Control;
        this.rightToolbarsDockArea.DockedPosition = DockedPosition.Right;
        this.rightToolbarsDockArea.ForeColor = SystemColors.ControlText;
        this.rightToolbarsDockArea.Location = new Point(292, 0);
        this.rightToolbarsDockArea.Name = StringDecoder.DecodeString("\u0005\u00163<?\n6;4\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00083=2.");
        this.rightToolbarsDockArea.Size = new Size(0, 263);
        this.rightToolbarsDockArea.ToolbarsManager = this.ultraToolbarsManager;
        //
        // topToolbarsDockArea
        //
        this.topToolbarsDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.topToolbarsDockArea.BackColor = SystemColors.Control;
        this.topToolbarsDockArea.DockedPosition = DockedPosition.Top;
        this.topToolbarsDockArea.ForeColor = SystemColors.ControlText;
        this.topToolbarsDockArea.Location = new Point(0, 0);
        this.topToolbarsDockArea.Name = StringDecoder.DecodeString("\u0005\u00163<?\n6;4\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u000E5*");
        this.topToolbarsDockArea.Size = new Size(292, 0);
        this.topToolbarsDockArea.ToolbarsManager = this.ultraToolbarsManager;
        //
        // bottomToolbarsDockArea
        //
        this.bottomToolbarsDockArea.AccessibleRole = AccessibleRole.Grouping;
        this.bottomToolbarsDockArea.BackColor = SystemColors.Control;
        this.bottomToolbarsDockArea.DockedPosition = DockedPosition.Bottom;
        this.bottomToolbarsDockArea.ForeColor = SystemColors.ControlText;
        this.bottomToolbarsDockArea.Location = new Point(0, 263);
        this.bottomToolbarsDockArea.Name = StringDecoder.DecodeString("\u0005\u00163<?\n6;4\u000C3?-\u001954.;34?(\u0005\u000E5568;()\u0005\u001E591\u0005\u001B(?;\u0005\u00185..57");
        this.bottomToolbarsDockArea.Size = new Size(292, 0);
        this.bottomToolbarsDockArea.ToolbarsManager = this.ultraToolbarsManager;
        //
        // DocumentViewForm
        //
        this.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(292, 263);
        this.Controls.Add(this.leftToolbarsDockArea);
        this.Controls.Add(this.rightToolbarsDockArea);
        this.Controls.Add(this.topToolbarsDockArea);
        this.Controls.Add(this.bottomToolbarsDockArea);
        this.Name = StringDecoder.DecodeString("\u00163<?\n6;4\u000C3?-\u001954.;34?(");
        this.Text = "";
        ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
        this.ResumeLayout(false);
    }
}
