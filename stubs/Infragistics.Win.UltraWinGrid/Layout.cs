// Stand-in for the layout classes of the grid library Infragistics.Win.UltraWinGrid (UltraGridLayout, UltraGridOverride, GroupByBox, BandsCollection, ValueListsCollection; vendor library, not in the tree): only the members this tree calls.
using System;
using System.Collections;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The settings of a grid: its bands, shared appearances and behaviour.</summary>
	public class UltraGridLayout
	{
		private readonly UltraGridBase grid;
		private readonly BandsCollection bands;
		private readonly UltraGridOverride overrideSettings = new UltraGridOverride();
		private readonly Appearance appearance = new Appearance();
		private readonly Appearance captionAppearance = new Appearance();
		private readonly GroupByBox groupByBox = new GroupByBox();
		private readonly ValueListsCollection valueLists = new ValueListsCollection();
		private ViewStyleBand viewStyleBand = ViewStyleBand.Vertical;
		private AutoFitStyle autoFitStyle;
		private GridUIElement uiElement;

		public UltraGridLayout(UltraGridBase grid)
		{
			this.grid = grid;
			bands = new BandsCollection(this);
		}

		internal UltraGridBase Grid { get { return grid; } }
		public BandsCollection Bands { get { return bands; } }
		/// <summary>The same bands; designer code adds its pre-set bands here.</summary>
		public BandsCollection BandsSerializer { get { return bands; } }
		public UltraGridOverride Override { get { return overrideSettings; } }
		public Appearance Appearance { get { return appearance; } }
		public Appearance CaptionAppearance { get { return captionAppearance; } }
		public GroupByBox GroupByBox { get { return groupByBox; } }
		public ValueListsCollection ValueLists { get { return valueLists; } }
		public RowsCollection Rows { get { return grid != null ? grid.Rows : null; } }
		public TabNavigation TabNavigation { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public bool PriorityScrolling { get; set; }

		public ViewStyleBand ViewStyleBand
		{
			get { return viewStyleBand; }
			set { viewStyleBand = value; if (grid != null) grid.OnLayoutChanged(); }
		}

		/// <summary>ResizeAllColumns makes the columns share the grid's width.</summary>
		public AutoFitStyle AutoFitStyle
		{
			get { return autoFitStyle; }
			set { autoFitStyle = value; if (grid != null) grid.OnLayoutChanged(); }
		}

		/// <summary>The grid's main element, for hit tests.</summary>
		public UIElement UIElement
		{
			get
			{
				if (uiElement == null && grid != null)
					uiElement = new GridUIElement(grid);
				return uiElement;
			}
		}
	}

	/// <summary>Default settings for the rows, cells and headers of all bands.</summary>
	public class UltraGridOverride
	{
		private Appearance rowAppearance, rowAlternateAppearance, rowSelectorAppearance, filterRowAppearance;
		private int rowSelectorWidth;

		public Appearance RowAppearance { get { return rowAppearance ?? (rowAppearance = new Appearance()); } set { rowAppearance = value; } }
		public Appearance RowAlternateAppearance { get { return rowAlternateAppearance ?? (rowAlternateAppearance = new Appearance()); } set { rowAlternateAppearance = value; } }
		public bool HasRowAlternateAppearance { get { return rowAlternateAppearance != null; } }
		public Appearance RowSelectorAppearance { get { return rowSelectorAppearance ?? (rowSelectorAppearance = new Appearance()); } set { rowSelectorAppearance = value; } }
		public Appearance FilterRowAppearance { get { return filterRowAppearance ?? (filterRowAppearance = new Appearance()); } set { filterRowAppearance = value; } }

		/// <summary>Width of the row selectors; 0 lets the grid choose.</summary>
		public int RowSelectorWidth { get { return rowSelectorWidth; } set { rowSelectorWidth = value; } }
		public void ResetRowSelectorWidth() { rowSelectorWidth = 0; }

		public FilterUIType FilterUIType { get; set; }
		public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
		public RowFilterAction RowFilterAction { get; set; }
		public RowFilterMode RowFilterMode { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public RowSizing RowSizing { get; set; }
		public int RowSizingAutoMaxLines { get; set; }
	}

	/// <summary>The box above the grid where columns are dropped to group by them.</summary>
	public class GroupByBox
	{
		private bool hidden = true;
		public bool Hidden { get { return hidden; } set { hidden = value; } }
	}

	/// <summary>The bands of a layout (band 0 holds the rows of the data source).</summary>
	public class BandsCollection : IEnumerable
	{
		private readonly UltraGridLayout layout;
		private readonly ArrayList bands = new ArrayList();

		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }

		public int Count { get { return Band0 != null ? bands.Count : 0; } }

		public UltraGridBand this[int index] { get { return index == 0 ? Band0 : (UltraGridBand)bands[index]; } }

		/// <summary>Adds a pre-set band (designer code).</summary>
		public void Add(UltraGridBand band)
		{
			band.Layout = layout;
			bands.Add(band);
		}

		public IEnumerator GetEnumerator()
		{
			return Band0 != null ? bands.GetEnumerator() : null;
		}

		/// <summary>Band 0, made when first asked for.</summary>
		internal UltraGridBand Band0
		{
			get
			{
				if (bands.Count == 0)
					Add(new UltraGridBand(string.Empty, -1));
				return (UltraGridBand)bands[0];
			}
		}
	}

	/// <summary>The value lists of a layout, by key.</summary>
	public class ValueListsCollection
	{
		private readonly Hashtable lists = new Hashtable();

		public bool Exists(string key) { return lists.ContainsKey(key); }

		public ValueList Add(string key)
		{
			ValueList list = new ValueList(key);
			lists[key] = list;
			return list;
		}

		public ValueList this[string key] { get { return (ValueList)lists[key]; } }
	}

	/// <summary>What a click on a column header does.</summary>
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
}
