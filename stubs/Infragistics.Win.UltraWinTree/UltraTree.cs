// Stand-in for Infragistics.Win.UltraWinTree (vendor control library, not in the tree) over TreeView: UltraTree,
// UltraTreeNode, Override, the enumerations and the AfterActivate event types, with the members this tree calls.
// Node appearances (image index, colours, font) are put on the nodes whenever the application goes idle.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { Default, None, Single, Extended }

    public enum SortType { Default, None, Ascending, Descending }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { Node = node; }

        public UltraTreeNode Node { get; private set; }
    }

    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

    /// <summary>Settings of a tree or of one node.</summary>
    public class Override
    {
        private SortType sort;
        private DefaultableBoolean labelEdit;
        internal TreeView Tree;

        public Appearance NodeAppearance { get; set; } = new Appearance();

        public Appearance ActiveNodeAppearance { get; set; }

        public Appearance SelectedNodeAppearance { get; set; }

        public DefaultableBoolean AllowCopy { get; set; }

        public DefaultableBoolean AllowCut { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public DefaultableBoolean AllowPaste { get; set; }

        public DefaultableBoolean LabelEdit
        {
            get { return labelEdit; }
            set { labelEdit = value; if (Tree != null) Tree.LabelEdit = value == DefaultableBoolean.True; }
        }

        public SelectType SelectionType { get; set; }

        public SortType Sort
        {
            get { return sort; }
            set { sort = value; if (Tree != null) Tree.Sorted = value == SortType.Ascending; }
        }
    }

    public class UltraTreeNode : TreeNode
    {
        public UltraTreeNode(string key, string text) : base(text)
        {
            Name = key;
            Override = new Override();
        }

        /// <summary>This node's own settings.</summary>
        public Override Override { get; private set; }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        internal void ApplyAppearance()
        {
            Appearance a = Override.NodeAppearance;
            if (a == null) return;
            if (a.Image is int && ImageIndex != (int)a.Image) ImageIndex = SelectedImageIndex = (int)a.Image;
            if (a.HasPropertyBeenSet(AppearancePropFlags.ForeColor) && ForeColor != a.ForeColor) ForeColor = a.ForeColor;
            if (a.HasPropertyBeenSet(AppearancePropFlags.BackColor) && BackColor != a.BackColor) BackColor = a.BackColor;
            if (TreeView != null && NodeFont == null)
            {
                Font f = a.FontData.CreateFont(TreeView.Font);
                if (f != null) NodeFont = f;
            }
        }
    }

    public class UltraTree : TreeView, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        private Override settings = new Override();
        private readonly TreeElement element;
        private bool gettingFocus;
        private bool creatingHandle;

        public UltraTree()
        {
            settings.Tree = this;
            element = new TreeElement(this);
        }

        public event AfterNodeChangedEventHandler AfterActivate;

        public Override Override
        {
            get { return settings; }
            set
            {
                settings = value ?? new Override();
                settings.Tree = this;
                LabelEdit = settings.LabelEdit == DefaultableBoolean.True;
                Sorted = settings.Sort == SortType.Ascending;
            }
        }

        /// <summary>The node that has the focus (the selected node).</summary>
        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode as UltraTreeNode; }
            set { SelectedNode = value; }
        }

        /// <summary>The element tree of the control: its expansion indicators can be found by position.</summary>
        public ControlUIElementBase UIElement
        {
            get
            {
                element.DirtyChildElements();
                element.VerifyChildElements();
                return element;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterActivate != null && !gettingFocus && !creatingHandle) AfterActivate(this, new NodeEventArgs(e.Node as UltraTreeNode));
        }

        // Mono's TreeView selects the node set before its window existed only as the window is
        // created; the vendor's tree activated that node when it was set.
        protected override void CreateHandle()
        {
            creatingHandle = true;
            try
            {
                base.CreateHandle();
            }
            finally
            {
                creatingHandle = false;
            }
        }

        // Mono's TreeView selects its first node as it gets the focus; the vendor's tree activates
        // none then.
        protected override void OnGotFocus(EventArgs e)
        {
            gettingFocus = true;
            try
            {
                base.OnGotFocus(e);
            }
            finally
            {
                gettingFocus = false;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.Idle += ApplyAppearances;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.Idle -= ApplyAppearances;
            base.OnHandleDestroyed(e);
        }

        private void ApplyAppearances(object sender, EventArgs e)
        {
            Apply(Nodes);
        }

        private static void Apply(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                UltraTreeNode n = node as UltraTreeNode;
                if (n != null) n.ApplyAppearance();
                Apply(node.Nodes);
            }
        }

        /// <summary>The tree's element: one expansion indicator child per visible node that has children.</summary>
        private class TreeElement : ControlUIElementBase
        {
            private readonly UltraTree tree;

            public TreeElement(UltraTree tree) : base(tree, tree) { this.tree = tree; }

            protected override void PositionChildElements()
            {
                ChildElements.Clear();
                for (TreeNode node = tree.TopNode; node != null && node.Bounds.Top < tree.ClientSize.Height; node = node.NextVisibleNode)
                {
                    if (node.Nodes.Count == 0) continue;
                    int y = node.Bounds.Top + node.Bounds.Height / 2, left = -1, right = -1;
                    for (int x = 0; x < node.Bounds.Left; x++)
                    {
                        if (tree.HitTest(x, y).Location == TreeViewHitTestLocations.PlusMinus)
                        {
                            if (left < 0) left = x;
                            right = x;
                        }
                    }
                    if (left >= 0)
                    {
                        ChildElements.Add(new Indicator(this, node) { Rect = new Rectangle(left, node.Bounds.Top, right - left + 1, node.Bounds.Height) });
                    }
                }
            }
        }

        private class Indicator : ExpansionIndicatorUIElement
        {
            private readonly TreeNode node;

            public Indicator(Infragistics.Win.UIElement parent, TreeNode node) : base(parent) { this.node = node; }

            public override bool IsOpen { get { return node.IsExpanded; } }

            protected override void Toggle() { node.Toggle(); }
        }
    }
}
