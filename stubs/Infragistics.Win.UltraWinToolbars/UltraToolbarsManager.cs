// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager, UltraToolbar, ToolbarsCollection and UltraToolbarsDockArea (vendor toolbars library, not in the tree): only the members this tree calls.
// The dock areas are ToolStripPanels; each toolbar shows as a ToolStrip (the main menu bar as a MenuStrip) and each
// tool as an item; clicking an item raises the manager's ToolClick event with the tool, whose Key names the command.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>A toolbar (or the main menu bar) of a toolbars manager.</summary>
	public class UltraToolbar
	{
		private readonly string key;
		private readonly ToolsCollection tools, nonInheritedTools;
		private bool visible = true;

		public UltraToolbar(string key)
		{
			this.key = key;
			tools = new ToolsCollection(this);
			nonInheritedTools = new ToolsCollection(this);
			ShowInToolbarList = true;
		}

		public string Key { get { return key; } }
		public string Text { get; set; }
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public bool IsMainMenuBar { get; set; }
		public bool ShowInToolbarList { get; set; }
		public ToolsCollection Tools { get { return tools; } }
		/// <summary>Tools the toolbar holds in addition to <see cref="Tools"/>.</summary>
		public ToolsCollection NonInheritedTools { get { return nonInheritedTools; } }

		public bool Visible
		{
			get { return visible; }
			set { visible = value; if (Manager != null) Manager.OnStructureChanged(); }
		}

		internal UltraToolbarsManager Manager { get; set; }
	}

	/// <summary>The toolbars of a manager, by position or key.</summary>
	public class ToolbarsCollection : IEnumerable
	{
		private readonly UltraToolbarsManager manager;
		private readonly ArrayList toolbars = new ArrayList();

		internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public int Count { get { return toolbars.Count; } }
		public UltraToolbar this[int index] { get { return (UltraToolbar)toolbars[index]; } }

		public UltraToolbar this[string key]
		{
			get
			{
				foreach (UltraToolbar toolbar in toolbars)
					if (toolbar.Key == key) return toolbar;
				throw new ArgumentException("No toolbar with key " + key);
			}
		}

		public bool Exists(string key)
		{
			foreach (UltraToolbar toolbar in toolbars)
				if (toolbar.Key == key) return true;
			return false;
		}

		public void AddRange(UltraToolbar[] newToolbars)
		{
			foreach (UltraToolbar toolbar in newToolbars)
			{
				toolbar.Manager = manager;
				toolbars.Add(toolbar);
			}
			manager.OnStructureChanged();
		}

		public IEnumerator GetEnumerator() { return toolbars.GetEnumerator(); }
	}

	/// <summary>Holds the tools and toolbars of a container and shows them in its dock areas.</summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly ToolsCollection tools;
		private readonly ToolbarsCollection toolbars;
		private readonly ArrayList dockAreas = new ArrayList();
		private readonly Hashtable itemTools = new Hashtable();
		private bool initializing;

		public UltraToolbarsManager(IContainer container)
		{
			tools = new ToolsCollection(this);
			toolbars = new ToolbarsCollection(this);
			if (container != null)
				container.Add(this);
		}

		/// <summary>Raised when a tool's item is clicked; the tool's Key names the command.</summary>
		public event ToolClickEventHandler ToolClick;

		/// <summary>The manager's tools: the definitions toolbars and menus take their instances from.</summary>
		public ToolsCollection Tools { get { return tools; } }
		public ToolbarsCollection Toolbars { get { return toolbars; } }
		public Control DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public int DesignerFlags { get; set; }
		public int ShowFullMenusDelay { get; set; }

		public void BeginInit() { initializing = true; }

		public void EndInit()
		{
			initializing = false;
			OnStructureChanged();
		}

		protected virtual void OnToolClick(ToolClickEventArgs e)
		{
			ToolClickEventHandler handler = ToolClick;
			if (handler != null) handler(this, e);
		}

		/// <summary>Builds the toolbars and menus again in the dock areas.</summary>
		internal void OnStructureChanged()
		{
			if (initializing)
				return;
			itemTools.Clear();
			foreach (UltraToolbarsDockArea area in dockAreas)
				area.Build(this);
		}

		/// <summary>Shows changed tool settings on the items.</summary>
		internal void OnPropsChanged()
		{
			if (initializing)
				return;
			ArrayList strips = new ArrayList();
			foreach (DictionaryEntry entry in itemTools)
			{
				ToolStripItem item = (ToolStripItem)entry.Key;
				((ToolBase)entry.Value).ApplyTo(item);
				if (item.Owner != null && item.Owner.Parent is UltraToolbarsDockArea && !(item.Owner is MenuStrip) && !strips.Contains(item.Owner))
					strips.Add(item.Owner);
			}
			// A toolbar grows with its tools' new captions (under Mono a docked strip keeps its width and
			// moves the tools that no longer fit to its overflow).
			foreach (ToolStrip strip in strips)
				strip.Size = strip.PreferredSize;
		}

		internal void AddDockArea(UltraToolbarsDockArea area)
		{
			if (!dockAreas.Contains(area))
				dockAreas.Add(area);
			OnStructureChanged();
		}

		internal void RemoveDockArea(UltraToolbarsDockArea area) { dockAreas.Remove(area); }

		/// <summary>A strip for a toolbar: the menu bar as a MenuStrip, others as ToolStrips.</summary>
		internal ToolStrip CreateStrip(UltraToolbar toolbar)
		{
			ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
			strip.Text = toolbar.Text;
			AddItems(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar);
			AddItems(strip.Items, toolbar.NonInheritedTools, toolbar.IsMainMenuBar);
			return strip;
		}

		private void AddItems(ToolStripItemCollection items, ToolsCollection source, bool inMenu)
		{
			foreach (ToolBase tool in source)
			{
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				ToolStripItem item = tool.CreateItem(inMenu);
				tool.ApplyTo(item);
				itemTools[item] = tool;
				PopupMenuTool popup = tool as PopupMenuTool;
				if (popup != null)
					AddItems(((ToolStripDropDownItem)item).DropDownItems, popup.Tools, true);
				else
					item.Click += OnItemClick;
				items.Add(item);
			}
		}

		private void OnItemClick(object sender, EventArgs e)
		{
			ToolBase tool = (ToolBase)itemTools[sender];
			if (tool == null)
				return;
			StateButtonTool stateButton = tool as StateButtonTool;
			if (stateButton != null)
				stateButton.Checked = !stateButton.Checked;
			OnToolClick(new ToolClickEventArgs(tool));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				itemTools.Clear();
				dockAreas.Clear();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>An edge of the container holding the toolbars docked there.</summary>
	public class UltraToolbarsDockArea : ToolStripPanel
	{
		private DockedPosition dockedPosition;
		private UltraToolbarsManager toolbarsManager;

		public UltraToolbarsDockArea()
		{
			Dock = DockStyle.Top;
		}

		public DockedPosition DockedPosition
		{
			get { return dockedPosition; }
			set
			{
				dockedPosition = value;
				Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
				Orientation = value == DockedPosition.Left || value == DockedPosition.Right ? Orientation.Vertical : Orientation.Horizontal;
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return toolbarsManager; }
			set
			{
				if (toolbarsManager != null) toolbarsManager.RemoveDockArea(this);
				toolbarsManager = value;
				if (value != null) value.AddDockArea(this);
			}
		}

		/// <summary>Shows the manager's visible toolbars (all of them dock at the top).</summary>
		internal void Build(UltraToolbarsManager manager)
		{
			SuspendLayout();
			foreach (Control old in new ArrayList(Controls))
			{
				Controls.Remove(old);
				old.Dispose();
			}
			if (dockedPosition == DockedPosition.Top)
			{
				ArrayList ordered = new ArrayList();
				foreach (UltraToolbar toolbar in manager.Toolbars)
					if (toolbar.Visible)
						ordered.Add(toolbar);
				ordered.Sort(new ToolbarOrder());
				foreach (UltraToolbar toolbar in ordered)
					Join(manager.CreateStrip(toolbar), toolbar.DockedRow);
			}
			ResumeLayout();
		}

		/// <summary>A top or bottom area is as high as the rows its toolbars take (each row as its highest toolbar).</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			if (Orientation != Orientation.Horizontal)
				return base.GetPreferredSize(proposedSize);
			int width = 0, height = 0;
			foreach (ToolStripPanelRow row in Rows)
			{
				int rowWidth = 0, rowHeight = 0;
				foreach (Control strip in row.Controls)
				{
					Size size = strip.GetPreferredSize(Size.Empty);
					rowWidth += size.Width;
					rowHeight = Math.Max(rowHeight, size.Height);
				}
				width = Math.Max(width, rowWidth);
				height += rowHeight;
			}
			return new Size(width, height);
		}

		private class ToolbarOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				UltraToolbar a = (UltraToolbar)x, b = (UltraToolbar)y;
				int r = a.DockedRow.CompareTo(b.DockedRow);
				return r != 0 ? r : a.DockedColumn.CompareTo(b.DockedColumn);
			}
		}
	}
}
