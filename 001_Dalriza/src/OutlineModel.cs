/*
 * Keeps an outline tree of RecordNode objects under an invisible root, together with its columns,
 * an optional filter and sorter, and a zoom node that narrows what GetRecords returns.
 * m_recordNodeTable maps each record id to its node, or to an ArrayList when several nodes show
 * the same record. A lookup that misses walks the tree once to fill the table again. Record
 * changes enter through HandleRecordChange, which adds, reinserts, refreshes or detaches nodes and
 * raises OutlineChanged. Subclasses supply nodes for new records through CreateRecordAddNodes and
 * can exclude rows through GetRecordsNodeFilter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Dalriza.Achieve.Outline;


public class OutlineModel
{
	private RecordNode m_root;
	private RecordNode m_zoomNode;
	private INodeVisibility m_filter;
	private OutlineSorter m_sorter;

	private ArrayList m_columns = new ArrayList(10);
	private Hashtable m_propTable = new Hashtable(10);
	/// <summary>
	/// Each value is either a single RecordNode or an ArrayList of RecordNode, and every reader of
	/// the table handles both shapes.
	/// </summary>
	private Hashtable m_recordNodeTable = new Hashtable();
	private bool m_isBusy = false;
	/// <summary>
	/// Holds the nodes to reparent on the next Refresh with checkParentingMismatch;
	/// ProcessParentingMismatches empties it.
	/// </summary>
	private ArrayList m_parentingMismatchNodes = new ArrayList();
	/// <summary>
	/// True only while ProcessParentingMismatches enumerates the list, so AddParentingMismatchNode
	/// leaves the list untouched during that time.
	/// </summary>
	private bool m_foldingParentingMismatchNodes   = false;
	private bool m_showNodes  = true;


	public OutlineModel() 
	{
		m_root = new RecordNode(this);
	}




	/// <summary>
	/// Unlike ResetTree, this keeps the zoom node and the id table, so a later rebuild can still
	/// find and reuse nodes.
	/// </summary>
	public void RefreshRoot()
	{
		m_root.DetachChildren();
	}



	public void ResetTree()
	{
		m_root.DetachChildren();
		m_zoomNode = null;
		m_recordNodeTable.Clear();
	}




	// Retrieves a collection of all visible nodes in the order the nodes
	// appear in the outline.
	public virtual ArrayList GetRecords() 
	{
		ArrayList outlineRecords = new ArrayList();
		bool isVisible = true;
		// parentOnly is true when the filter does not show the parents of visible nodes; without a
		// filter, both flags are false.
		bool parentOnly = (m_filter != null && !m_filter.ShowParentsOfVisibleNodes);
		bool childOnly = (m_filter != null && m_filter.ShowChildrenOfHiddenParents);

		// When zoomed, only the zoom node's subtree is collected, passing false as the third
		// argument; otherwise each top-level child is collected with true.
		if (m_zoomNode != null)
		{
			m_zoomNode.CollectVisible(0, outlineRecords, false, isVisible, parentOnly, childOnly);
		}
		else 
		{
			foreach (RecordNode node in m_root.Children)
			{
				node.CollectVisible(0, outlineRecords, true, isVisible, parentOnly, childOnly);
			}
		}

		return outlineRecords;
	}



	/// <summary>
	/// Builds one FieldPropertyDescriptor per column, in m_columns order.
	/// </summary>
	public PropertyDescriptorCollection BuildColumnDescriptors(PropertyDescriptor[] descriptors)
	{
		PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);
	
		foreach (FieldDefinition field in m_columns)
		{
			FieldPropertyDescriptor fieldProp = new FieldPropertyDescriptor(field);
			props.Add(fieldProp);
		}
		return props;
	}




	/// <summary>
	/// A column already in the list is ignored. m_propTable is keyed by Name so FindColumn can
	/// resolve filters by field name.
	/// </summary>
	public void AddColumn(FieldDefinition column)
	{
		if (m_columns.Contains(column) == false)
		{
			m_columns.Add(column);
			m_propTable[column.Name] = column;
		}
	}




	public void RemoveColumn(FieldDefinition column)
	{
		m_columns.Remove(column);
		m_propTable.Remove(column.Name);
	}




	/// <summary>
	/// Returns null for a name that has no column.
	/// </summary>
	public FieldDefinition FindColumn(string name)
	{
		return (FieldDefinition) m_propTable[name];
	}




	public FieldDefinition ColumnAt(int index)
	{
		return (FieldDefinition) m_columns[index];
	}




	public void AddNode(RecordNode child)
	{
		m_root.Children.InsertNode(child, m_sorter);
	}




	public void AddNode(RecordNode child, OutlineSorter sorter)
	{
		m_root.Children.InsertNode(child, sorter);
	}




	public void SetOptions(INodeVisibility filter, bool notify)
	{
		m_filter = filter;
		ApplyOptionsToNodes(null);
		if (notify)
		{
			OnOutlineChanged(ResetChangeArgs);
		}
	}




	public void SetSorter(OutlineSorter sorter, bool notify)
	{
		m_sorter = sorter;
		ApplySorterToNodes(null);
		if (notify)
		{
			OnOutlineChanged(ResetChangeArgs);
		}
	}




	/// <summary>
	/// The steps run in a fixed order: reparenting, then filtering, then sorting. A Reset
	/// notification is raised whatever flags are passed.
	/// </summary>
	public void Refresh(bool checkParentingMismatch, bool applyFilter, bool applySorter)
	{
		if (checkParentingMismatch)
		{
			ProcessParentingMismatches();
		}
		if (applyFilter)
		{
			ApplyOptionsToNodes(null);
		}
		if (applySorter)
		{
			ApplySorterToNodes(null);
		}
		OnOutlineChanged(ResetChangeArgs);
	}



	
	/// <summary>
	/// Looks up the id at most twice. On a miss with a valid id, RefreshRecordNodes walks the tree
	/// and registers the matching nodes, and the second pass reads the table again. If the walk
	/// finds nothing, or the id is invalid, null is returned. A multi-node result is the list
	/// stored in the table itself.
	/// </summary>
	public ArrayList FindNodesForRecord(Guid id)
	{
		for (int i=0; i<2; i++)
		{
			object value = m_recordNodeTable[id];

			#region ArrayList
			ArrayList nodes = value as ArrayList;

			// Node(s) already exist
			if (nodes != null)
			{
				return nodes;
			}
			#endregion

			#region Single node
			// Node already exist
			if (value != null)
			{
				ArrayList nodeList = new ArrayList(1);
				nodeList.Add(value);
				return nodeList;
			}

			#endregion

			if (RecordBase.IsValidId(id) == false)
			{
				break;
			}

			if (RefreshRecordNodes(id, null) == false)
			{
				return null;
			}
		}
		
		return null;
	}




	/// <summary>
	/// Uses the same two-pass lookup as FindNodesForRecord, returning the first node of a list and
	/// null for an empty list.
	/// </summary>
	public RecordNode FindFirstNodeForRecord(Guid id)
	{
		for (int i=0; i<2; i++)
		{
			object value = m_recordNodeTable[id];

			#region RecordNode
			RecordNode node = value as RecordNode;
			// Node already exist
			if (node != null)
			{
				return node;
			}
			#endregion

			#region ArrayList
			if (value != null)
			{
				ArrayList nodes = (ArrayList)value;
				// Element already exist
				if (nodes.Count > 0)
				{
					return (RecordNode) nodes[0];
				}
				return null;
			}

			#endregion

			if (RecordBase.IsValidId(id) == false)
			{
				break;
			}

			if (RefreshRecordNodes(id, null) == false)
			{
				return null;
			}
		}
		
		return null;
	}



	public bool MoveNode(RecordNode node, RecordNode from, RecordNode to)
	{
		// A null from stands for the root; when from equals to, false is returned and nothing
		// changes.
		if (from == null)
		{
			from = m_root;
		}
		if (from == to)
		{
			return false;
		}

		from.Children.InsertNode(node, m_sorter);

		return true;
	}




	public void DetachNode(RecordNode node)
	{
		// Also drops the node from pending reparenting and sets IsSelected, the same flag
		// InvalidateAllNodes sets on every node.
		node.ResetOrdinalCache();
		if (m_parentingMismatchNodes != null)
		{
			m_parentingMismatchNodes.Remove(node);
		}
		node.IsSelected = true;
	}




	/// <summary>
	/// A null node clears the zoom; either way, a Reset notification follows.
	/// </summary>
	public virtual void Zoom(RecordNode node)
	{
		if (node != null)
		{
			m_zoomNode = node;
		}
		else 
		{
			m_zoomNode = null;
		}

		OnOutlineChanged(ResetChangeArgs);
	}




	public virtual void ZoomOut()
	{
		// Does nothing when not zoomed. A zoom node directly under the root, or without a parent,
		// zooms out fully; otherwise the zoom moves to its parent.
		if (m_zoomNode != null)
		{
			RecordNode parent = m_zoomNode.Parent;
			if (parent == null || parent ==  this.Root)
			{
				Zoom(null);
			}
			else 
			{
				Zoom(parent);
			}
		}
	}




	public virtual void AddParentingMismatchNode(RecordNode parentMismatchedNode)
	{
		if (m_foldingParentingMismatchNodes == false)
		{
			// Add only to list and don't change parent-child relationship since the list will be enumerated
			m_parentingMismatchNodes.Add(parentMismatchedNode);
		}
	}




	/// <summary>
	/// The base model excludes nothing and passes parentOnly through; subclasses override this to
	/// hide nodes.
	/// </summary>
	public virtual bool GetRecordsNodeFilter(RecordNode node, bool parentOnly, ref bool childOnly)
	{
		return parentOnly;
	}



	// Event used to indicate that the outline tree content has changed.  The sender will 
	// be this model, and the OutlineChangedEventArgs argument will indicate what changed.
	public event ItemEventHandler OutlineChanged;


	// Raises the OutlineChanged event.
	protected virtual void OnOutlineChanged(OutlineChangedEventArgs args) 
	{
		if (OutlineChanged != null)
		{
			OutlineChanged(this, args);
		}
	}




	// ----------- internal methods ------------------- //

	internal void RegisterNodeForRecord(RecordNode node, OutlineItem record)
	{
		// The first node for an id is stored alone. A second, different node turns the entry into
		// a two-element list, and further nodes are appended once each. Registering the same node
		// again changes nothing.
		object value = m_recordNodeTable[record.Record.RecordId];
		if (value == null)
		{
			m_recordNodeTable[record.Record.RecordId] = node;
		}
		else 
		{
			if (value is RecordNode)
			{
				// if two nodes map to same id, then store an array list
				if (value.Equals(node) == false)
				{
					ArrayList array = new ArrayList(2);
					m_recordNodeTable[record.Record.RecordId] = array;
					array.Add(value);
					array.Add(node);
				}
				// else the map is already in at this node id, nothing to need to do
			}
			else 
			{
				ArrayList array = (ArrayList) value;
				if (array.Contains(node) == false)
				{
					array.Add(node);
				}
			}
		}
	}




	internal void UnregisterNodeForRecord(RecordNode node, OutlineItem record)
	{
		// A single-node entry is removed outright; a list entry loses this node and is removed
		// once it is empty.
		if (record != null)
		{
			object id = record.Record.RecordId;
			object value = m_recordNodeTable[id];

			if (value is RecordNode)
			{
				m_recordNodeTable.Remove(id);
			}
			else 
			{
				if (value != null)
				{
					ArrayList array = value as ArrayList;
					if (array != null)
					{
						array.Remove(node);
						if (array.Count == 0)
						{
							m_recordNodeTable.Remove(id);
						}
					}
				}
			}
		}
	}

	
	
	/// <summary>
	/// Sets IsSelected on every registered node, including each node of a list entry.
	/// </summary>
	protected void InvalidateAllNodes()
	{
		RecordNode node;
		ArrayList list;
		foreach (DictionaryEntry entry in m_recordNodeTable)
		{
			node = entry.Value as RecordNode;
			if (node != null)
			{
				node.IsSelected = true;
			}
			else 
			{
				list = entry.Value as ArrayList;
				if (list != null)
				{
					foreach (RecordNode n in list)
					{
						n.IsSelected = true;
					}
				}
			}
		}
	}




	/// <summary>
	/// Drops orphaned nodes from the table. A single entry, or a list whose nodes are all orphaned,
	/// loses its key; otherwise only the orphaned nodes leave the list. Keys are removed after the
	/// scan because a Hashtable cannot change while it is enumerated. Example: a list [A orphaned,
	/// B] keeps only B.
	/// </summary>
	protected void PruneInvalidNodes()
	{
		RecordNode node;
		ArrayList removeList = new ArrayList();
		ArrayList list, removeList2;
		foreach (DictionaryEntry entry in m_recordNodeTable)
		{
			node = entry.Value as RecordNode;
			if (node != null)
			{
				if (node.IsOrphaned)
				{
					removeList.Add(entry);
				}
			}
			else 
			{
				list = entry.Value as ArrayList;
				if (list != null)
				{
					removeList2 = new ArrayList();
                    
					// Identify those nodes that need to be removed from list
					foreach (RecordNode n in list)
					{
						if (n.IsOrphaned)
						{
							removeList2.Add(n);
						}
					}
					// If all nodes are to be removed, remove the entire hashtable entry
					if (removeList2.Count == list.Count)
					{
						removeList.Add(entry);
					}
					else 
					{
						// Otherwise remove individual nodes from list
						foreach (RecordNode n in removeList2)
						{
							list.Remove(n);
						}
					}
				}
			}
		}
		foreach (DictionaryEntry entry in removeList)
		{
			m_recordNodeTable.Remove(entry.Key);
		}
	}




	protected void ProcessParentingMismatches()
	{
		if (m_parentingMismatchNodes.Count > 0)
		{
			// Set before enumerating so that AddParentingMismatchNode ignores additions made
			// during the loop. The finally block resets it even if reparenting throws, but the
			// list is cleared only when every node was processed.
			m_foldingParentingMismatchNodes   = true;
			try 
			{
				foreach (RecordNode node in m_parentingMismatchNodes)
				{
					node.ReparentIfNeeded(false);
				}
				m_parentingMismatchNodes.Clear();
			}
			finally
			{
				m_foldingParentingMismatchNodes = false;
			}
		}
	}




	protected void ApplyOptionsToNodes(RecordNode startingNode)
	{
		if (startingNode == null)
		{
			foreach (RecordNode node in m_root.Children)
			{
				node.ApplyVisibility(m_filter, true);
			}
		}
		else 
		{
			startingNode.ApplyVisibility(m_filter, true);
		}
	}




	/// <summary>
	/// A null start sorts from the root itself, while ApplyOptionsToNodes instead starts from the
	/// root's children.
	/// </summary>
	protected void ApplySorterToNodes(RecordNode startingNode)
	{
		if (startingNode == null)
		{
			startingNode = m_root;
		}
		startingNode.ApplySort(m_sorter, true);
	}




	protected void HandleRecordChange(RecordChangedArgs change)
	{
		// Rollback is handled as a reinsertion that reuses existing nodes; actions not listed here
		// are ignored.
		switch (change.Action)
		{
			case DataRowAction.Add:
				HandleRecordAdded(change.Record);
				return;
			case DataRowAction.Change:
				HandleRecordUpdated(change.Record);
				return;
			case DataRowAction.Rollback:
				HandleRecordInserted(change.Record);
				return;
			case DataRowAction.Delete:
				HandleRecordDeleted(change.Record);
				return;
		}
	}




	/// <summary>
	/// New nodes go under the node of their parent record or, if none is found, under the root.
	/// NodeAdded is raised only for a node that is visible and lies inside the zoomed subtree, if
	/// there is one.
	/// </summary>
	protected void HandleRecordAdded(GridRecord record)
	{
		ArrayList nodes = CreateRecordAddNodes(record, false);
		if (nodes != null)
		{
			RecordNode parentNode;
			foreach (RecordNode node in nodes)
			{
				if (node.Record != null)
				{
					node.AttachRecord(node.Record);
					parentNode = node.FindNodeMatchingParentRecord(this);
					if (parentNode != null)
					{
						parentNode.Children.InsertNode(node, m_sorter);
					}
					else 
					{
						AddNode(node, m_sorter);
					}
					node.ApplyVisibility(m_filter, false);
					if (node.IsVisible)
					{
						if (m_zoomNode == null || node.HasAncestor(m_zoomNode))
						{
							OnOutlineChanged(new OutlineChangedEventArgs(OutlineChangeType.NodeAdded, node));
						}
					}
				}
			}
		}
	}




	/// <summary>
	/// Unlike HandleRecordAdded, nodes may already exist, so a node is moved only when its parent
	/// differs. NodeAdded is raised for any visible node without the zoom check, and ordinal caches
	/// are reset afterward.
	/// </summary>
	protected void HandleRecordInserted(GridRecord record)
	{
		ArrayList nodes = CreateRecordAddNodes(record, true);
		if (nodes != null)
		{
			RecordNode parentNode;
			foreach (RecordNode node in nodes)
			{
				if (node.Record != null)
				{
					node.AttachRecord(node.Record);
					parentNode = node.FindNodeMatchingParentRecord(this);
					if (parentNode != null)
					{
						if (node.Parent != parentNode)
						{
							parentNode.Children.InsertNode(node, m_sorter);
						}
					}
					else if (node.Parent != m_root)
					{
						AddNode(node, m_sorter);
					}
					node.ApplyVisibility(m_filter, false);
					if (node.IsVisible)
					{
						OnOutlineChanged(new OutlineChangedEventArgs(OutlineChangeType.NodeAdded, node));
					}
				}
			}
		}
		ResetOrdinalIndexCache();
	}




	protected virtual ArrayList CreateRecordAddNodes(GridRecord record, bool reuseNodes)
	{
		return null;
	}




	protected void HandleRecordUpdated(GridRecord record)
	{
		// The filter is applied again and a Reset raised only if some node reports a change;
		// neither reparenting nor sorting runs.
		ArrayList nodes = FindNodesForRecord((Guid)record.RecordId);
		if (nodes != null)
		{
			bool changed = false;
			foreach (RecordNode node in nodes)
			{
				if (node.Refresh(true))
				{
					changed = true;
				}
			}
			if (changed)
			{
				Refresh(false, true, false);
			}
		}
	}




	protected void HandleRecordDeleted(GridRecord record)
	{
		// Each node for the record is detached, and then a full refresh reparents, filters and
		// sorts. Ordinal caches are reset even when the record had no nodes.
		ArrayList nodes = FindNodesForRecord((Guid)record.RecordId);
		if (nodes != null)
		{
			foreach (RecordNode node in nodes)
			{
				node.DetachRecord();
				DetachNode(node);
			}
			Refresh(true, true, true);
		}
		ResetOrdinalIndexCache();
	}




	protected virtual void ResetOrdinalIndexCache()
	{
		m_root.ResetCacheRecursive(true);
	}




	/// <summary>
	/// Walks depth-first from the root's children, registering every node that shows the record,
	/// not only the first, and reports whether any was found.
	/// </summary>
	protected bool RefreshRecordNodes(Guid id, RecordNode node)
	{
		bool found = false;
		if (node == null)
		{
			foreach (RecordNode child in m_root.Children)
			{
				if (RefreshRecordNodes(id, child))
				{
					found = true;
				}
			}
		}
		else 
		{
			if (node.Record != null && node.Record.Record != null && id.Equals(node.Record.Record.RecordId))
			{
				RegisterNodeForRecord(node, node.Record);
				found = true;
			}
			foreach (RecordNode child in node.Children)
			{
				if (RefreshRecordNodes(id, child))
				{
					found = true;
				}
			}
		}
		return found;
	}




	public virtual ViewContext Document
	{
		get { return null; }
	}




	/// <summary>
	/// Gives the index of the last child of the zoom node, or of the root when not zoomed; it is -1
	/// for an empty outline.
	/// </summary>
	public int TopOrdinal 
	{
		get 
		{
			if (m_zoomNode == null)
			{
				int r = m_root.OutlineChildCount - 1;
				return r;
			}
			return m_zoomNode.OutlineChildCount - 1;
		}
	}




	public RecordNode ZoomRoot 
	{
		get { return m_zoomNode; }
	}




	// The top-level (invisible) node in this tree.
	public RecordNode Root 
	{
		get { return m_root; }
	}




	// Get the object being used to filter the nodes shown in this outline
	public INodeVisibility Filter 
	{
		get { return m_filter; }
	}




	public OutlineSorter Sorter
	{
		get { return m_sorter; }
	}




	public virtual bool IsZoomed
	{
		get { return (m_zoomNode != null); }
	}




	public virtual string ZoomRootTitle
	{
		get 
		{
			if (m_zoomNode != null)
			{
				return m_zoomNode.DocumentText;
			}
			return String.Empty;
		}
	}




	public bool IsBusy
	{
		get { return m_isBusy; }
		set { m_isBusy = value; }
	}




	public bool ShowNodes
	{
		get { return m_showNodes; }
		set { m_showNodes = value; }
	}




	/// <summary>
	/// A single shared Reset argument with no node, passed for every full-refresh notification.
	/// </summary>
	public static readonly OutlineChangedEventArgs ResetChangeArgs = new OutlineChangedEventArgs(OutlineChangeType.Reset, null);
}
