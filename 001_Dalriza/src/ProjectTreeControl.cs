/*
 * Shows the lineage of one entry in a read-only tree as a single nested chain of nodes.
 * RebuildNodes clears the tree and picks the first entry in the list, or the given selection when
 * the list is empty. It walks up that entry's result areas to the top-most one and adds them root
 * first, each under the one before. It then adds every entry of the list in order, each as the
 * child of the node added just before it, so one rebuild never makes a branch. ClearNodes empties
 * the same tree.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Dalriza.Achieve.PTA;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;


/// <summary>The tree of result areas, goals and projects above the
/// current selection</summary>
public class ProjectTreeControl : System.Windows.Forms.UserControl
{
	private UltraTree ultraTree1;
	private System.Windows.Forms.ImageList imageList1;
	private System.ComponentModel.IContainer components;

	#region Constructor stuff

	public ProjectTreeControl()
	{
		InitializeComponent();
	}

	#endregion

	#region Public functions

	/// <summary>Clears the tree of goals and projects</summary>
	public void ClearNodes()
	{
		ultraTree1.Nodes.Clear();
	}

	/// <summary>Sets the list of goal-projects shown in the tree control</summary>
	/// <param name="goalPact">The currently selected entry,
	/// which might be null</param>
	/// <param name="lists">An arraylist of <see cref="TaskChooserEntry"/>s.</param>
	public void RebuildNodes(TaskChooserEntry goalPact, ArrayList lists)
	{
		ultraTree1.Nodes.Clear();

		UltraTreeNode newNode;
		UltraTreeNode parentNode = null;

		TaskChooserEntry mayLookAtThis = goalPact;

		// When the list has entries, its first entry decides the result areas and goalPact is not
		// looked at; goalPact only counts for an empty list.
		if(lists.Count > 0)
			mayLookAtThis = (TaskChooserEntry)lists[0];

		ResultArea parentResArea = null;

		// If there is an entry to look at, then take a look at its parent hierarchy
		// so that we can show it's lineage all the way back to the parent-most result area
		if(mayLookAtThis != null)
		{
			if(mayLookAtThis.IsProject)
			{
				Project3 proj = (Project3)mayLookAtThis.EntryRecord;
				if(proj != null)
					parentResArea = proj.ResultArea;
			}
			else
			{
				TaskRecord gp = mayLookAtThis.EntryRecord as TaskRecord;
				if(gp != null)
					parentResArea = gp.DirectResultArea;
			}
		}

		ArrayList parentResAreaList = new ArrayList();
		// Areas are collected from the nearest one upwards. For example, area C under B under A
		// gives [C, B, A]; the reverse below turns this into [A, B, C], so the top-most area
		// becomes the root node.
		while(parentResArea != null)
		{
			parentResAreaList.Add(parentResArea);
			parentResArea = parentResArea.ParentResultArea;
		}

		parentResAreaList.Reverse();

		foreach(ResultArea ra in parentResAreaList)
		{
			Guid raTId = ra.ResultAreaId;
			newNode = new UltraTreeNode(raTId.ToString(), ra.Name);
			newNode.Override.NodeAppearance.Image = 2;
			if(parentNode != null)
				parentNode.Nodes.Add(newNode);
			else
				ultraTree1.Nodes.Add(newNode);

			parentNode = newNode;
		}
		
		// Go through all the entries passed in, adding each one
		// as a child of the previous one
		foreach (TaskChooserEntry gp in lists)
		{
			Guid id = gp.Id;
			newNode = new UltraTreeNode(id.ToString(), gp.ParentTreeDisplayText);
			
			// The image index comes from the project type. A project whose record is not a
			// Project3 gets 0, a project type other than the three cases leaves the image unset,
			// and a non-project entry gets 1.
			if(gp.IsProject)
			{
				Project3 proj = gp.EntryRecord as Project3;
				if(proj != null)
				{
					switch (proj.ProjectType)
					{
						case ProjectGoalType.Dream:
							newNode.Override.NodeAppearance.Image = 3;
							break;
						case ProjectGoalType.Goal:
							newNode.Override.NodeAppearance.Image = 4;
							break;
						case ProjectGoalType.Project:
							newNode.Override.NodeAppearance.Image = 0;
							break;
					}
				}
				else
					newNode.Override.NodeAppearance.Image = 0;
			}
			else
			{
				newNode.Override.NodeAppearance.Image = 1;
			}

			// Called after the image is chosen, so the entry can still change the node's look.
			gp.AdjustParentTreeAppearance(newNode);

			if(parentNode != null)
			{
				parentNode.Nodes.Add(newNode);
				parentNode.Expanded = true;
			}
			else
				ultraTree1.Nodes.Add(newNode);

			parentNode = newNode;
		}

		ultraTree1.ExpandAll();
	}

	#endregion

	#region Private functions

	/// <summary>Clean up any resources being used.</summary>
	protected override void Dispose( bool disposing )
	{
		// components is disposed only when disposing is true, not on the finalizer path.
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectTreeControl));
		this.ultraTree1 = new UltraTree();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
		this.SuspendLayout();
		// 
		// ultraTree1
		// 
		this.ultraTree1.AllowDrop = true;
		this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ultraTree1.HideSelection = false;
		this.ultraTree1.HotTracking = false;
		this.ultraTree1.ImageList = this.imageList1;
		this.ultraTree1.Location = new System.Drawing.Point(0, 0);
		this.ultraTree1.Name = StringDecoder.DecodeString("7\n;(?4.\u000E(??");
		this.ultraTree1.ShowLines = false;
		override1.AllowCopy = Infragistics.Win.DefaultableBoolean.False;
		override1.AllowCut = Infragistics.Win.DefaultableBoolean.False;
		override1.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
		override1.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
		override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
		this.ultraTree1.Override = override1;
		this.ultraTree1.ShowRootLines = false;
		this.ultraTree1.Size = new System.Drawing.Size(144, 224);
		this.ultraTree1.TabIndex = 0;
		// 
		// imageList1
		// 
		this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringDecoder.DecodeString(""))));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// ProjectTreeControl
		// 
		this.Controls.Add(this.ultraTree1);
		this.Name = StringDecoder.DecodeString("\u001F4.(#\n;(?4.\u000E(??");
		this.Size = new System.Drawing.Size(144, 224);
		((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
		this.ResumeLayout(false);
	}

	#endregion
}
