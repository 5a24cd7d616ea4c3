/*
 * Builds and filters an outline of result areas, projects (including goals and dreams) and tasks
 * read from the document's data store. LoadDocument stores the document, and then Rebuild clears
 * the tree and adds nodes top-down. Result areas come first, then projects under their result
 * area, then tasks under their project or result area, because each later step finds its parent
 * node by record id. Record changes from the store reach the base class's incremental handlers,
 * which call CreateRecordAddNodes here. When IsFiltering is set, GetRecords first runs FilterNode
 * over the tree to fill filterResults_, which GetRecordsNodeFilter then consults.
 */
using System;
using System.Collections;
using Dalriza.Achieve.PTA;
using Dalriza.Record;



public partial class DocumentOutlineModel : OutlineModel, IDisposable
{
	#region private global variables
	private ViewContext document_;
	private Hashtable nodeStates_ = new Hashtable();
	private bool showResultAreas_ = true;
	private bool showTasks_ = true;
	private bool showGoals_ = true;
	private bool isFiltering_ = false;
	/// <summary>
	/// Holds, for one filtering pass, the first task priority seen under each owner id, which
	/// IsOutrankedBySibling reads. It is cleared at the start of each filtering GetRecords.
	/// </summary>
	private Hashtable parentPriorities_ = new Hashtable();
	/// <summary>
	/// Maps each record id to the visibility that FilterNode computed in the current pass. Nodes
	/// that FilterNode never reached have no entry.
	/// </summary>
	private Hashtable filterResults_ = new Hashtable();
	#endregion

	#region constructors
	/// <summary>
	/// Class constructor.
	/// </summary>
	public DocumentOutlineModel() 
	{
	}
	#endregion

	#region global methods
	/// <summary>
	/// The document must be stored before Rebuild, which reads its DataStore. Rebuild(false)
	/// creates fresh nodes rather than reusing registered ones.
	/// </summary>
	public void LoadDocument(ViewContext document)
	{
		this.document_ = document;
		this.AttachFilterEvents(document);
		this.InitializeColumns();
		this.Rebuild(false);
		this.ResetOrdinalIndexCache();
	}


	public void Dispose()
	{
		if (this.document_ != null)
		{
			this.DetachFilterEvents(this.document_);
			this.document_ = null;
		}
	}
	#endregion


	/// <summary>
	/// Creates a new record of the given kind in the data store: 0 is a result area, 1 a project, 2
	/// a task, 3 a goal and 4 a dream, the last two only when the edition allows goals. Any other
	/// kind, or a refused goal kind, creates nothing and returns null. Because this hides the base
	/// ColumnAt with new, which method runs depends on the static type the caller uses.
	/// </summary>
	public new OutlineItem ColumnAt(int kind)
	{
		RecordBase record = null;
		switch (kind)
		{
			case 0:
				record = new ResultArea(this.document_.DataStore);
				break;
			case 1:
				record = new Project3(this.document_.DataStore);
				break;
			case 2:
				record = new Task(this.document_.DataStore);
				break;
			case 4:
				if (EditionManager.Features.AllowsGoals())
				{
					Project3 dream = new Project3(this.document_.DataStore);
					dream.SetDreamType(false);
					record = dream;
				}
				else
				{
					EditionManager.ShowFeatureUnavailable();
				}
				break;
			case 3:
				if (EditionManager.Features.AllowsGoals())
				{
					Project3 goal = new Project3(this.document_.DataStore);
					goal.SetGoalType(false);
					record = goal;
				}
				else
				{
					EditionManager.ShowFeatureUnavailable();
				}
				break;
		}

		if (record != null)
		{
			// The node lookup uses the id of the record just created; where the outline shows no row
			// of it (no node, zoomed elsewhere, its kind not shown) the record is taken back and null
			// is returned.
			RecordNode node = this.FindFirstNodeForRecord((Guid)record.RecordId);
			if (node != null && this.GetRecords().Contains(node.Record))
			{
				return node.Record;
			}
			record.DeleteRecord(false, true);
		}
		return null;
	}


	/// <summary>
	/// Kinds follow ColumnAt's numbering: result areas under a result area; dreams, goals and
	/// projects, in that order, under a project; tasks under a task. Anything else gets result
	/// areas.
	/// </summary>
	public int[] GetChildKinds(OutlineItem item, bool includeAll)
	{
		if (item is ResultAreaNode)
		{
			return new int[] { 0 };
		}
		if (item is ProjectNode)
		{
			return new int[] { 4, 3, 1 };
		}
		if (item is TaskOutlineRecord)
		{
			return new int[] { 2 };
		}
		return new int[] { 0 };
	}


	#region GetRecords method and related functions
	/// <summary>
	/// The caches are cleared before FilterNode so results from an earlier pass, or from records
	/// since removed, cannot carry into this one. A null ZoomRoot makes FilterNode start from Root.
	/// </summary>
	public override ArrayList GetRecords() 
	{
		if (this.IsFiltering)
		{
			this.parentPriorities_.Clear();
			this.filterResults_.Clear();
			bool isVisible = true;
			bool parentOnly = (this.Filter != null && !this.Filter.ShowParentsOfVisibleNodes);
			bool childOnly = (this.Filter != null && this.Filter.ShowChildrenOfHiddenParents);
			this.FilterNode(this.ZoomRoot, isVisible, parentOnly, childOnly);
		}
		return base.GetRecords();
	}


	/// <summary>
	/// Returns false to exclude a node and otherwise passes parentOnly through. childOnly is set to
	/// true when a hidden result area or goal is skipped, and to false for deferred records.
	/// </summary>
	public override bool GetRecordsNodeFilter(RecordNode node, bool parentOnly, ref bool childOnly)
	{
		if (node.Record != null)
		{
			// When ShowNodes is off, a deferred record's subtree is flagged and the node is
			// excluded. Any other record first clears the flags on its subtree, so flags left by
			// an earlier pass do not persist.
			if (!this.ShowNodes && node.Record.IsDeferred(this.document_))
			{
				node.SetFlagRecursive(true, true);
				childOnly = false;
				return false;
			}
			node.SetFlagRecursive(false, false);

			if (!this.ShowTasks && node.Record.IsTask)
			{
				return false;
			}
			if (!this.ShowResultAreas && node.Record.IsResultArea)
			{
				childOnly = true;
				return false;
			}
			if (!this.ShowGoals && node.Record.IsDreamOrGoal)
			{
				childOnly = true;
				return false;
			}
			if (parentOnly && this.IsFiltering)
			{
				// Only an entry that is explicitly false hides the node; a node that FilterNode
				// never visited has no entry and is not excluded here.
				object result = this.filterResults_[node.Record.RecordId];
				if (result != null && !(bool)result)
				{
					return false;
				}
			}
		}
		return parentOnly;
	}
	#endregion


	/// <summary>
	/// Removes every item whose node has an ancestor that is also in the list. Example: for A, B
	/// under A, and C, only B is removed. Removals are collected first because removing from an
	/// ArrayList while enumerating it throws.
	/// </summary>
	public static void RemoveNestedRecords(ArrayList records)
	{
		ArrayList nested = new ArrayList();
		Hashtable nodes = new Hashtable();
		foreach (OutlineItem item in records)
		{
			nodes[item.Node] = true;
		}

		foreach (OutlineItem item in records)
		{
			for (RecordNode parent = item.Node.Parent; parent != null; parent = parent.Parent)
			{
				if (nodes.ContainsKey(parent))
				{
					nested.Add(item);
					break;
				}
			}
		}

		foreach (object item in nested)
		{
			records.Remove(item);
		}
	}


	/// <summary>
	/// Returns whether the node ends up visible and records that in filterResults_. A node without
	/// a record, such as the root, only recurses into its children and counts as visible.
	/// </summary>
	protected bool FilterNode(RecordNode node, bool isVisible, bool parentOnly, bool childOnly)
	{
		if (node == null)
		{
			node = this.Root;
			if (node == null)
			{
				return false;
			}
		}

		if (node.Record == null)
		{
			foreach (RecordNode child in node.Children)
			{
				this.FilterNode(child, isVisible, parentOnly, childOnly);
			}
			return true;
		}

		// PassesFilter may change showChildren, which decides further down whether the children of
		// a failing node are still filtered.
		bool showChildren = childOnly;
		bool passes = node.PassesFilter(isVisible, parentOnly, ref showChildren);
		Guid id = (Guid)node.Record.RecordId;
		bool visible = passes;

		TaskOutlineRecord taskRecord = node.Record as TaskOutlineRecord;
		if (taskRecord != null)
		{
			TaskRecord task = taskRecord.GetTask();
			// These task checks form one chain. A completed task, or a task in range Ds when
			// HideLowPriorityTasks is on, is hidden. With ShowLockedTasksOnly, only tasks with
			// locked children stay. The sibling priority ranking runs only when none of these
			// apply and the node passed.
			if (task.IsCompleted)
			{
				visible = false;
			}
			else if (this.document_.Settings.Outline.HideLowPriorityTasks && RecordBase.GetPriorityRange(task.Priority) == PriorityRange.Ds)
			{
				visible = false;
			}
			else if (this.document_.Settings.Outline.ShowLockedTasksOnly)
			{
				if (!taskRecord.HasLockedChildren())
				{
					visible = false;
				}
			}
			else if (passes)
			{
				// Only the highest priority task below each parent stays visible
				Guid ownerId = task.ParentTaskId;
				if (!RecordBase.IsValidId(ownerId))
				{
					ownerId = task.ProjectId;
					if (!RecordBase.IsValidId(ownerId))
					{
						ownerId = task.ResultAreaId;
					}
				}
				if (this.IsOutrankedBySibling(ownerId, task.Priority))
				{
					visible = false;
				}
			}
		}

		// Children are visited only while this node is still visible. All of them are visited even
		// after one turns out visible, so each gets its own filterResults_ entry.
		if (visible)
		{
			bool anyChildVisible = false;
			foreach (RecordNode child in node.Children)
			{
				if (this.FilterNode(child, isVisible, parentOnly, childOnly))
				{
					anyChildVisible = true;
				}
			}

			if (node.Record.IsResultArea)
			{
				if (this.document_.Settings.Outline.HideEmptyResultAreas)
				{
					visible = anyChildVisible;
				}
			}
			else if (taskRecord != null)
			{
				// A task that has child tasks stays visible only when one of its children does.
				// Completion is checked again after the children were visited.
				if (taskRecord.GetTask().GetChildTaskCount() > 0)
				{
					visible = anyChildVisible;
				}
				if (taskRecord.GetTask().IsCompleted)
				{
					visible = false;
				}
			}

			// This low-priority check applies to every record kind, not only to tasks.
			if (this.document_.Settings.Outline.HideLowPriorityTasks && RecordBase.GetPriorityRange(((RecordBase)node.Record).GetPriority()) == PriorityRange.Ds)
			{
				visible = false;
			}
		}
		else if (showChildren)
		{
			// A hidden node whose children should still show has them filtered too. Their results
			// are recorded but do not change this node's visibility.
			foreach (RecordNode child in node.Children)
			{
				this.FilterNode(child, isVisible, parentOnly, childOnly);
			}
		}

		this.filterResults_[id] = visible;
		return visible;
	}


	/// <summary>
	/// The first task seen under an owner fixes the reference priority. A later task with a
	/// numerically larger priority is outranked; any other is not, and it does not change the
	/// stored value. Example: priorities 2, 3 and 1 in visit order give visible, hidden and
	/// visible, with 2 still stored. The outcome therefore depends on the order of the children.
	/// </summary>
	private bool IsOutrankedBySibling(Guid ownerId, int priority)
	{
		if (this.parentPriorities_.ContainsKey(ownerId))
		{
			return (int)this.parentPriorities_[ownerId] < priority;
		}
		this.parentPriorities_[ownerId] = priority;
		return false;
	}


	/// <summary>
	/// Marks every registered node, builds the tree with filter and sorter cleared, and prunes the
	/// nodes the build left orphaned. It then restores the filter and sorter, which applies both
	/// across the tree again. With reuseNodes true, existing nodes are taken from the id table
	/// instead of being created.
	/// </summary>
	protected void Rebuild(bool reuseNodes)
	{
		this.InvalidateAllNodes();
		this.IsBusy = true;
		// The filter and sorter are saved because SetOptions and SetSorter below replace them with
		// null during the build.
		INodeVisibility filter = this.Filter;
		OutlineSorter sorter = this.Sorter;
		try
		{
			this.RefreshRoot();
			this.SetOptions(null, false);
			this.SetSorter(null, false);
			if (this.ShowResultAreas)
			{
				this.BuildResultAreas(reuseNodes);
			}
			this.BuildProjects(reuseNodes);
			if (this.ShowTasks)
			{
				this.BuildTasks(reuseNodes);
			}
			this.PruneInvalidNodes();
			this.SetOptions(filter, false);
			this.SetSorter(sorter, false);
		}
		finally
		{
			// IsBusy is cleared even when the build throws; the Reset notification is raised only
			// after a successful build.
			this.IsBusy = false;
		}
		this.OnOutlineChanged(ResetChangeArgs);
	}


	#region result areas
	protected void BuildResultAreas(bool reuseNodes)
	{
		ArrayList resultAreas = ((DataSetBase)this.document_.DataStore).TableOf(DataSetBase.RecordType.ResultAreasTable).Select((RecordSelectCriteria)null);
		RecordNode node;
		foreach (ResultArea resultArea in resultAreas)
		{
			// Only top-level result areas start here; nested ones are placed by
			// BuildChildResultAreas.
			if (!resultArea.HasPotentialParentInCollection())
			{
				node = this.GetOrCreateResultAreaNode(resultArea, reuseNodes);
				this.AddNode(node);
				this.BuildChildResultAreas(resultArea, node, reuseNodes);
			}
		}
	}


	protected void BuildChildResultAreas(ResultArea resultArea, RecordNode node, bool reuseNodes)
	{
		// A reused node keeps its old children, so they are detached before the current child
		// result areas are inserted.
		node.DetachChildren();
		RecordNode childNode;
		foreach (ResultArea child in resultArea.ChildResultAreas)
		{
			childNode = this.GetOrCreateResultAreaNode(child, reuseNodes);
			node.Children.InsertNode(childNode, this.Sorter);
			this.BuildChildResultAreas(child, childNode, reuseNodes);
		}
	}


	protected RecordNode GetOrCreateResultAreaNode(ResultArea resultArea, bool reuseNodes)
	{
		RecordNode node = null;
		if (reuseNodes)
		{
			node = this.FindFirstNodeForRecord(resultArea.ResultAreaId);
		}
		if (node == null)
		{
			node = new RecordNode(this);
			// The ResultAreaNode is created with the node and not kept here; the node is what the
			// caller inserts.
			new ResultAreaNode(node, resultArea);
		}
		return node;
	}
	#endregion


	#region projects
	protected void BuildProjects(bool reuseNodes)
	{
		ArrayList projects = ((DataSetBase)this.document_.DataStore).TableOf(DataSetBase.RecordType.ProjectsTable).Select((RecordSelectCriteria)null);
		RecordNode node;
		Guid resultAreaId;
		bool showNode;
		RecordNode parentNode;
		foreach (Project3 project in projects)
		{
			if (!project.HasPotentialParentInCollection())
			{
				node = null;
				resultAreaId = project.ResultAreaId;
				// Goals and dreams are shown only when ShowGoals is on; plain projects are always
				// shown.
				showNode = this.ShowGoals || project.ProjectType == ProjectGoalType.Project;
				if (showNode)
				{
					node = this.GetOrCreateProjectNode(project, reuseNodes);
					if (RecordBase.IsValidId(resultAreaId))
					{
						parentNode = this.FindFirstNodeForRecord(resultAreaId);
						if (parentNode != null)
						{
							parentNode.Children.InsertNode(node, this.Sorter);
						}
						else
						{
							this.AddNode(node);
						}
					}
					else
					{
						this.AddNode(node);
					}
					// Children are detached here because BuildChildProjects and BuildProjectTasks
					// insert the current ones again.
					node.DetachChildren();
				}
				// Called even for a hidden project, in which case BuildChildProjects hangs the
				// children on the project's result area node, or on the root.
				this.BuildChildProjects(project, node, reuseNodes);
				if (showNode && this.ShowTasks && node != null)
				{
					this.BuildProjectTasks(project, node, reuseNodes);
				}
			}
		}
	}


	protected void BuildChildProjects(Project3 project, RecordNode node, bool reuseNodes)
	{
		if (node == null)
		{
			Guid resultAreaId = project.ResultAreaId;
			if (RecordBase.IsValidId(resultAreaId))
			{
				node = this.FindFirstNodeForRecord(resultAreaId);
			}
		}

		bool showNode;
		RecordNode childNode;
		foreach (Project3 child in project.ChildProjects)
		{
			showNode = this.ShowGoals || child.ProjectType == ProjectGoalType.Project;
			childNode = null;
			if (showNode)
			{
				childNode = this.GetOrCreateProjectNode(child, reuseNodes);
				if (node != null)
				{
					node.Children.InsertNode(childNode, this.Sorter);
				}
				else
				{
					this.AddNode(childNode);
				}
				childNode.DetachChildren();
			}
			else
			{
				// A hidden child passes its parent's node on, so its own children attach to the
				// nearest shown ancestor.
				childNode = node;
			}
			this.BuildChildProjects(child, childNode, reuseNodes);
			if (showNode && this.ShowTasks)
			{
				this.BuildProjectTasks(child, childNode, reuseNodes);
			}
		}
	}


	protected void BuildProjectTasks(Project3 project, RecordNode node, bool reuseNodes)
	{
		RecordNode taskNode;
		foreach (TaskRecord task in project.Tasks)
		{
			// Only top-level tasks attach to the project node; subtasks follow through
			// BuildChildTasks. The node must not be null here.
			if (task.IsTopLevelInProject())
			{
				taskNode = this.GetOrCreateTaskNode(task, reuseNodes);
				node.Children.InsertNode(taskNode, this.Sorter);
				this.BuildChildTasks(task, taskNode, reuseNodes);
			}
		}
	}


	protected RecordNode GetOrCreateProjectNode(Project3 project, bool reuseNodes)
	{
		RecordNode node = null;
		if (reuseNodes)
		{
			node = this.FindFirstNodeForRecord(project.ProjectId);
		}
		if (node == null)
		{
			node = new RecordNode(this);
			new ProjectNode(node, project);
		}
		return node;
	}
	#endregion


	#region tasks
	protected void BuildTasks(bool reuseNodes)
	{
		ArrayList tasks = ((DataSetBase)this.document_.DataStore).TableOf(DataSetBase.RecordType.TasksTable).Select((RecordSelectCriteria)null);
		RecordNode node;
		Guid resultAreaId;
		RecordNode parentNode;
		foreach (TaskRecord task in tasks)
		{
			// Tasks that belong to a project were placed by BuildProjectTasks. Only top-level
			// tasks without a project are handled here, under their result area node or the root.
			if (!RecordBase.IsValidId(task.ProjectId) && !task.HasPotentialParentInCollection())
			{
				node = this.GetOrCreateTaskNode(task, reuseNodes);
				resultAreaId = task.ResultAreaId;
				if (RecordBase.IsValidId(resultAreaId))
				{
					parentNode = this.FindFirstNodeForRecord(resultAreaId);
					if (parentNode != null)
					{
						parentNode.Children.InsertNode(node, this.Sorter);
					}
					else
					{
						this.AddNode(node);
					}
				}
				else
				{
					this.AddNode(node);
				}
				this.BuildChildTasks(task, node, reuseNodes);
			}
		}
	}


	protected void BuildChildTasks(TaskRecord task, RecordNode node, bool reuseNodes)
	{
		node.DetachChildren();
		RecordNode childNode;
		foreach (TaskRecord child in task.ChildTasks)
		{
			childNode = this.GetOrCreateTaskNode(child, reuseNodes);
			node.Children.InsertNode(childNode, this.Sorter);
			this.BuildChildTasks(child, childNode, reuseNodes);
		}
	}


	protected RecordNode GetOrCreateTaskNode(TaskRecord task, bool reuseNodes)
	{
		RecordNode node = null;
		if (reuseNodes)
		{
			node = this.FindFirstNodeForRecord(task.TaskId);
		}
		if (node == null)
		{
			node = new RecordNode(this);
			new TaskOutlineRecord(node, task);
		}
		return node;
	}
	#endregion


	/// <summary>
	/// Returns a list with at most one node; a record of any other type gives an empty list, not
	/// null.
	/// </summary>
	protected override ArrayList CreateRecordAddNodes(GridRecord record, bool reuseNodes)
	{
		ArrayList nodes = new ArrayList(1);
		if (record is ResultArea)
		{
			RecordNode node = this.GetOrCreateResultAreaNode((ResultArea)record, reuseNodes);
			if (node != null)
			{
				nodes.Add(node);
			}
		}
		else if (record is Project3)
		{
			RecordNode node = this.GetOrCreateProjectNode((Project3)record, reuseNodes);
			if (node != null)
			{
				nodes.Add(node);
			}
		}
		else if (record is TaskRecord)
		{
			RecordNode node = this.GetOrCreateTaskNode((TaskRecord)record, reuseNodes);
			if (node != null)
			{
				nodes.Add(node);
			}
		}
		return nodes;
	}


	public override ViewContext Document
	{
		get { return this.document_; }
	}


	public Hashtable NodeStates
	{
		get { return this.nodeStates_; }
	}


	public bool ShowResultAreas
	{
		get { return this.showResultAreas_; }
		set { this.showResultAreas_ = value; }
	}


	public bool ShowTasks
	{
		get { return this.showTasks_; }
		set { this.showTasks_ = value; }
	}


	public bool ShowGoals
	{
		get { return this.showGoals_; }
		set { this.showGoals_ = value; }
	}


	public bool IsFiltering
	{
		get { return this.isFiltering_; }
		set { this.isFiltering_ = value; }
	}


	#region record change handlers
	/// <summary>
	/// All three record kinds share HandleRecordChange in the base class.
	/// </summary>
	private void OnResultAreaChanged(object sender, RecordChangedArgs e)
	{
		this.HandleRecordChange(e);
	}

	private void OnProjectChanged(object sender, RecordChangedArgs e)
	{
		this.HandleRecordChange(e);
	}

	private void OnTaskChanged(object sender, RecordChangedArgs e)
	{
		this.HandleRecordChange(e);
	}
	#endregion
}
