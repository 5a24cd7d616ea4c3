// Stand-in for Infragistics.Win.UltraWinGrid.UltraGridBase (vendor grid library, not in the tree): only the members this tree calls.
// The grid is a DataGridView bound to the data source: band 0 holds a column per data field and a row per item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Base of the grid and the drop-down grid: binding, layout, rows and their setup events.</summary>
	public class UltraGridBase : DataGridView
	{
		private readonly UltraGridLayout displayLayout;
		private readonly RowsCollection rows = new RowsCollection();
		private readonly Hashtable rowsByItem = new Hashtable();
		private bool rowsDirty = true, inInitializeLayout, rebuilding, bindingColumn;
		private object layoutSource;

		public UltraGridBase()
		{
			displayLayout = new UltraGridLayout(this);
			AllowUserToAddRows = false;
			AllowUserToResizeRows = false;
		}

		public event InitializeLayoutEventHandler InitializeLayout;
		public event InitializeRowEventHandler InitializeRow;

		public UltraGridLayout DisplayLayout { get { return displayLayout; } }

		/// <summary>The rows of band 0, in display order.</summary>
		public new RowsCollection Rows
		{
			get
			{
				if (rowsDirty && !rebuilding)
					RebuildRows();
				return rows;
			}
		}

		/// <summary>True while the InitializeLayout event runs.</summary>
		public bool InInitializeLayout { get { return inInitializeLayout; } }

		/// <summary>True while the columns are placed once afterwards: while InitializeLayout runs and while the binding adds its columns.</summary>
		internal bool PlacesColumnsLater { get { return inInitializeLayout || bindingColumn; } }

		/// <summary>Ends editing and writes pending changes to the data source.</summary>
		public void UpdateData()
		{
			if (IsCurrentCellInEditMode)
				EndEdit();
			if (DataSource != null && BindingContext != null)
			{
				try { BindingContext[DataSource, DataMember].EndCurrentEdit(); }
				catch (Exception) { }
			}
			foreach (UltraGridRow row in rows)
				row.DataChanged = false;
		}

		protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e)
		{
			InitializeLayoutEventHandler handler = InitializeLayout;
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnInitializeRow(InitializeRowEventArgs e)
		{
			InitializeRowEventHandler handler = InitializeRow;
			if (handler != null)
				handler(this, e);
		}

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			InitializeLayoutForSource();
			RebuildRows();
			ShowFirstColumn();
		}

		/// <summary>Raises InitializeLayout once a new data source has given the grid its columns (the runtime's grid does not always say that binding completed).</summary>
		private void InitializeLayoutForSource()
		{
			SyncColumns();
			displayLayout.Bands[0].ApplyPositions();
			object source = DataSource == null ? null : new DictionaryEntry(DataSource, DataMember);
			if (source != null && !source.Equals(layoutSource) && base.Columns.Count > 0)
			{
				layoutSource = source;
				inInitializeLayout = true;
				try { OnInitializeLayout(new InitializeLayoutEventArgs(displayLayout)); }
				finally { inInitializeLayout = false; }
				displayLayout.Bands[0].ApplyPositions();
				OnLayoutChanged();
			}
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			FollowBoundList();
			InitializeLayoutForSource();
		}

		private IBindingList boundList;

		/// <summary>Follows the bound list's changes: an item added, removed or moved there makes the rows stale (not every runtime's grid raises its rows events for them).</summary>
		protected override void OnDataSourceChanged(EventArgs e)
		{
			FollowBoundList();
			base.OnDataSourceChanged(e);
			InitializeLayoutForSource();
			ShowFirstColumn();
		}

		/// <summary>A grid bound before its window was made (a window opened again on a file read) is bound again by the runtime's grid then.</summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ShowFirstColumn();
		}

		protected override void OnDataMemberChanged(EventArgs e)
		{
			FollowBoundList();
			base.OnDataMemberChanged(e);
		}

		private CurrencyManager boundManager;

		/// <summary>Follows the binding's changes (the list's, passed on, and a list that is read again as a whole), or the list's when there is no binding yet.</summary>
		private void FollowBoundList()
		{
			if (boundList != null)
				boundList.ListChanged -= new ListChangedEventHandler(HandleBoundListChanged);
			if (boundManager != null)
				boundManager.ListChanged -= new ListChangedEventHandler(HandleBoundListChanged);
			boundManager = DataSource == null || BindingContext == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
			boundList = DataSource == null || boundManager != null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IBindingList;
			if (boundList != null)
				boundList.ListChanged += new ListChangedEventHandler(HandleBoundListChanged);
			if (boundManager != null)
				boundManager.ListChanged += new ListChangedEventHandler(HandleBoundListChanged);
		}

		private void HandleBoundListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType != ListChangedType.ItemChanged)
			{
				rowsDirty = true;
				if (IsHandleCreated)
					BeginInvoke(new MethodInvoker(ShowFirstColumn));
			}
		}

		/// <summary>
		/// The runtime's grid makes a cell of its first column by index current when its list is read
		/// again or gets its first item, and scrolls to it wherever that column is shown: the current
		/// cell goes to the first column shown, and the grid scrolls back there (after a list change,
		/// once every handler of the change has run). A cell of the first column shown that is current
		/// but not selected was made current in place of the first by index (UltraGrid's
		/// SetCurrentCellAddressCore), while the runtime's grid selected and scrolled to that one.
		/// </summary>
		private void ShowFirstColumn()
		{
			DataGridViewCell cell = CurrentCell;
			if (cell == null || IsCurrentCellInEditMode)
				return;
			int first = FirstVisibleColumnIndex();
			if (first >= 0 && (first != cell.ColumnIndex || !cell.Selected))
				CurrentCell = base.Rows[cell.RowIndex].Cells[first];
		}

		// Mono's GetFirstColumn, GetLastColumn, GetNextColumn and GetPreviousColumn find no column: the columns
		// shown are taken here by display index.
		internal int FirstVisibleColumnIndex()
		{
			DataGridViewColumn c = null;
			foreach (DataGridViewColumn column in base.Columns)
				if (column.Visible && (c == null || column.DisplayIndex < c.DisplayIndex)) c = column;
			return c != null ? c.Index : -1;
		}

		internal int LastVisibleColumnIndex()
		{
			DataGridViewColumn c = null;
			foreach (DataGridViewColumn column in base.Columns)
				if (column.Visible && (c == null || column.DisplayIndex > c.DisplayIndex)) c = column;
			return c != null ? c.Index : -1;
		}

		/// <summary>The column shown next after (or before) a column; null at the end of the row.</summary>
		internal DataGridViewColumn NeighbourColumn(DataGridViewColumn of, bool forward)
		{
			DataGridViewColumn c = null;
			foreach (DataGridViewColumn column in base.Columns)
				if (column.Visible && (forward ? column.DisplayIndex > of.DisplayIndex && (c == null || column.DisplayIndex < c.DisplayIndex)
					: column.DisplayIndex < of.DisplayIndex && (c == null || column.DisplayIndex > c.DisplayIndex))) c = column;
			return c;
		}

		protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
		{
			base.OnRowsAdded(e);
			rowsDirty = true;
		}

		protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
		{
			base.OnRowsRemoved(e);
			rowsDirty = true;
		}

		/// <summary>Lays the grid out when it is shown: the runtime's grid shows a scroll bar it turned on while hidden (on a page not shown) where it was made, over the headers' top left, until it is laid out.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
				PerformLayout();
		}

		protected override void OnSorted(EventArgs e)
		{
			base.OnSorted(e);
			RebuildRows();
		}

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			base.OnColumnAdded(e);
			if (e.Column.CellTemplate != null && e.Column.CellTemplate.GetType() == typeof(DataGridViewTextBoxCell))
				e.Column.CellTemplate = new TextCell();
			bindingColumn = DataSource != null;
			try { SyncColumn(e.Column); }
			finally { bindingColumn = false; }
		}

		/// <summary>
		/// A text cell whose empty text (the cell style's null text) stands for no value where its column's type cannot
		/// take that text (a number): the grid writes the data source's null value for it, as .NET's grid does, where
		/// Mono's grid parses "" as that type and fails with a data error. Digits parse as an enum's value even where
		/// no member has it, which the cell then cannot show: such a value is refused (a data error) as the vendor grid does.
		/// </summary>
		private class TextCell : DataGridViewTextBoxCell
		{
			public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
			{
				try
				{
					object value = base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
					if (value is Enum)
						TypeDescriptor.GetConverter(value).ConvertToString(value);
					return value;
				}
				catch (Exception) when (Equals(formattedValue, cellStyle.NullValue)) { return cellStyle.DataSourceNullValue; }
			}
		}

		/// <summary>Shows a value list's text for a column's values, rich text as its text, and the row and cell appearances.</summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			UltraGridColumn column = ColumnFromGridColumn(BaseColumns[e.ColumnIndex]);
			if (column != null && column.ValueList != null && e.Value != null)
			{
				string text = column.ValueList.GetText(e.Value);
				if (text != null)
				{
					e.Value = text;
					e.FormattingApplied = true;
				}
			}
			else if (e.Value is string && ((string)e.Value).StartsWith(@"{\rtf", StringComparison.Ordinal))
			{
				using (RichTextBox box = new RichTextBox())
				{
					try
					{
						box.Rtf = (string)e.Value;
						e.Value = box.Text;
						e.FormattingApplied = true;
					}
					catch (ArgumentException)
					{
					}
				}
			}
			UltraGridRow row = RowFromGridRow(BaseRows[e.RowIndex]);
			UltraGridOverride o = displayLayout.Override;
			ApplyAppearance(e.CellStyle, o.RowAppearance);
			if (o.HasRowAlternateAppearance && e.RowIndex % 2 == 1)
				ApplyAppearance(e.CellStyle, o.RowAlternateAppearance);
			if (row != null)
			{
				ApplyAppearance(e.CellStyle, row.AppearanceIfSet);
				ApplyAppearance(e.CellStyle, row.CellAppearanceIfSet);
				if (column != null)
					ApplyAppearance(e.CellStyle, row.Cells[column].AppearanceIfSet);
			}
		}

		/// <summary>
		/// A cell of a column with an editor of its own is drawn through the editor's element (an
		/// outline cell: its level's indent, expansion indicator and images), with the cell's text
		/// where that element puts its text.
		/// </summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			UltraGridRow row = RowFromGridRow(BaseRows[e.RowIndex]);
			UltraGridColumn column = ColumnFromGridColumn(BaseColumns[e.ColumnIndex]);
			if (row == null || column == null || column.Editor == null)
				return;
			UIElement element = column.Editor.GetEmbeddableElement(new UIElement(this, null), editorOwner ?? (editorOwner = new CellEditorOwner(this)), row.Cells[column], false, false, false, false, null);
			element.Rect = e.CellBounds;
			element.VerifyChildElements();
			e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
			Color color = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
			foreach (UIElement part in element is EditorWithTextUIElement ? new UIElement[] { element } : (IEnumerable)element.ChildElements)
			{
				if (part is EditorWithTextUIElement)
					TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, part.RectInsideBorders, color,
						TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				else
					part.Draw(e.Graphics);
			}
			e.Handled = true;
		}

		private CellEditorOwner editorOwner;

		/// <summary>The grid as its cell editors' owner: a cell's value, shown in the grid.</summary>
		private class CellEditorOwner : EmbeddableEditorOwnerBase
		{
			private readonly UltraGridBase grid;
			public CellEditorOwner(UltraGridBase grid) { this.grid = grid; }
			public override object GetValue(object ownerContext) { return ((UltraGridCell)ownerContext).Value; }
			public override Control GetControl(object ownerContext) { return grid; }
		}

		/// <summary>Colours and font of an appearance put on a cell style.</summary>
		internal void ApplyAppearance(DataGridViewCellStyle style, Appearance appearance)
		{
			if (appearance == null)
				return;
			if (appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)) style.BackColor = appearance.BackColor;
			if (appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor)) style.ForeColor = appearance.ForeColor;
			if (appearance.FontData.NonDefaultSettings != 0)
			{
				Font font = appearance.FontData.CreateFont(style.Font ?? Font);
				if (font != null) style.Font = font;
			}
		}

		/// <summary>Applies layout settings that map to the grid control.</summary>
		internal void OnLayoutChanged()
		{
			AutoSizeColumnsMode = displayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (displayLayout.Appearance.FontData.NonDefaultSettings != 0)
			{
				Font font = displayLayout.Appearance.FontData.CreateFont(Font);
				if (font != null) DefaultCellStyle.Font = font;
			}
			if (displayLayout.Override.RowSelectorWidth > 3)
				RowHeadersWidth = displayLayout.Override.RowSelectorWidth;
		}

		/// <summary>Raises InitializeRow for a row.</summary>
		internal void RaiseInitializeRow(UltraGridRow row, bool reInitialize)
		{
			OnInitializeRow(new InitializeRowEventArgs(row, reInitialize));
		}

		/// <summary>Sorts the rows by a column.</summary>
		internal void SortBy(UltraGridColumn column, bool descending)
		{
			if (column.GridColumn == null || column.GridColumn.DataGridView != this)
				return;
			try { Sort(column.GridColumn, descending ? ListSortDirection.Descending : ListSortDirection.Ascending); }
			catch (InvalidOperationException) { }
		}

		/// <summary>Tests one row against the column filters of band 0.</summary>
		internal virtual void FilterRow(UltraGridRow row)
		{
			row.SetFilteredOut(!displayLayout.Bands[0].ColumnFilters.Matches(row));
		}

		/// <summary>Tests every row against the column filters of band 0.</summary>
		internal virtual void ApplyFilters(UltraGridColumn changedColumn)
		{
			foreach (UltraGridRow row in Rows)
				FilterRow(row);
		}

		private GridCellEditor cellEditor;

		/// <summary>The text editor of cells whose column has no editor of its own.</summary>
		internal EmbeddableEditorBase CellEditor { get { return cellEditor ?? (cellEditor = new GridCellEditor(this)); } }

		/// <summary>Edits cells in the grid's own edit control.</summary>
		private class GridCellEditor : EditorWithText
		{
			private readonly UltraGridBase grid;
			public GridCellEditor(UltraGridBase grid) { this.grid = grid; }

			public override bool ExitEditMode(bool forceExit, bool applyChanges)
			{
				if (!grid.IsCurrentCellInEditMode)
					return true;
				return applyChanges ? grid.EndEdit() || forceExit && grid.CancelEdit() : grid.CancelEdit();
			}
		}

		internal DataGridViewRowCollection BaseRows { get { return base.Rows; } }
		internal DataGridViewColumnCollection BaseColumns { get { return base.Columns; } }

		internal UltraGridRow RowFromGridRow(DataGridViewRow gridRow)
		{
			if (gridRow == null)
				return null;
			if (rowsDirty && !rebuilding)
				RebuildRows();
			object item = gridRow.DataBoundItem ?? gridRow;
			return (UltraGridRow)rowsByItem[item];
		}

		internal UltraGridColumn ColumnFromGridColumn(DataGridViewColumn gridColumn)
		{
			foreach (UltraGridColumn c in displayLayout.Bands[0].Columns)
				if (c.GridColumn == gridColumn)
					return c;
			return null;
		}

		/// <summary>Matches band 0's columns to the grid's columns (pre-set ones by key).</summary>
		private void SyncColumns()
		{
			foreach (DataGridViewColumn gc in base.Columns)
				SyncColumn(gc);
		}

		/// <summary>Matches a grid's column to band 0's column of its key (a new one when the band has none); a column matched already is left as it is.</summary>
		private void SyncColumn(DataGridViewColumn gc)
		{
			UltraGridBand band = displayLayout.Bands[0];
			string key = string.IsNullOrEmpty(gc.DataPropertyName) ? gc.Name : gc.DataPropertyName;
			UltraGridColumn column = band.Columns.Find(key);
			if (column == null)
			{
				column = new UltraGridColumn(key);
				band.Columns.Add(column);
			}
			if (column.GridColumn != gc)
				column.GridColumn = gc;
		}

		/// <summary>Makes the rows list again from the grid's rows, keeping the row objects of items still there.</summary>
		private void RebuildRows()
		{
			rebuilding = true;
			try
			{
				rowsDirty = false;
				Hashtable old = (Hashtable)rowsByItem.Clone();
				rowsByItem.Clear();
				rows.Clear();
				ArrayList added = new ArrayList();
				foreach (DataGridViewRow gridRow in base.Rows)
				{
					if (gridRow.IsNewRow)
						continue;
					object item = gridRow.DataBoundItem ?? gridRow;
					UltraGridRow row = (UltraGridRow)old[item];
					if (row != null)
						old.Remove(item);
					else
					{
						row = new UltraGridRow(this, gridRow);
						added.Add(row);
					}
					row.GridRow = gridRow;
					rowsByItem[item] = row;
					rows.Add(row);
				}
				foreach (UltraGridRow gone in old.Values)
					gone.Dispose();
				foreach (UltraGridRow row in added)
					RaiseInitializeRow(row, false);
			}
			finally
			{
				rebuilding = false;
			}
			ApplyFilters(null);
		}
	}
}
