// Stand-in for the tools of the toolbars library Infragistics.Win.UltraWinToolbars (ToolBase, ButtonTool, StateButtonTool, PopupMenuTool, ListTool, SharedProps, InstanceProps, ToolsCollection; vendor library, not in the tree): only the members this tree calls.
// A tool is defined once in the manager's Tools; toolbars and menus hold instances with the same key that share its SharedProps.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The image appearance of a tool.</summary>
	public class ToolAppearances
	{
		private readonly SharedProps owner;
		private Appearance appearance;

		internal ToolAppearances(SharedProps owner) { this.owner = owner; }

		public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; owner.OnChanged(); } }

		internal Image Image { get { return appearance != null ? appearance.Image as Image : null; } }
	}

	/// <summary>The settings all instances of a tool share (caption, image, visibility, ...).</summary>
	public class SharedProps
	{
		private string caption = string.Empty;
		private bool visible = true, enabled = true;
		private ToolDisplayStyle displayStyle;
		private Shortcut shortcut;
		private readonly ToolAppearances appearancesSmall;
		private readonly ToolBase tool;

		internal SharedProps(ToolBase tool)
		{
			this.tool = tool;
			appearancesSmall = new ToolAppearances(this);
		}

		public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
		public string Category { get; set; }
		public string CustomizerCaption { get; set; }
		public bool ShowInCustomizer { get; set; }
		public int MergeOrder { get; set; }
		public int Priority { get; set; }
		public ToolAppearances AppearancesSmall { get { return appearancesSmall; } }
		public ToolDisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; OnChanged(); } }
		public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; OnChanged(); } }
		public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }

		/// <summary>Shows the change on the items of the tool.</summary>
		internal void OnChanged()
		{
			UltraToolbarsManager manager = tool.Manager;
			if (manager != null) manager.OnPropsChanged();
		}
	}

	/// <summary>The settings of one instance of a tool.</summary>
	public class InstanceProps
	{
		private readonly ToolBase tool;
		private bool isFirstInGroup;

		internal InstanceProps(ToolBase tool) { this.tool = tool; }

		/// <summary>True when a separator comes before the tool.</summary>
		public bool IsFirstInGroup { get { return isFirstInGroup; } set { isFirstInGroup = value; tool.OnStructureChanged(); } }
	}

	/// <summary>A command of a toolbars manager, shown as a menu or toolbar item.</summary>
	public abstract class ToolBase
	{
		private readonly string key;
		private readonly SharedProps ownSharedProps;
		private readonly InstanceProps instanceProps;

		protected ToolBase(string key)
		{
			this.key = key;
			ownSharedProps = new SharedProps(this);
			instanceProps = new InstanceProps(this);
		}

		public string Key { get { return key; } }

		/// <summary>The shared settings: those of the manager's tool of this key.</summary>
		public SharedProps SharedProps { get { ToolBase root = Root; return root != null && root != this ? root.SharedProps : ownSharedProps; } }

		public InstanceProps InstanceProps { get { return instanceProps; } }

		/// <summary>The collection the tool is in (a toolbar's, a menu's or the manager's).</summary>
		internal ToolsCollection Collection { get; set; }

		internal UltraToolbarsManager Manager { get { return Collection != null ? Collection.Manager : null; } }

		/// <summary>The manager's tool of this key.</summary>
		internal ToolBase Root
		{
			get
			{
				UltraToolbarsManager manager = Manager;
				return manager != null ? manager.Tools.Find(key) : null;
			}
		}

		/// <summary>A new instance of the tool, for another toolbar or menu.</summary>
		internal abstract ToolBase CreateInstance();

		/// <summary>The item showing this tool on a toolbar or in a menu.</summary>
		internal virtual ToolStripItem CreateItem(bool inMenu)
		{
			return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
		}

		/// <summary>Puts the shared settings on the tool's item.</summary>
		internal virtual void ApplyTo(ToolStripItem item)
		{
			SharedProps props = SharedProps;
			item.Image = props.AppearancesSmall.Image;
			// A tool with neither a caption nor an image shows its key, so that a user can tell it apart.
			item.Text = props.Caption.Length == 0 && item.Image == null ? key : props.Caption;
			item.Visible = props.Visible;
			item.Enabled = props.Enabled;
			item.DisplayStyle = props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || item.Image == null ? ToolStripItemDisplayStyle.Text
				: props.DisplayStyle == ToolDisplayStyle.ImageAndText || item is ToolStripMenuItem ? ToolStripItemDisplayStyle.ImageAndText
				: ToolStripItemDisplayStyle.Image;
			if (item.DisplayStyle == ToolStripItemDisplayStyle.Image)
				item.ToolTipText = props.Caption.Replace("&", string.Empty);
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null && props.Shortcut != Shortcut.None)
				menuItem.ShortcutKeys = (Keys)props.Shortcut;
		}

		internal void OnStructureChanged()
		{
			UltraToolbarsManager manager = Manager;
			if (manager != null) manager.OnStructureChanged();
		}
	}

	/// <summary>A tool that runs a command when clicked.</summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }

		internal override ToolBase CreateInstance() { return new ButtonTool(Key); }
	}

	/// <summary>A button that is checked or not; clicking it switches its state.</summary>
	public class StateButtonTool : ToolBase
	{
		private readonly string optionSetKey;
		private bool isChecked;

		public StateButtonTool(string key, string optionSetKey) : base(key) { this.optionSetKey = optionSetKey; }

		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		/// <summary>The state, shared by all instances of the tool.</summary>
		public bool Checked
		{
			get { StateButtonTool root = Root as StateButtonTool; return root != null && root != this ? root.Checked : isChecked; }
			set
			{
				StateButtonTool root = Root as StateButtonTool;
				if (root != null && root != this) { root.Checked = value; return; }
				isChecked = value;
				SharedProps.OnChanged();
			}
		}

		internal override ToolBase CreateInstance() { return new StateButtonTool(Key, optionSetKey); }

		internal override void ApplyTo(ToolStripItem item)
		{
			base.ApplyTo(item);
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = Checked;
			ToolStripButton button = item as ToolStripButton;
			if (button != null) button.Checked = Checked;
		}
	}

	/// <summary>A tool that opens a menu of other tools.</summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection tools;

		public PopupMenuTool(string key) : base(key) { tools = new ToolsCollection(this); }

		/// <summary>The tools of the menu: those of the manager's menu of this key.</summary>
		public ToolsCollection Tools { get { PopupMenuTool root = Root as PopupMenuTool; return root != null && root != this ? root.Tools : tools; } }

		internal override ToolBase CreateInstance() { return new PopupMenuTool(Key); }

		internal override ToolStripItem CreateItem(bool inMenu)
		{
			return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
		}
	}

	/// <summary>A tool that shows a list of items in a menu.</summary>
	public class ListTool : ToolBase
	{
		public ListTool(string key) : base(key) { }

		internal override ToolBase CreateInstance() { return new ListTool(Key); }
	}

	/// <summary>The tools of a toolbar, a menu or the manager, by position or key.</summary>
	public class ToolsCollection : IEnumerable
	{
		private readonly object owner;
		private readonly ArrayList tools = new ArrayList();

		internal ToolsCollection(object owner) { this.owner = owner; }

		public int Count { get { return tools.Count; } }
		public ToolBase this[int index] { get { return (ToolBase)tools[index]; } }

		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = Find(key);
				if (tool == null) throw new ArgumentException("No tool with key " + key);
				return tool;
			}
		}

		public bool Exists(string key) { return Find(key) != null; }

		public void Add(ToolBase tool) { Insert(tools.Count, tool); }

		public void AddRange(ToolBase[] newTools)
		{
			foreach (ToolBase tool in newTools)
			{
				tool.Collection = this;
				tools.Add(tool);
			}
			OnChanged();
		}

		/// <summary>Adds an instance of the manager's tool of this key.</summary>
		public ToolBase AddTool(string key) { return InsertTool(tools.Count, key); }

		/// <summary>Inserts an instance of the manager's tool of this key.</summary>
		public ToolBase InsertTool(int index, string key)
		{
			UltraToolbarsManager manager = Manager;
			ToolBase root = manager != null ? manager.Tools.Find(key) : null;
			if (root == null)
				throw new ArgumentException("The manager has no tool with key " + key);
			ToolBase tool = root.CreateInstance();
			Insert(Math.Max(0, Math.Min(index, tools.Count)), tool);
			return tool;
		}

		public IEnumerator GetEnumerator() { return tools.GetEnumerator(); }

		/// <summary>The manager the collection belongs to (through its toolbar or menu).</summary>
		internal UltraToolbarsManager Manager
		{
			get
			{
				UltraToolbarsManager manager = owner as UltraToolbarsManager;
				if (manager != null) return manager;
				UltraToolbar toolbar = owner as UltraToolbar;
				if (toolbar != null) return toolbar.Manager;
				ToolBase tool = owner as ToolBase;
				return tool != null ? tool.Manager : null;
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase tool in tools)
				if (tool.Key == key)
					return tool;
			return null;
		}

		private void Insert(int index, ToolBase tool)
		{
			tool.Collection = this;
			tools.Insert(index, tool);
			OnChanged();
		}

		private void OnChanged()
		{
			UltraToolbarsManager manager = Manager;
			if (manager != null) manager.OnStructureChanged();
		}
	}
}
