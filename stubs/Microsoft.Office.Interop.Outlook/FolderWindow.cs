// Part of the stand-in for Microsoft.Office.Interop.Outlook (mail client interop, not in the tree): the small windows of the
// in-memory mail client - a folder window (MAPIFolder.Display, the active explorer), a mail window and the folder picker.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    internal class FolderWindow : Form
    {
        internal static FolderWindow Open;

        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        private readonly List<OutlookItem> shown = new List<OutlookItem>();

        private FolderWindow(MAPIFolder folder)
        {
            Text = folder.Name;
            Controls.Add(list);
            foreach (OutlookItem item in folder.Items)
            {
                shown.Add(item);
                list.Items.Add(item.Subject);
            }
            FormClosed += (s, e) => { if (Open == this) Open = null; };
        }

        internal static void Show(MAPIFolder folder)
        {
            if (Open != null) Open.Close();
            Open = new FolderWindow(folder);
            Open.Show();
        }

        internal List<OutlookItem> SelectedItems()
        {
            List<OutlookItem> items = new List<OutlookItem>();
            foreach (int i in list.SelectedIndices) items.Add(shown[i]);
            return items;
        }

        internal static void ShowMail(MailItem mail, bool modal)
        {
            Form form = new Form { Text = mail.Subject };
            form.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = mail.Body, ScrollBars = ScrollBars.Vertical });
            if (modal)
            {
                using (form) form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }

        internal static MAPIFolder Pick(MAPIFolder root)
        {
            using (Form form = new Form { Text = "Select Folder" })
            {
                TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(tree);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                tree.Nodes.Add(Node(root));
                tree.ExpandAll();
                if (form.ShowDialog() == DialogResult.OK && tree.SelectedNode != null)
                {
                    return (MAPIFolder)tree.SelectedNode.Tag;
                }
                return null;
            }
        }

        private static TreeNode Node(MAPIFolder folder)
        {
            TreeNode node = new TreeNode(folder.Name) { Tag = folder };
            foreach (MAPIFolder sub in folder.Folders.List) node.Nodes.Add(Node(sub));
            return node;
        }
    }
}
