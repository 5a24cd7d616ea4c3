/*
 * Keeps a tree of outline nodes. Each node wraps one OutlineItem record and tracks whether it is
 * visible, dirty (kept because a descendant or target node is wanted), flagged and selected.
 * RecordNode handles filtering, flattening to a display list, sorting, reparenting and priority
 * inheritance. When a node's wanted state flips, it notifies its ancestors, which recompute their
 * dirty flag. NodeCollection stores a node's children, kept in comparer order by binary-search
 * insertion, and keeps each child's parent link in step. RecordSortComparer orders nodes by record
 * type value, then by sort keys built from selection criteria, then by ordinal. FieldDefinition
 * and FieldPropertyDescriptor expose model columns as bindable properties, and OptionsDialog is a
 * small confirmation form of four check boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Dalriza.Record;

#region OutlineNode
// ============================================================
public class OutlineNode : GridRecord.ExpansionValue
// ============================================================
{
    #region Accessors

    //------------------------------------------------------------
    public OutlineNode(bool isExpanded, string title, RecordBase parent) :
        base(isExpanded, title, parent)
    //------------------------------------------------------------
    {
    }

    //------------------------------------------------------------
    public void SetNodeData(bool isExpanded, string title)
    //------------------------------------------------------------
    {
        // HasChildren is taken from the record's child record count at the moment of this call.
        Name = title;
        IsExpanded = isExpanded;
        HasChildren = ((RecordBase)GetRecord()).GetChildRecords().Count > 0;
    }

    //------------------------------------------------------------
    public override int OutlineLevel
    //------------------------------------------------------------
    {
        get
        {
            // The getter reads the level from the record on every call, so the value stored
            // through the setter is not what this getter returns.
            return GetRecord().GetOutlineLevel(true);
        }

        set
        {
            base.OutlineLevel = value;
        }
    }
    #endregion
}
#endregion

#region RecordNode
// ============================================================
public partial class RecordNode
// ============================================================
{
    #region Data Members

    /// <summary>
    /// The constructor reads controller.Filter, so a node must be created with a model, even though
    /// later methods still test for a null controller.
    /// </summary>
    private OutlineModel controller;
    private Guid id;
    private RecordNode parentNode;
    private NodeCollection childNodes;
    /// <summary>
    /// A node's visibility comes from the node filter alone, and IsWanted is true when either this
    /// flag or isDirty is set.
    /// </summary>
    private bool isSelected;
    private bool isVisible;
    /// <summary>
    /// Set when a target node or a child is wanted, so a hidden node stays in the tree to carry its
    /// wanted descendants.
    /// </summary>
    private bool isDirty;
    /// <summary>
    /// Compared in Refresh against the deferred state of the record chain to detect a change.
    /// </summary>
    private bool isFlagged;

    #endregion
    // ============================================================
    #region Construction/Destruction
    // ============================================================

    //------------------------------------------------------------
    public RecordNode(OutlineModel controller)
    //------------------------------------------------------------
    {
        this.isVisible = true;
        this.isDirty = false;
        this.isFlagged = false;

        this.controller = controller;
        id = Guid.NewGuid();

        // No parent is attached yet, so the parent is not notified; only this node's own
        // visibility is set from the model's filter.
        UpdateVisibilityState(controller.Filter, false);
    }

    //------------------------------------------------------------
    public void DetachChildren()
    //------------------------------------------------------------
    {
        if (childNodes != null)
        {
            // RemoveAllNodes clears each child's parent link and makes this node recompute its
            // dirty state from the now empty list.
            childNodes.RemoveAllNodes();
            this.IsDirty = false;
        }
    }

    #endregion
    // ============================================================
    #region Filter/filter evaluation methods
    // ============================================================

    //------------------------------------------------------------
    public bool PassesFilter(bool include, bool forceInclude, ref bool implicitInclude)
    //------------------------------------------------------------
    {
        // A node needs an attached record. Example: include=false passes any node with a record;
        // include=true with a hidden node passes only if it is dirty and forceInclude is false.
        bool doWant = 
                outlineRec != null &&
                (!include || isVisible || (!forceInclude && IsDirty));

        // The model has the final say and may also set implicitInclude through the ref argument.
        if (controller != null)
            doWant = controller.GetRecordsNodeFilter(this, doWant, ref implicitInclude);

        return doWant;
    }

    //------------------------------------------------------------
    public void CollectVisible(int level, ArrayList list, bool include, 
            bool diffVisFromWant, bool forceInclude, bool implicitInclude)
    //------------------------------------------------------------
    {
        // Same test as PassesFilter, but the model's implicit flag goes into a local, so children
        // receive the caller's original implicitInclude rather than the one the model returned.
        bool doWant = 
                outlineRec != null &&
                (!diffVisFromWant || isVisible || (!forceInclude && IsDirty));
        bool implicit_include = implicitInclude;

        if (controller != null)
            doWant = controller.GetRecordsNodeFilter(this, doWant, ref implicit_include);

        if (doWant)
        {
            // The root call usually passes include=false. That node then adds nothing and keeps
            // the level, so its children start at the given level. Example: root at level 0 adds
            // its children at 0 and grandchildren at 1.
            if (include)
            {
                outlineRec.SetOutlineLevel(level);
                // Children of an added node are indented one level deeper than it.
                level++;
                list.Add(outlineRec);
            }

            if (childNodes != null)
            {
                // Pre-order walk: each node is appended before its descendants, so the list
                // follows tree order. Children always recurse with include=true.
                foreach (RecordNode node in childNodes)
                    node.CollectVisible(level, list, true, 
                        diffVisFromWant, forceInclude, implicitInclude);
            }
        }
        else
        {
            // An unwanted node that the model marks as implicitly included is skipped, but its
            // children are still collected at this node's level, taking its place.
            if (implicit_include)
            {
                if (childNodes != null)
                {
                    foreach (RecordNode node in childNodes)
                        node.CollectVisible(level, list, true, 
                            diffVisFromWant, forceInclude, implicitInclude);
                }
            }
        }
    }

    //------------------------------------------------------------
    public void ApplyVisibility(INodeVisibility nodeFilter, bool indicateWantedDirectly)
    //------------------------------------------------------------
    {
        if (nodeFilter == null)
        {
            // With no filter, every node visited is shown. Children are revisited only when
            // indicateWantedDirectly is set, and the dirty flag is left as it was.
            isVisible = true;
            if (indicateWantedDirectly && childNodes != null)
            {
                foreach (RecordNode node in childNodes)
                    node.ApplyVisibility(nodeFilter, indicateWantedDirectly);
            }
        }
        else
        {
            isVisible = false;
            // Visible matches make a hidden parent recompute its dirty flag. It becomes dirty
            // because this node is now wanted, and the change can go further up.
            if (nodeFilter.IsNodeVisible(this))
            {
                isVisible = true;
                if (nodeFilter.ShowParentsOfVisibleNodes && parentNode != null && !parentNode.IsVisible)
                    parentNode.NotifyParentChanged(this);
            }

            if (indicateWantedDirectly)
            {
                // Dirty is cleared before the children are evaluated. A child that passes the
                // filter then notifies this node again if this node is hidden, so dirty ends up
                // showing only the wanted state of the current pass.
                this.IsDirty = false;

                if (childNodes != null)
                {
                    // Children of a hidden node are filtered on their own only when the filter
                    // allows them to show under hidden parents. Otherwise the whole subtree is
                    // hidden without being tested.
                    if (isVisible || nodeFilter.ShowChildrenOfHiddenParents)
                    {
                        foreach (RecordNode node in childNodes)
                            node.ApplyVisibility(nodeFilter, indicateWantedDirectly);
                    }
                    else
                    {
                        foreach (RecordNode node in childNodes)
                            node.HideRecursive(true);
                    }
                }
            }
        }
    }

    //------------------------------------------------------------
    public void ApplySort(OutlineSorter nodeSorting, bool indicateWantedDirectly)
    //------------------------------------------------------------
    {
        // A null sorter leaves the order untouched. Only this node's children are sorted unless
        // indicateWantedDirectly asks for the whole subtree.
        if (nodeSorting != null)
        {
            if (childNodes != null)
            {
                childNodes.Sort(nodeSorting);

                if (indicateWantedDirectly)
                {
                    foreach (RecordNode node in childNodes)
                        node.ApplySort(nodeSorting, indicateWantedDirectly);
                }
            }
        }
    }

    //------------------------------------------------------------
    public bool ReparentIfNeeded(bool permitPropagationDown)
    //------------------------------------------------------------
    {
        bool retValue = false;

        // A node is moved only if its record is valid, says it needs reparenting and has a model
        // to do the move.
        if (outlineRec != null && outlineRec.IsValid && controller != null && outlineRec.NeedToReparent)
        {
            RecordNode newRecordsParentNode = outlineRec.GetParentUsedByRecord(controller);
            // The model's MoveNode result decides whether a move counts; when the record already
            // resolves to the current parent, nothing is done.
            if (newRecordsParentNode != parentNode &&
                    controller.MoveNode(this, newRecordsParentNode, parentNode))
            {
                retValue = true;
            }
        }

        if (permitPropagationDown)
        {
            // The loop runs over a copy because moving a child changes the Children list, and
            // enumerating an ArrayList while it changes throws.
            foreach (RecordNode node in Children.CopyItems())
            {
                // Returns true if this node or any descendant was moved.
                if (node.ReparentIfNeeded(permitPropagationDown))
                    retValue = true;
            }
        }
        return retValue;
    }

    //------------------------------------------------------------
    public bool Refresh(bool linkOrphans)
    //------------------------------------------------------------
    {
        // Dereferences the record and the model, so Refresh needs both to be set.
        outlineRec.ResetOrdinalIndexCache(null);
        // True when the node's wanted state changed under the model's current filter; ancestors
        // are notified as part of the update.
        bool prevVisible = UpdateVisibilityState(controller.Filter, true);

        bool resolutionOptimized = false;
        // Only this node is reparented here; children are not visited.
        if (linkOrphans)
            resolutionOptimized = this.ReparentIfNeeded(false);
        // NeedsResort also moves the node within its parent's list when it is out of order, so the
        // result means "was repositioned".
        bool propagateDown = this.NeedsResort(controller.Sorter);

        bool reEval = false;
        if (controller.Document != null)
        {
            if (!controller.ShowNodes)
            {
                // With selfOnly=true the walk starts at this node and continues through every
                // ancestor, so this is true when any record on the chain is deferred for the
                // document.
                bool currFlagged = this.IsDeferredInHierarchy(controller.Document, true);
                bool oldFlagged = this.IsFlagged;
                reEval = (oldFlagged != currFlagged);
            }
            else
                reEval = this.IsFlagged;
        }

        // Priority is recomputed, with the change passed down to descendants, only when the node
        // was not moved.
        if (!resolutionOptimized)
            UpdatePriority(true);

        // Refresh reports a change when visibility, parent, position or flag state moved.
        if (!prevVisible && !resolutionOptimized && !propagateDown && !reEval)
            return false;												// return no change.
        else
            return true;												// return change.
    }

    //------------------------------------------------------------
    public ArrayList GetVisibleRecords()
    //------------------------------------------------------------
    {
        // Returns null, not an empty list, for a node without children, so callers must test for
        // null.
        if (childNodes != null && childNodes.Count > 0)
        {
            ArrayList oList = new ArrayList(childNodes.Count);

            foreach (RecordNode node in childNodes)
            {
                OutlineItem rec = node.Record;
                // Selection is by the record's IsActive state, not by node visibility, and only
                // direct children are included.
                if (rec != null && rec.IsActive)
                    oList.Add(rec);
            }

            return oList;
        }
        return null;
    }

    //------------------------------------------------------------
    public void HideRecursive(bool indicate)
    //------------------------------------------------------------
    {
        isVisible = false;
        // With indicate=false only this node is hidden and its descendants keep their state.
        if (indicate)
        {
            if (childNodes != null)
            {
                foreach (RecordNode node in childNodes)
                    node.HideRecursive(indicate);
            }
        }
    }

    //------------------------------------------------------------
    public void ResetCacheRecursive(bool indicate)
    //------------------------------------------------------------
    {
        if (outlineRec != null)
            outlineRec.ResetOrdinalIndexCache(controller);
        if (indicate)
        {
            if (childNodes != null)
            {
                foreach (RecordNode node in childNodes)
                    node.ResetCacheRecursive(indicate);
            }
        }
    }

    /// <summary>
    /// Determines if a node is contained in the lineage of this node.
    /// </summary>
    /// <param name="node">Queried node.</param>
    /// <returns>True if queried node is in this node's lineage, else false.</returns>
    //------------------------------------------------------------
    public bool HasAncestor(RecordNode node)
    //------------------------------------------------------------
    {
        // The walk starts at this node, so a node counts as its own ancestor; a null argument
        // never matches and gives false.
        RecordNode currentNode = this;

        while (currentNode != null)
        {
            if (node == currentNode)
                return true;
            currentNode = currentNode.parentNode;
        }
        return false;
    }

    //------------------------------------------------------------
    public virtual RecordNode FindNodeMatchingParentRecord(OutlineModel dataSet)
    //------------------------------------------------------------
    {
        if (outlineRec != null && dataSet != null)
        {
            bool registeredAsParenting;
            RecordNode match = outlineRec.FindNodeMatchingParentRecord(dataSet, out registeredAsParenting);
            if (match == null)
            {
                // When no parent node matches but the record reports that it is registered as
                // parenting, the model records this node as a mismatch.
                if (registeredAsParenting)
                    dataSet.AddParentingMismatchNode(this);
            }
            return match;
        }
        return null;
    }

    //------------------------------------------------------------
    public void SetFlagRecursive(bool isFlagged, bool descend)
    //------------------------------------------------------------
    {
        IsFlagged = isFlagged;
        if (descend)
        {
            // Reading Children creates an empty collection on every leaf reached.
            foreach (RecordNode node in Children)
                node.SetFlagRecursive(isFlagged, descend);
        }
    }

    //------------------------------------------------------------
    public bool IsDeferredInHierarchy(ViewContext type, bool selfOnly)
    //------------------------------------------------------------
    {
        RecordNode current = this;
        // selfOnly=false starts the check at the parent, skipping this node's own record; a root
        // node then returns false.
        if (!selfOnly)
            current = parentNode;

        while (current != null)
        {
            if (current.outlineRec != null && current.outlineRec.IsDeferred(type))
                return true;
            current = current.parentNode;
        }

        return false;
    }
    #endregion
    // ============================================================
    #region Methods
    // ============================================================

    //------------------------------------------------------------
    internal void AttachRecord(OutlineItem outlineRec)
    //------------------------------------------------------------
    {
        // Only the first assignment takes effect. Later calls keep the existing record but
        // register it with the model again.
        if (this.outlineRec == null)
        {																// Assign if not yet assigned.
            this.outlineRec = outlineRec;
            if (this.outlineRec != null)
                this.outlineRec.ResetOrdinalIndexCache(null);
        }
        // Runs even when the record is null, in which case a null record is registered.
        controller.RegisterNodeForRecord(this, this.outlineRec);
    }

    //------------------------------------------------------------
    internal void DetachRecord()
    //------------------------------------------------------------
    {
        // Unregistering comes before the field is cleared so the model receives the record being
        // removed.
        controller.UnregisterNodeForRecord(this, outlineRec);
        outlineRec = null;
    }

    //------------------------------------------------------------
    internal void SetParent(RecordNode parentNode, NodeCollection oldParentsList)
    //------------------------------------------------------------
    {
        RecordNode prevParent = this.parentNode;
        // Siblings reads the old parent's list, so removal has to happen before parentNode is
        // reassigned.
        NodeCollection parent_childList = Siblings;
        // The caller's own list is skipped because RemoveAllNodes and AddNodeSorted call here
        // while working on that list. Removing from it while RemoveAllNodes enumerates it would
        // throw.
        if (parent_childList != null && parent_childList != oldParentsList)
            parent_childList.RemoveNode(this, false);

        this.parentNode = parentNode;
        // While the model is busy, parents are not notified of wanted-state changes.
        if (controller != null && !controller.IsBusy)
        {
            // The new parent recomputes dirty with this node as target. The previous parent
            // recomputes from its remaining children.
            if (this.parentNode != null)
                this.parentNode.NotifyParentChanged(this);
            if (prevParent != null)
                prevParent.NotifyParentChanged(null);
        }

        // Priority is re-inherited from the new parent; descendants are updated only when the
        // model is not busy.
        UpdatePriority(!controller.IsBusy);
    }

    //------------------------------------------------------------
    protected void UpdatePriority(bool recurse)
    //------------------------------------------------------------
    {
        if (outlineRec != null)
        {
            // Effective priority is the larger of the record's own priority and the parent's
            // effective priority. Example: own 2 under a parent at 5 gives 5; own 7 under 5 gives
            // 7.
            int prevPriority = outlineRec.GetEffectivePriority();
            int newPriority = outlineRec.GetPriority();						// Can not go below own priority.

            if (parentNode != null && parentNode.outlineRec != null)
            {
                int parentsPriority = parentNode.outlineRec.GetEffectivePriority();
                newPriority = Math.Max(newPriority, parentsPriority);	// Constrain to Priority of parent or self, whichever is higher.
            }

            // Recursion stops at the first node whose effective priority is unchanged, so an
            // update only travels as far as it has effect.
            if (prevPriority != newPriority)
            {
                outlineRec.SetEffectivePriority(newPriority);

                if (recurse)
                {
                    foreach (RecordNode node in Children)
                        node.UpdatePriority(recurse);
                }
            }
        }
    }

    //------------------------------------------------------------
    protected internal void NotifyParentChanged(RecordNode targetNode)		// Recursive parent iteration method.
    //------------------------------------------------------------
    {
        // Propagation climbs only while each ancestor's wanted state flips. Example: a leaf
        // becomes visible under a hidden, clean parent; the parent turns dirty and notifies the
        // grandparent. It stops at the first ancestor that was already wanted.
        bool lastTargetWanted = IsWanted;
        UpdateFromParent(targetNode);

        if (parentNode != null)
        {
            bool currTargetWanted = IsWanted;
            if (lastTargetWanted != currTargetWanted)
                parentNode.NotifyParentChanged(this);
        }
    }

    //------------------------------------------------------------
    protected void UpdateFromParent(RecordNode targetNode)
    //------------------------------------------------------------
    {
        // A wanted target makes this node dirty at once without scanning the children; otherwise
        // dirty is recomputed as "any direct child is wanted".
        if (targetNode != null && targetNode.IsWanted)
        {
            IsDirty = true;
            return;
        }

        IsDirty = false;
        if (childNodes != null)
        {
            foreach (RecordNode node in childNodes)
            {
                if (node.IsWanted)
                {
                    IsDirty = true;
                    break;
                }
            }
        }
    }

    //------------------------------------------------------------
    protected bool UpdateVisibilityState(INodeVisibility nodeFilter, bool notifyParent)
    //------------------------------------------------------------
    {
        // The previous wanted state is captured so a visibility change can be detected.
        bool was = IsWanted;
        bool prevVisible = false;

        if (nodeFilter == null)
            isVisible = true;
        else
            isVisible = nodeFilter.IsNodeVisible(this);

        // Parents are notified only when the caller asks, a filter is set, that filter shows
        // parents of visible nodes, and the wanted state actually changed.
        if (notifyParent && parentNode != null && nodeFilter != null && nodeFilter.ShowParentsOfVisibleNodes &&
            was != IsWanted)
        {
            prevVisible = true;
            parentNode.NotifyParentChanged(this);
        }
        // The notification branch runs only when the wanted state changed, so the result is true
        // exactly when IsWanted changed.
        return prevVisible || (was != IsWanted);
    }

    //------------------------------------------------------------------------
    protected bool NeedsResort(OutlineSorter sorter)
    //------------------------------------------------------------------------
    {
        // Root nodes are never reordered. Otherwise the parent's list checks this node against its
        // neighbours and moves it if needed.
        return parentNode != null && parentNode.Children.ReorderNode(this, sorter);
    }

    //------------------------------------------------------------
    protected internal void ResetOrdinalCache()
    //------------------------------------------------------------
    {
        if (outlineRec != null)
            outlineRec.ResetOrdinalIndexCache(null);

        // Also removes the node from its parent's children and clears its parent link, so the node
        // leaves the tree.
        if (parentNode != null)
            parentNode.Children.RemoveNode(this, true);
    }
    #endregion
    //============================================================
    #region Accessor Definitions

    // Attribute: Node Id.
    //------------------------------------------------------------
    public Guid Id
    //------------------------------------------------------------
    {
        get
        {
            // A fresh Guid is assigned in the constructor; the setter can replace it.
            return id;
        }

        set
        {
            id = value;
        }
    }

    //------------------------------------------------------------
    public OutlineItem Record
    //------------------------------------------------------------
    {
        get
        {
            return outlineRec;
        }

        set
        {
            // Assigns the record directly, without the model registration AttachRecord performs.
            outlineRec = value;
        }
    }

    //------------------------------------------------------------
    public RecordNode Parent
    //------------------------------------------------------------
    {
        get
        {
            return parentNode;
        }
    }

    //------------------------------------------------------------
    public NodeCollection Children
    //------------------------------------------------------------
    {
        get
        {
            // Created on first access, so Children never returns null. Internal code tests
            // childNodes instead, to avoid creating empty lists.
            if (childNodes == null)
                childNodes = new NodeCollection(this);

            return childNodes;
        }
    }

    //------------------------------------------------------------
    public OutlineModel Model
    //------------------------------------------------------------
    {
        get
        {
            return controller;
        }
    }

    //------------------------------------------------------------
    public int DescendantCount
    //------------------------------------------------------------
    {
        get
        {
            // Counts the node itself. Example: a node with two leaf children gives 1 + 1 + 1 = 3.
            int count = 1;

            if (childNodes != null && childNodes.Count > 0)
            {
                foreach (RecordNode node in childNodes)
                    count += node.DescendantCount;
            }
            return count;
        }
    }

    //------------------------------------------------------------
    public NodeCollection Siblings
    //------------------------------------------------------------
    {
        get
        {
            // The returned list includes this node; roots have no sibling list.
            if (parentNode != null)
                return parentNode.Children;
            return null;
        }
    }

    //------------------------------------------------------------
    public bool IsSelected
    //------------------------------------------------------------
    {
        get
        {
            return isSelected;
        }

        set
        {
            isSelected = value;
        }
    }

    //------------------------------------------------------------
    internal bool IsVisible
    //------------------------------------------------------------
    {
        get
        {
            return isVisible;
        }

        set
        {
            isVisible = value;
        }
    }

    //------------------------------------------------------------
    internal bool IsDirty
    //------------------------------------------------------------
    {
        get
        {
            return isDirty;
        }

        set
        {
            isDirty = value;
        }
    }

    //------------------------------------------------------------
    public bool IsWanted
    //------------------------------------------------------------
    {
        get
        {
            // A node is wanted when the filter shows it or when it is kept for a wanted target or
            // child.
            return isVisible || isDirty;
        }
    }

    //------------------------------------------------------------
    public bool HasActiveChildren
    //------------------------------------------------------------
    {
        get
        {
            if (childNodes != null)
            {
                // Only direct children are checked; a child without a record does not count.
                foreach (RecordNode node in childNodes)
                {
                    if (node.Record != null && node.Record.IsActive)
                        return true;
                }
            }
            return false;
        }
    }

    //------------------------------------------------------------
    public string Path
    //------------------------------------------------------------
    {
        get
        {
            // An invalid or missing record gives an empty path.
            if (outlineRec != null && outlineRec.IsValid)
            {
                StringBuilder buffer = new StringBuilder();
                buffer.Append(outlineRec.ZoomRootTitle);

                // Each ancestor's title and a separator are inserted at the front, so the result
                // reads from the topmost titled ancestor down to this node. Ancestors without a
                // record are skipped, and this node contributes its ZoomRootTitle rather than its
                // Title.
                for (RecordNode node = Parent; node != null; node = node.Parent)
                {
                    if (node.Record != null)
                    {
                        buffer.Insert(0, StringDecoder.DecodeString("u"));
                        buffer.Insert(0, node.Record.Title);
                    }
                }
                return buffer.ToString();
            }
            else
                return string.Empty;
        }
    }

    //------------------------------------------------------------
    public bool IsFlagged
    //------------------------------------------------------------
    {
        get
        {
            return isFlagged;
        }

        set
        {
            isFlagged = value;
        }
    }
    #endregion
}
#endregion

#region NodeCollection
// ============================================================
public class NodeCollection : System.Collections.IEnumerable
// ============================================================
{
    #region Data Members

    /// <summary>
    /// Set only by the model-level constructor; a collection made for a node leaves it null and has
    /// that node as parentNodeOfList.
    /// </summary>
    private OutlineModel controller;
    private RecordNode parentNodeOfList;
    /// <summary>
    /// Created on first insert, so an unused collection holds no list.
    /// </summary>
    private ArrayList nodes;
    private bool sorted = true;

    /// <summary>
    /// Stateless, so one shared instance serves every empty collection.
    /// </summary>
    public class EmptyEnumerator : System.Collections.IEnumerator
    // ------------------------------------
    {
        public void Reset() { }

        public object Current { get { return null; } }
        public bool MoveNext() { return false; }
    }

    static EmptyEnumerator blankEnumerator = new EmptyEnumerator();
    /// <summary>
    /// Shared by every collection that has no items; anything added to it would appear in later
    /// CopyItems results everywhere.
    /// </summary>
    static ArrayList emptyList = new ArrayList(0);

    #endregion
    // ============================================================
    #region Construction/Destruction
    // ============================================================

    //------------------------------------------------------------------------
    public NodeCollection(RecordNode parentNodeOfList)
    //------------------------------------------------------------------------
    {
        this.parentNodeOfList = parentNodeOfList;
    }
    //------------------------------------------------------------------------
    public NodeCollection(OutlineModel controller)
    //------------------------------------------------------------------------
    {
        this.controller = controller;
    }
    #endregion
    // ============================================================
    #region System.Collections.IEnumerable Members
    // ============================================================

    //------------------------------------------------------------------------
    public System.Collections.IEnumerator GetEnumerator()
    //------------------------------------------------------------------------
    {
        if (nodes != null)
            return nodes.GetEnumerator();
        return blankEnumerator;
    }
    #endregion
    // ============================================================
    #region Methods
    // ============================================================

    //------------------------------------------------------------------------
    public ArrayList CopyItems()
    //------------------------------------------------------------------------
    {
        if (nodes != null)
            return new ArrayList(nodes);
        return emptyList;
    }

    //------------------------------------------------------------------------
    public bool Contains(RecordNode node)
    //------------------------------------------------------------------------
    {
        return nodes != null && nodes.Contains(node);
    }

    //------------------------------------------------------------------------
    public void InsertNode(RecordNode node, OutlineSorter comparer)
    //------------------------------------------------------------------------
    {
        AddNodeSorted(node, comparer);
        // An inserted node stays selected only under a selected parent; nodes in a model-level
        // collection always lose selection.
        if (parentNodeOfList == null || !parentNodeOfList.IsSelected)
            node.IsSelected = false;
    }

    //------------------------------------------------------------------------
    public void RemoveAllNodes()
    //------------------------------------------------------------------------
    {
        if (nodes != null && nodes.Count > 0)
        {
            foreach (RecordNode node in nodes)
            {
                // Passing this collection stops SetParent from removing the node from the list
                // being enumerated; the list is cleared in one step afterwards.
                node.SetParent(null, this);
                node.IsSelected = true;
            }
            nodes.Clear();
            sorted = true;
            // The parent is notified once after the list is emptied, so its dirty flag is
            // recomputed with no children.
            if (parentNodeOfList != null)
                parentNodeOfList.NotifyParentChanged(null);
        }
    }
    //------------------------------------------------------------------------
    public void Sort(OutlineSorter comparer)
    //------------------------------------------------------------------------
    {
        if (nodes != null && comparer != null)
        {
            // ArrayList.Sort is not stable, so skipping it when the list is already ordered leaves
            // equally ranked nodes where they are.
            bool added = IsSorted(comparer);
            if (!added)
                nodes.Sort((IComparer)comparer);
            sorted = true;
        }
    }

    //------------------------------------------------------------------------
    public bool ReorderNode(RecordNode node, OutlineSorter comparer)
    //------------------------------------------------------------------------
    {
        if (comparer == null)
            return false;

        if (nodes != null)
        {
            int count = nodes.Count;
            int index = nodes.IndexOf(node);

            if (index >= 0)
            {
                bool shouldMove = false;							// Presume no need.
                // Only the two neighbours are compared, so a single changed node is found in
                // constant time if the rest of the list is ordered.
                if (index > 0 && comparer.Compare(nodes[index - 1], nodes[index]) > 0)
                    shouldMove = true;
                if (!shouldMove && index < count - 1 && comparer.Compare(nodes[index], nodes[index + 1]) > 0)
                    shouldMove = true;

                if (shouldMove)
                {
                    // Example with sort values [A=1, B=5, C=3] and node C at index 2: B>C so it
                    // moves. After removal, BinarySearch in [A, B] returns ~1, and C is inserted
                    // at 1, giving [A, C, B].
                    nodes.Remove(node);
                    int insertPoint = nodes.BinarySearch(node, (IComparer)comparer);
                    if (insertPoint < 0)
                    {
                        insertPoint = ~insertPoint;
                        nodes.Insert(insertPoint, node);
                    }
                    // A full sort follows, which IsSorted turns into a single pass when the
                    // insertion already left the list ordered.
                    Sort(comparer);
                }
                return shouldMove;
            }
        }
        return false;
    }

    //------------------------------------------------------------------------
    protected bool IsSorted(OutlineSorter comparer)
    //------------------------------------------------------------------------
    {
        // A null comparer counts as ordered; lists of zero or one node are always ordered.
        if (comparer == null)
            return true;

        bool sorted = true;
        if (nodes != null)
        {
            int count = nodes.Count;
            for (int ii = 1; ii < count; ii++)
            {													// Transitivity of pairs means n-1 checks are enough.
                if (comparer.Compare(nodes[ii - 1], nodes[ii]) > 0)
                {
                    sorted = false;
                    break;
                }
            }
        }
        return sorted;
    }

    //------------------------------------------------------------------------
    protected void AddNodeSorted(RecordNode node, OutlineSorter parameterSets)
    //------------------------------------------------------------------------
    {
        if (nodes == null)
            nodes = new ArrayList();

        if (parameterSets == null)
            nodes.Add(node);										// Appended anyway.
        else
        {
            int insertPoint = nodes.BinarySearch(node, (IComparer)parameterSets);
            if (insertPoint < 0)
            {												// Binary search returns index in 2's complement.
                insertPoint = ~insertPoint;								// Fix index, insertion point to correct insertion point.
                nodes.Insert(insertPoint, node);
            }
        }
        // The parent link is set after the node is placed. SetParent removes the node from its
        // previous parent's list but leaves it in this one, because this list is passed as the one
        // to skip.
        node.SetParent(parentNodeOfList, this);
    }

    //------------------------------------------------------------------------
    internal void RemoveNode(RecordNode node, bool updateParent)
    //------------------------------------------------------------------------
    {
        if (nodes != null)
        {
            nodes.Remove(node);
            // SetParent itself calls with updateParent=false so that removal does not call back
            // into SetParent.
            if (updateParent)
                node.SetParent(null, this);
        }
    }
    #endregion
    // ============================================================
    #region Accessors
    // ============================================================

    //------------------------------------------------------------------------
    public int Count
    //------------------------------------------------------------------------
    {
        get
        {
            // A collection that was never filled reports zero.
            if (nodes == null)
                return 0;
            return nodes.Count;
        }
    }

    //------------------------------------------------------------------------
    private ArrayList Items
    //------------------------------------------------------------------------
    {
        get
        {
            if (nodes == null)
                nodes = new ArrayList();
            return nodes;
        }
    }
    #endregion
}
#endregion

#region RelatedRecordFinder
// ============================================================
public class RelatedRecordFinder : RecordPrioritizerBase, IRecordPrioritizer
// ============================================================
{
    //------------------------------------------------------------
    public RelatedRecordFinder() : base()
    //------------------------------------------------------------
    {
    }

    //============================================================
    #region RecordPrioritizerBase Overrides
    //============================================================

    //------------------------------------------------------------
    public override bool AreRelated(RecordBase item1, RecordBase item2)
    //------------------------------------------------------------
    {
        // Anything that is not an OutlineItem is never related.
        OutlineItem record1 = item1 as OutlineItem;
        OutlineItem record2 = item2 as OutlineItem;

        if (record1 == null || record2 == null)
            return false;

        // Related means same record type value and the same parent node; two root nodes of the
        // same type also count as related.
        if ((record1.OutlineRecordTypeSortValue ==
                record2.OutlineRecordTypeSortValue) &&
                record1.Node.Parent == record2.Node.Parent)
            return true;
        
        return false;
    }

    //------------------------------------------------------------
    public new ArrayList GetRelatedRecords(GridRecord item, ArrayList recordsSelected)
    //------------------------------------------------------------
    {
        OutlineItem record1 = item as OutlineItem;
        // A root record or a non-outline item gets an empty list, not null.
        if (record1 == null || record1.Node.Parent == null)
            return new ArrayList();

        bool rankPrioritized = IsRankPrioritized(item);
        bool itemIsComplete = IsCompleted(item);
        PriorityRange thisPriority = RecordBase.GetPriorityRange(GetPriority(item));

        ArrayList matchingNodes = new ArrayList(record1.Node.Parent.Children.Count);
        foreach (RecordNode node in record1.Node.Parent.Children)
        {
            OutlineItem currNodeRef = node.Record;

            // A sibling qualifies only when it is related and matches the item's priority range,
            // completion state and rank-prioritized state. A sibling without a record fails
            // AreRelated.
            if (currNodeRef != record1 && AreRelated(record1, currNodeRef) &&
                    thisPriority == RecordBase.GetPriorityRange(GetPriority(currNodeRef)) &&
                    IsCompleted(currNodeRef) == itemIsComplete && IsRankPrioritized(currNodeRef) == rankPrioritized)
            {
                bool matched = true;
                // Siblings whose record id is already among the selected records are left out.
                if (recordsSelected != null)
                {
                    foreach (GridRecord selected in recordsSelected)
                    {
                        if (selected.RecordId.Equals(currNodeRef.RecordId))
                        {
                            matched = false;
                            break;
                        }
                    }
                }

                // Any sibling whose id equals the item's is left out as well.
                if (currNodeRef.EqualId(item))
                    matched = false;

                if (matched)
                    matchingNodes.Add(currNodeRef);
            }
        }
        return matchingNodes;
    }
    #endregion
}
#endregion

#region FieldDefinition
// ============================================================
public partial class FieldDefinition
// ============================================================
{
    private string name;
    /// <summary>
    /// The handle alone decides equality and the hash code; name, type and read-only state are
    /// ignored.
    /// </summary>
    private long handle;
    private System.Type type;
    private bool readOnly;
    /// <summary>
    /// Set by SetPendingValue; assigning PendingValue alone leaves this flag as it is.
    /// </summary>
    private bool valueSet;
    private object value;

    //------------------------------------------------------------
    public FieldDefinition(string name, long handle, System.Type type, bool readOnly)
    //------------------------------------------------------------
    {
        this.name = name;
        this.handle = handle;
        this.type = type;
        this.readOnly = readOnly;
    }


    //------------------------------------------------------------
    public override bool Equals(object obj)
    //------------------------------------------------------------
    {
        FieldDefinition that = obj as FieldDefinition;
        if (that == null)
            return false;

        // Two definitions with the same handle are equal even if their names or types differ.
        return (that.handle == this.handle);
    }

    //------------------------------------------------------------
    public override int GetHashCode()
    //------------------------------------------------------------
    {
        // Hashes the same handle Equals compares, so equal definitions hash alike.
        return handle.GetHashCode();
    }

    //------------------------------------------------------------
    public void SetPendingValue(object value)
    //------------------------------------------------------------
    {
        valueSet = true;
        this.value = value;
    }

    #region Accessors

    //------------------------------------------------------------
    public string Name
    //------------------------------------------------------------
    {
        get { return name; }
    }

    //------------------------------------------------------------
    public long Handle
    //------------------------------------------------------------
    {
        get { return handle; }
    }

    //------------------------------------------------------------
    public System.Type Type
    //------------------------------------------------------------
    {
        get { return type; }
    }

    //------------------------------------------------------------
    public bool IsReadOnly
    //------------------------------------------------------------
    {
        get { return readOnly; }
    }

    //------------------------------------------------------------
    public bool IsValueSet
    //------------------------------------------------------------
    {
        get { return valueSet; }
        set { valueSet = value; }
    }

    //------------------------------------------------------------
    public object PendingValue
    //------------------------------------------------------------
    {
        get { return value; }
        set { this.value = value; }
    }
    #endregion
}
#endregion

#region FieldPropertyDescriptor
// ============================================================
public class FieldPropertyDescriptor : PropertyDescriptor
// ============================================================
{
    /// <summary>
    /// The base constructor reads field.Name, so a descriptor cannot be made for a null field.
    /// </summary>
    private FieldDefinition field;

    //------------------------------------------------------------
    public FieldPropertyDescriptor(FieldDefinition field) : base(field.Name, null)
    //------------------------------------------------------------
    {
        this.field = field;
    }

    //------------------------------------------------------------
    public override bool Equals(object obj)
    //------------------------------------------------------------
    {
        FieldPropertyDescriptor that = obj as FieldPropertyDescriptor;

        // Delegates to FieldDefinition, so descriptors over fields with the same handle are equal.
        return (that != null && that.field.Equals(this.field));
    }

    //------------------------------------------------------------
    public override int GetHashCode()
    //------------------------------------------------------------
    {
        return field.GetHashCode();
    }

    #region PropertyDescriptor Methods

    //------------------------------------------------------------
    public override bool CanResetValue(object component)
    //------------------------------------------------------------
    {
        return false;
    }

    //------------------------------------------------------------
    public override System.Type ComponentType
    //------------------------------------------------------------
    {
        get { return typeof(OutlineItem); }
    }

    //------------------------------------------------------------
    public override object GetValue(object component)
    //------------------------------------------------------------
    {
        OutlineItem record = component as OutlineItem;
        if (record != null)
        {
            object fieldValue = DBNull.Value;
            // An invalid record yields DBNull without the field being read.
            if (record.IsValid)
                fieldValue = record.GetOutlineFieldValue(field);

            // A current value equal to the field's pending value reads as DBNull, so such cells
            // show empty.
            if (field.IsValueSet && field.PendingValue != null && field.PendingValue.Equals(fieldValue))
                return DBNull.Value;

            return fieldValue;
        }
        return DBNull.Value;
    }

    //------------------------------------------------------------
    public override void SetValue(object component, object value)
    //------------------------------------------------------------
    {
        OutlineItem record = component as OutlineItem;
        if (record != null)
        {
            bool allow = true;

            // DBNull is replaced by the pending value when one is set. With none, only string
            // properties accept it, as an empty string; other types reject the write.
            if (value is DBNull)
            {
                if (field.IsValueSet)
                {
                    value = field.PendingValue;
                }
                else
                {
                    allow = false;
                    if (this.PropertyType == typeof(string))
                    {
                        allow = true;
                        value = string.Empty;
                    }
                }
            }
            // The text an editor leaves in an outline (expansion) cell renames the row's value, as the
            // grid's SetCellValue does; handed on bare, the record would read it as no name.
            if (value is string && typeof(GridRecord.ExpansionValue).IsAssignableFrom(this.PropertyType) && record.IsValid)
            {
                GridRecord.ExpansionValue expansion = record.GetOutlineFieldValue(field) as GridRecord.ExpansionValue;
                if (expansion != null)
                {
                    expansion.Name = (string)value;
                    value = expansion;
                }
            }
            // The write and the change notification happen only for an allowed value on a valid
            // record.
            if (allow && record.IsValid)
            {
                record.SetOutlineFieldValue(field, value);
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }

    //------------------------------------------------------------
    public override bool IsReadOnly
    //------------------------------------------------------------
    {
        // Read-only state comes from the field definition.
        get { return this.field.IsReadOnly; }
    }

    //------------------------------------------------------------
    public override System.Type PropertyType
    //------------------------------------------------------------
    {
        get { return this.field.Type; }
    }

    //------------------------------------------------------------
    public override void ResetValue(object component)
    //------------------------------------------------------------
    {
        // Resetting writes DBNull through SetValue, which maps it to the pending value or an empty
        // string. CanResetValue still reports false.
        this.SetValue(component, DBNull.Value);
    }

    //------------------------------------------------------------
    public override bool ShouldSerializeValue(object component)
    //------------------------------------------------------------
    {
        // Values are never marked for serialization.
        return false;
    }
    #endregion
}
#endregion

#region RecordSortComparer
// ============================================================
public class RecordSortComparer : OutlineSorter, IComparer
// ============================================================
{
    #region Data Members

    /// <summary>
    /// Stays null when the selection has no sorts; Compare then falls back to type value and
    /// ordinals.
    /// </summary>
    private ArrayList criterias;
    //------------------------------------------------------------------------
    public class SortKey
    //------------------------------------------------------------------------
    {
        private FieldDefinition field;
        private RecordSelectSort sort;

        //------------------------------------------------------------
        public SortKey(FieldDefinition field, RecordSelectSort sort)
        //------------------------------------------------------------
        {
            this.field = field;
            this.sort = sort.Clone();
        }

        //------------------------------------------------------------
        public int CompareRecords(OutlineItem ref1, OutlineItem ref2)
        //------------------------------------------------------------
        {
            object value1 = ref1.GetOutlineFieldValue(field);
            object value2 = ref2.GetOutlineFieldValue(field);
            // The sort object compares the two records' values for this key's column.
            return sort.Compare(value1, value2);
        }

        //------------------------------------------------------------
        public bool IsSameSort(RecordSelectSort sort)
        //------------------------------------------------------------
        {
            // Two sorts match when they use the same column handle and direction.
            return (sort.GetFieldHandle() == this.sort.GetFieldHandle() &&
                    sort.GetAscending() == this.sort.GetAscending());
        }
    }
    #endregion
    // ============================================================
    #region Construction/Destruction
    // ============================================================

    //------------------------------------------------------------------------
    public RecordSortComparer(OutlineModel dataSet, RecordSelectCriteria select)
        : base()
    //------------------------------------------------------------------------
    {
        // Keys are built only when the selection reports sorts; otherwise criterias stays null
        // until ApplyCriteria.
        if (select != null && select.HasSorts())
        {
            criterias = new ArrayList();
            BuildSortKeys(dataSet, select, criterias);
        }
    }
    #endregion
    // ============================================================
    #region OutlineSorter Members
    // ============================================================

    /// <summary>
    /// Compares this object to the filter arguments and as required resets the filter
    /// and returns true if the sorts are new, or returns false if the sort arrangement is the same
    /// as previously provided.
    /// </summary>
    /// <param name="dataSet">Model holding the data and filters.</param>
    /// <param name="select">Selection criteria from user.</param>
    /// <returns>True if new sort arrangement was initialized, false if arrangement was same as given.</returns>
    //------------------------------------------------------------------------
    public bool ApplyCriteria(OutlineModel dataSet, RecordSelectCriteria select)
    //------------------------------------------------------------------------
    {
        // Counts how many existing keys the selection matched, in order, across nested criteria.
        int currentSort = 0;

        // Keys are reused only if every sort matched and no extra keys remain. Example: three
        // existing keys with a selection that matches the first two gives 2 != 3, so the keys are
        // rebuilt.
        bool reuse = MatchesSortKeys(select, ref currentSort) && currentSort == (criterias == null ? 0 : criterias.Count);
        if (!reuse)
        {
            // The list is reused and cleared rather than replaced.
            if (criterias == null)
                criterias = new ArrayList(2);
            else
                criterias.Clear();
            BuildSortKeys(dataSet, select, criterias);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Compares two nodes using the given sort arrangement.
    /// </summary>
    /// <param name="left">Left node.</param>
    /// <param name="right">Right node.</param>
    /// <returns>>0 if left greater than right, 0 if the two are equal, and &lt;0 if left less than right.</returns>
    //------------------------------------------------------------------------
    public int Compare(Object left, Object right)
    //------------------------------------------------------------------------
    {
        RecordNode noderecord1 = left as RecordNode;
        RecordNode noderecord2 = right as RecordNode;

        if (noderecord1 != null && noderecord2 != null)
        {
            // The same node compares equal to itself before any record is read.
            if (noderecord1 == noderecord2)
                return 0;

            OutlineItem record1 = noderecord1.Record, record2 = noderecord2.Record;
            if (record1 != null && record2 != null)
            {
                // Record type value ranks first, so records of different types never mix, whatever
                // the sort keys say.
                int value = record1.OutlineRecordTypeSortValue.CompareTo(
                        record2.OutlineRecordTypeSortValue);
                if (value == 0)
                {
                    if (criterias != null)
                    {
                        // Keys are tried in the order they were built; the first nonzero result
                        // decides.
                        foreach (SortKey crit in criterias)
                        {
                            value = crit.CompareRecords(record1, record2);
                            if (value != 0)
                                break;
                        }
                    }
                    if (value == 0)									// If all categories are the same, assume ordinal sorting.
                    {
                        value = record1.GetOrdinal().CompareTo(record2.GetOrdinal());

                        if (value == 0)
                        {
                            // The ordinal index is the last tie-breaker after the ordinal value.
                            int value1 = record1.GetOrdinalIndex();
                            int value2 = record2.GetOrdinalIndex();

                            value = value1.CompareTo(value2);
                        }
                    }
                }
                return value;
            }

            // A node with a record sorts before one without.
            if (record1 != null)
                return -1;
            return 1;
        }

        // A RecordNode sorts before any other kind of object.
        if (noderecord1 != null)
            return -1;
        return 1;
    }
    #endregion
    // ============================================================
    #region Methods
    // ============================================================

    //------------------------------------------------------------
    protected void BuildSortKeys(OutlineModel dataSet, RecordSelectCriteria select, ArrayList criterias)
    //------------------------------------------------------------
    {
        if (select.GetSortCount() > 0)
        {
            // A sort whose column handle the model cannot find adds no key.
            foreach (RecordSelectSort sort in select.GetSorts())
            {
                FieldDefinition field = dataSet.FindColumn(sort.GetFieldHandle());
                if (field != null)
                {
                    SortKey crit = new SortKey(field, sort);
                    criterias.Add(crit);
                }
            }
        }

        // Nested criteria add their keys after this level's own, depth first.
        if (select.CriteriaCount > 0)
        {
            foreach (RecordSelectCriteria crit in select.Criteria)
                BuildSortKeys(dataSet, crit, criterias);
        }
    }

    //------------------------------------------------------------
    protected bool MatchesSortKeys(RecordSelectCriteria select, ref int index)
    //------------------------------------------------------------
    {
        // Walks the same depth-first order as BuildSortKeys, so the index lines up with the keys
        // only when every sort found its column.
        if (select.GetSortCount() > 0)
        {
            // Sorts with no keys at all count as a mismatch.
            if (criterias == null)
                return false;

            foreach (RecordSelectSort sort in select.GetSorts())
            {
                // Running out of keys before the sorts end means the selection has more sorts than
                // the keys.
                if (index >= criterias.Count)
                    return false;

                SortKey crit = (SortKey)criterias[index];
                if (!crit.IsSameSort(sort))
                    return false;
                // The ref index carries the position across recursive calls into nested criteria.
                index++;
            }
        }

        if (select.CriteriaCount > 0)
        {
            foreach (RecordSelectCriteria crit in select.Criteria)
            {
                if (!MatchesSortKeys(crit, ref index))
                    return false;
            }
        }
        return true;
    }
    #endregion
}
#endregion

#region OptionsDialog
// ------------------------------------------------------------
public class OptionsDialog : System.Windows.Forms.Form
// ------------------------------------------------------------
{
    #region Data Members
    private System.Windows.Forms.Label lblDescription;
    /// <summary>
    /// Four check editors; the first and the last start checked, and the public properties read
    /// their state directly.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor UltraCheckEditor_includeCksCb;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor UltraCheckEditor_lastLogonDateCb;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor UltraCheckEditor_creationDateCb;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor UltraCheckEditor_expirationDateCb;
    private Infragistics.Win.Misc.UltraButton UltraButton_okBtn;
    private Infragistics.Win.Misc.UltraButton UltraButton_cancelBtn;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    #endregion
    #region Construction/Destruction

    //------------------------------------------------------------
    public OptionsDialog()
    //------------------------------------------------------------
    {
        // Builds the controls. The OK button is the accept button and Cancel is the cancel button,
        // so Enter and Escape trigger them.
        InitializeComponent();
    }

    //------------------------------------------------------------
    protected override void Dispose( bool disposing )
    //------------------------------------------------------------
    {
        // The container holds nothing added in this form; the controls are disposed through
        // base.Dispose with the form.
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }
    #endregion
    #region Attributes

    //------------------------------------------------------------
    public bool IncludeChecksums
    //------------------------------------------------------------
    {
        // Reads the live check state, so it is meaningful after ShowDialog returns; the same holds
        // for the other three properties.
        get { return UltraCheckEditor_includeCksCb.Checked; }
    }

    //------------------------------------------------------------
    public bool UseLastLogonDate
    //------------------------------------------------------------
    {
        get { return UltraCheckEditor_lastLogonDateCb.Checked; }
    }

    //------------------------------------------------------------
    public bool UseCreationDate
    //------------------------------------------------------------
    {
        get { return UltraCheckEditor_creationDateCb.Checked; }
    }

    //------------------------------------------------------------
    public bool UseNextExpirationDate
    //------------------------------------------------------------
    {
        get { return UltraCheckEditor_expirationDateCb.Checked; }
    }
    #endregion
    #region Methods

    //------------------------------------------------------------
    private void InitializeComponent()
    //------------------------------------------------------------
    {
        this.lblDescription = new System.Windows.Forms.Label();
        this.UltraCheckEditor_includeCksCb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.UltraCheckEditor_lastLogonDateCb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.UltraCheckEditor_creationDateCb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.UltraCheckEditor_expirationDateCb = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        this.UltraButton_okBtn = new Infragistics.Win.Misc.UltraButton();
        this.UltraButton_cancelBtn = new Infragistics.Win.Misc.UltraButton();
        this.SuspendLayout();
        // 
        // lblDescription
        // 
        this.lblDescription.Location = new System.Drawing.Point(8, 8);
        this.lblDescription.Name = OptionsDialogStrings.sTALNELOR_LABEL_DESCRIPTION50;
        this.lblDescription.Size = new System.Drawing.Size(184, 23);
        this.lblDescription.TabIndex = 0;
        this.lblDescription.Text = "Select items to use for next selection of users:";
        // 
        // UltraCheckEditor_includeCksCb
        // 
        this.UltraCheckEditor_includeCksCb.Checked = true;
        this.UltraCheckEditor_includeCksCb.CheckState = System.Windows.Forms.CheckState.Checked;
        this.UltraCheckEditor_includeCksCb.Location = new System.Drawing.Point(8, 32);
        this.UltraCheckEditor_includeCksCb.Name = StringDecoder.DecodeString("7\u001B**534.7?4.\u00185\"");
        this.UltraCheckEditor_includeCksCb.Size = new System.Drawing.Size(96, 20);
        this.UltraCheckEditor_includeCksCb.TabIndex = 1;
        this.UltraCheckEditor_includeCksCb.Text = StringDecoder.DecodeString("\u001B**534.7?4.");
        // 
        // UltraCheckEditor_lastLogonDateCb
        // 
        this.UltraCheckEditor_lastLogonDateCb.Location = new System.Drawing.Point(8, 64);
        this.UltraCheckEditor_lastLogonDateCb.Name = StringDecoder.DecodeString("7\u001954.;9.\u00185\"");
        this.UltraCheckEditor_lastLogonDateCb.Size = new System.Drawing.Size(96, 20);
        this.UltraCheckEditor_lastLogonDateCb.TabIndex = 3;
        this.UltraCheckEditor_lastLogonDateCb.Text = StringDecoder.DecodeString("\u001954.;9.");
        // 
        // UltraCheckEditor_creationDateCb
        // 
        this.UltraCheckEditor_creationDateCb.Location = new System.Drawing.Point(136, 32);
        this.UltraCheckEditor_creationDateCb.Name = StringDecoder.DecodeString("7\u001F7;36\u00185\"");
        this.UltraCheckEditor_creationDateCb.Size = new System.Drawing.Size(56, 20);
        this.UltraCheckEditor_creationDateCb.TabIndex = 2;
        this.UltraCheckEditor_creationDateCb.Text = StringDecoder.DecodeString("\u001F7;36");
        // 
        // UltraCheckEditor_expirationDateCb
        // 
        this.UltraCheckEditor_expirationDateCb.Checked = true;
        this.UltraCheckEditor_expirationDateCb.CheckState = System.Windows.Forms.CheckState.Checked;
        this.UltraCheckEditor_expirationDateCb.Location = new System.Drawing.Point(136, 64);
        this.UltraCheckEditor_expirationDateCb.Name = StringDecoder.DecodeString("7\u000E;)1\u00185\"");
        this.UltraCheckEditor_expirationDateCb.Size = new System.Drawing.Size(56, 20);
        this.UltraCheckEditor_expirationDateCb.TabIndex = 4;
        this.UltraCheckEditor_expirationDateCb.Text = StringDecoder.DecodeString("\u000E;)1");
        // 
        // UltraButton_okBtn
        // 
        this.UltraButton_okBtn.Location = new System.Drawing.Point(16, 104);
        this.UltraButton_okBtn.Name = "UltraButton_okBtn";
        this.UltraButton_okBtn.TabIndex = 5;
        this.UltraButton_okBtn.Text = StringDecoder.DecodeString("\u0015\u0011");
        this.UltraButton_okBtn.Click += new System.EventHandler(this.okBtn_Click);
        // 
        // UltraButton_cancelBtn
        // 
        this.UltraButton_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.UltraButton_cancelBtn.Location = new System.Drawing.Point(112, 104);
        this.UltraButton_cancelBtn.Name = StringDecoder.DecodeString("7\u0019;49?6\u0018/..54");
        this.UltraButton_cancelBtn.TabIndex = 6;
        this.UltraButton_cancelBtn.Text = StringDecoder.DecodeString("\u0019;49?6");
        // 
        // OptionsDialog
        // 
        this.AcceptButton = this.UltraButton_okBtn;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.UltraButton_cancelBtn;
        this.ClientSize = new System.Drawing.Size(202, 133);
        this.Controls.Add(this.UltraButton_cancelBtn);
        this.Controls.Add(this.UltraButton_okBtn);
        this.Controls.Add(this.UltraCheckEditor_includeCksCb);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.UltraCheckEditor_lastLogonDateCb);
        this.Controls.Add(this.UltraCheckEditor_creationDateCb);
        this.Controls.Add(this.UltraCheckEditor_expirationDateCb);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.DecodeString("\u00196?;(\t#49\u00123).5(#\u000E#*?\u001E3;65=");
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = OptionsDialogStrings.sSCR_USRCRITDLG;
        this.ResumeLayout(false);

    }

    //------------------------------------------------------------
    private void okBtn_Click(object sender, System.EventArgs e)
    //------------------------------------------------------------
    {
        // The OK button has no DialogResult of its own. The form closes with OK only when the
        // warning is answered Yes; a No leaves the dialog open.
        if (SyncItemRecord.ShowMessage(
                    "To see the new user report results you will need to hit \"Refresh\" on the users list.",
                    "Selection Criteria Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            this.DialogResult = DialogResult.OK;
    }
    #endregion
}
#endregion
