using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Lets the user choose a result area from a tree of the result areas handed in
/// (LoadResultAreaTree); children hang under their parent result area.
/// </summary>
public class ResultAreaDialog : Form
{
	private Label promptLabel;
	private TreeView resultAreaTree;
	private Button btnOK;
	private Button btnCancel;

	public ResultAreaDialog()
	{
		promptLabel = new Label();
		resultAreaTree = new TreeView();
		btnOK = new Button();
		btnCancel = new Button();
		promptLabel.SetBounds(12, 9, 260, 30);
		resultAreaTree.SetBounds(12, 42, 260, 190);
		resultAreaTree.HideSelection = false;
		resultAreaTree.NodeMouseDoubleClick += delegate { if (IsResultAreaSelected()) { DialogResult = DialogResult.OK; } };
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Text = "OK";
		btnOK.SetBounds(116, 240, 75, 23);
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Text = "Cancel";
		btnCancel.SetBounds(197, 240, 75, 23);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		ClientSize = new System.Drawing.Size(284, 275);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		Controls.Add(promptLabel);
		Controls.Add(resultAreaTree);
		Controls.Add(btnOK);
		Controls.Add(btnCancel);
	}

	/// <summary>Fills the tree with the result areas, each under its parent; expandAll opens every branch.</summary>
	public void LoadResultAreaTree(ICollection resultAreas, bool expandAll)
	{
		resultAreaTree.BeginUpdate();
		resultAreaTree.Nodes.Clear();
		Hashtable nodes = new Hashtable();
		ArrayList areas = new ArrayList();
		foreach (object item in resultAreas)
		{
			ResultAreaBase area = item as ResultAreaBase;
			if (area == null)
				continue;
			TreeNode node = new TreeNode(area.Name);
			node.Tag = area;
			nodes[area.ResultAreaId] = node;
			areas.Add(area);
		}
		foreach (ResultAreaBase area in areas)
		{
			TreeNode parent = (TreeNode)nodes[area.ParentResultAreaId];
			if (parent != null && area.ParentResultAreaId != area.ResultAreaId)
				parent.Nodes.Add((TreeNode)nodes[area.ResultAreaId]);
			else
				resultAreaTree.Nodes.Add((TreeNode)nodes[area.ResultAreaId]);
		}
		if (expandAll)
			resultAreaTree.ExpandAll();
		resultAreaTree.EndUpdate();
	}

	public void SetPromptText(string text)
	{
		promptLabel.Text = text;
	}

	public bool IsResultAreaSelected()
	{
		return resultAreaTree.SelectedNode != null;
	}

	public Guid GetSelectedResultAreaId()
	{
		TreeNode node = resultAreaTree.SelectedNode;
		return node != null ? ((ResultAreaBase)node.Tag).ResultAreaId : Guid.Empty;
	}
}
