// The navigator of the dock manager: a window (shown with Ctrl+Tab) that lists the control panes and
// the MDI children in columns; the NavigatorList control draws its items through the elements here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>The direction of a navigator scroll button.</summary>
	internal enum ScrollButton
	{
		Up,
		Down,
	}

	/// <summary>What a NavigatorList asks of the window that holds it.</summary>
	internal interface INavigatorListHost
	{
		UltraDockManager DockManager { get; }
		bool AllowSelectionWrapping { get; }
		Color BorderColor { get; }
		UIElementButtonStyle ButtonStyleItem { get; }
		UIElementButtonStyle ButtonStyleScrollButton { get; }
		Size ConstrainingSize { get; }

		/// <summary>The list is left with a key (the focus goes to the other list).</summary>
		void DeactivateList( NavigatorList list, Keys key );
	}

	/// <summary>The sizes a NavigatorList lays its items out with.</summary>
	internal class NavigatorListMetrics
	{
		private readonly NavigatorList list;

		internal NavigatorListMetrics( NavigatorList list )
		{
			this.list = list;
		}

		internal Size OuterColumnPadding { get { return new Size( 4, 4 ); } }
		internal int InterColumnSpacing { get { return 4; } }
		internal int InterItemSpacing { get { return 1; } }
		internal int VerticalItemPadding { get { return 2; } }

		internal int ItemHeight { get { return Math.Max( this.list.Font.Height, 16 ) + 4; } }

		internal int PaddedItemHeight { get { return this.ItemHeight + this.InterItemSpacing; } }

		/// <summary>The width of the widest item text (plus room for an image).</summary>
		internal int ColumnWidth
		{
			get
			{
				int width = 80;
				using ( Graphics g = this.list.CreateGraphics() )
				{
					foreach ( ValueListItem item in this.list.Items.ValueListItems )
						width = Math.Max( width, TextRenderer.MeasureText( g, item.ToString(), this.list.Font ).Width + 28 );
				}
				return width;
			}
		}

		internal int PaddedColumnWidth { get { return this.ColumnWidth + this.InterColumnSpacing; } }

		/// <summary>The number of columns the items take (with constrained, within the list's size).</summary>
		internal int GetNumColumns( bool constrained )
		{
			int perColumn = Math.Max( 1, constrained ? this.list.MaxItemsPerColumnResolved : this.list.MaxItemsPerColumn );
			int columns = ( this.list.ItemCount + perColumn - 1 ) / perColumn;
			columns = Math.Max( 1, Math.Min( columns, this.list.MaxColumns ) );
			return columns;
		}

		internal int NumItemsInFirstColumn
		{
			get { return Math.Max( 1, Math.Min( this.list.ItemCount, this.list.MaxItemsPerColumn ) ); }
		}

		/// <summary>How many items fit in the visible columns.</summary>
		internal int MaxVisibleItemsResolved
		{
			get { return Math.Max( 1, this.list.MaxItemsPerColumnResolved * Math.Max( 1, this.list.MaxColumnsResolved ) ); }
		}

		internal bool ScrollButtonsRequired { get { return this.list.ItemCount > this.MaxVisibleItemsResolved; } }

		internal bool ScrollButtonUpRequired { get { return this.ScrollButtonsRequired && this.list.FirstVisibleItemIndex > 0; } }

		internal bool ScrollButtonDownRequired
		{
			get { return this.ScrollButtonsRequired && this.list.FirstVisibleItemIndex + this.MaxVisibleItemsResolved < this.list.ItemCount; }
		}
	}

	/// <summary>The root element of a NavigatorList: the visible items in columns.</summary>
	internal class NavigatorListUIElement : ControlUIElementBase
	{
		private readonly NavigatorList list;
		private readonly List<NavigatorListColumnUIElement> columns = new List<NavigatorListColumnUIElement>();

		public NavigatorListUIElement( NavigatorList list, UltraDockManager manager ) : base( list, manager )
		{
			this.list = list;
		}

		internal int ColumnCount { get { this.VerifyChildElements(); return this.columns.Count; } }

		internal NavigatorListColumnUIElement FirstColumn { get { this.VerifyChildElements(); return this.columns.Count > 0 ? this.columns[ 0 ] : null; } }

		internal NavigatorListColumnUIElement LastColumn { get { this.VerifyChildElements(); return this.columns.Count > 0 ? this.columns[ this.columns.Count - 1 ] : null; } }

		/// <summary>The position of an item among the visible items (-1 when it is not visible).</summary>
		internal int GetVisibleIndexFromListIndex( int listIndex )
		{
			int first = this.list.FirstVisibleItemIndex;
			if ( listIndex < first || listIndex > this.list.LastVisibleItemIndex )
				return -1;
			return listIndex - first;
		}

		/// <summary>The item in the next (or previous) column at the same row as the given item.</summary>
		internal int GetIndexOfItemAtEquivalentIndex( int listIndex, bool nextColumn )
		{
			this.VerifyChildElements();
			for ( int i = 0; i < this.columns.Count; i++ )
			{
				if ( !this.columns[ i ].ContainsItem( listIndex ) )
					continue;
				int row = this.columns[ i ].GetVisibleIndexFromListIndex( listIndex );
				int target = nextColumn ? i + 1 : i - 1;
				if ( target < 0 || target >= this.columns.Count )
					return listIndex;
				return this.columns[ target ].GetIndexOfItemAtVisibleIndex( row );
			}
			return listIndex;
		}

		protected override void PositionChildElements()
		{
			this.ChildElements.Clear();
			this.columns.Clear();
			NavigatorListMetrics m = this.list.Metrics;
			int perColumn = Math.Max( 1, this.list.MaxItemsPerColumnResolved );
			int first = Math.Max( 0, this.list.FirstVisibleItemIndex );
			int last = Math.Min( this.list.ItemCount - 1, this.list.LastVisibleItemIndex );
			Rectangle rect = this.Rect;
			int x = rect.Left + m.OuterColumnPadding.Width;
			for ( int start = first; start <= last; start += perColumn )
			{
				int end = Math.Min( last, start + perColumn - 1 );
				NavigatorListColumnUIElement column = new NavigatorListColumnUIElement( this, this.list, start, end );
				column.Rect = new Rectangle( x, rect.Top + m.OuterColumnPadding.Height, m.ColumnWidth, rect.Height - 2 * m.OuterColumnPadding.Height );
				this.ChildElements.Add( column );
				this.columns.Add( column );
				x += m.PaddedColumnWidth;
			}
			if ( this.columns.Count > 0 )
			{
				if ( m.ScrollButtonUpRequired )
					this.columns[ 0 ].AddScrollButton( this.list.GetCachedScrollButton( this.columns[ 0 ], true ), true );
				if ( m.ScrollButtonDownRequired )
				{
					NavigatorListColumnUIElement lastColumn = this.columns[ this.columns.Count - 1 ];
					lastColumn.AddScrollButton( this.list.GetCachedScrollButton( lastColumn, false ), false );
				}
			}
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			if ( drawParams.Graphics == null )
				return;
			AppearanceData data = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.BackColor;
			this.list.ResolveAppearance( ref data, ref flags );
			Color back = data.HasPropertyBeenSet( AppearancePropFlags.BackColor ) ? data.BackColor : SystemColors.Window;
			using ( SolidBrush brush = new SolidBrush( back ) )
				drawParams.Graphics.FillRectangle( brush, this.Rect );
		}
	}

	/// <summary>A column of navigator items.</summary>
	internal class NavigatorListColumnUIElement : UIElement
	{
		private readonly NavigatorList list;
		private readonly int firstIndex;
		private readonly int lastIndex;

		public NavigatorListColumnUIElement( UIElement parent, NavigatorList list, int firstIndex, int lastIndex ) : base( parent )
		{
			this.list = list;
			this.firstIndex = firstIndex;
			this.lastIndex = lastIndex;
		}

		internal bool ContainsItem( int listIndex )
		{
			return listIndex >= this.firstIndex && listIndex <= this.lastIndex;
		}

		internal int GetVisibleIndexFromListIndex( int listIndex )
		{
			return this.ContainsItem( listIndex ) ? listIndex - this.firstIndex : -1;
		}

		/// <summary>The item at a row of the column (the last item when the column is shorter).</summary>
		internal int GetIndexOfItemAtVisibleIndex( int visibleIndex )
		{
			if ( visibleIndex < 0 )
				return this.firstIndex;
			return Math.Min( this.firstIndex + visibleIndex, this.lastIndex );
		}

		internal void AddScrollButton( NavigatorListScrollButtonUIElement button, bool top )
		{
			NavigatorListMetrics m = this.list.Metrics;
			button.Rect = top
				? new Rectangle( this.Rect.Left, this.Rect.Top, this.Rect.Width, m.ItemHeight / 2 )
				: new Rectangle( this.Rect.Left, this.Rect.Bottom - m.ItemHeight / 2, this.Rect.Width, m.ItemHeight / 2 );
			this.ChildElements.Add( button );
		}

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;
			if ( g == null )
				return;
			NavigatorListMetrics m = this.list.Metrics;
			int y = this.Rect.Top + m.VerticalItemPadding;
			for ( int i = this.firstIndex; i <= this.lastIndex; i++ )
			{
				Rectangle itemRect = new Rectangle( this.Rect.Left, y, this.Rect.Width, m.ItemHeight );
				AppearanceData data = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor | AppearancePropFlags.Image;
				this.list.ResolveItemAppearance( ref data, ref flags, i );
				bool selected = i == this.list.SelectedIndex;
				if ( selected || data.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				{
					using ( SolidBrush brush = new SolidBrush( selected ? SystemColors.Highlight : data.BackColor ) )
						g.FillRectangle( brush, itemRect );
				}
				Image image = data.GetImage( null );
				int textLeft = itemRect.Left + 2;
				if ( image != null )
				{
					g.DrawImage( image, new Rectangle( textLeft, itemRect.Top + ( itemRect.Height - 16 ) / 2, 16, 16 ) );
					textLeft += 20;
				}
				Color fore = selected ? SystemColors.HighlightText : ( data.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) ? data.ForeColor : SystemColors.WindowText );
				TextRenderer.DrawText( g, this.list.Items.ValueListItems[ i ].ToString(), this.list.Font,
					new Rectangle( textLeft, itemRect.Top, itemRect.Right - textLeft, itemRect.Height ), fore,
					TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis );
				y += m.PaddedItemHeight;
			}
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			NavigatorListMetrics m = this.list.Metrics;
			int row = ( e.Y - this.Rect.Top - m.VerticalItemPadding ) / m.PaddedItemHeight;
			int index = this.firstIndex + row;
			if ( row < 0 || index > this.lastIndex )
				return false;
			this.list.SelectedIndex = index;
			if ( e.Clicks > 1 || e.Button == MouseButtons.Left )
				this.list.ActivateSelectedItem();
			return true;
		}
	}

	/// <summary>A button that scrolls the navigator list up or down.</summary>
	internal class NavigatorListScrollButtonUIElement : UIElement
	{
		private readonly ScrollButton direction;

		public NavigatorListScrollButtonUIElement( UIElement parent, ScrollButton direction ) : base( parent )
		{
			this.direction = direction;
		}

		private NavigatorList List { get { return this.Control as NavigatorList; } }

		protected override void DrawElement( ref UIElementDrawParams drawParams )
		{
			Graphics g = drawParams.Graphics;
			if ( g == null )
				return;
			Rectangle r = this.Rect;
			g.FillRectangle( SystemBrushes.Control, r );
			int midX = r.Left + r.Width / 2, midY = r.Top + r.Height / 2;
			Point[] arrow = this.direction == ScrollButton.Up
				? new[] { new Point( midX - 4, midY + 2 ), new Point( midX + 4, midY + 2 ), new Point( midX, midY - 2 ) }
				: new[] { new Point( midX - 4, midY - 2 ), new Point( midX + 4, midY - 2 ), new Point( midX, midY + 2 ) };
			g.FillPolygon( SystemBrushes.ControlText, arrow );
		}

		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			NavigatorList list = this.List;
			if ( list == null )
				return false;
			list.Scroll( this.direction == ScrollButton.Up );
			return true;
		}
	}

	/// <summary>The navigator window: the list of panes and the list of MDI children.</summary>
	internal class NavigatorForm : Form, INavigatorListHost
	{
		private readonly UltraDockManager manager;
		private readonly NavigatorList paneList;
		private readonly NavigatorList mdiList;
		private readonly UIElementButtonStyle buttonStyle;
		private NavigatorList activeList;

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedItemActivated;

		internal NavigatorForm( UltraDockManager manager, bool userRequested, ValueList paneItems, ValueList mdiItems,
			NavigatorSettings settings, DockablePaneBase activePane, Form activeMdiChild, UIElementButtonStyle buttonStyle, bool isShiftKeyDown )
		{
			this.manager = manager;
			this.buttonStyle = buttonStyle;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.KeyPreview = true;
			this.Text = string.Empty;

			this.paneList = this.CreateList( paneItems, settings != null ? settings.MaxItemsPerColumn : 15 );
			this.mdiList = mdiItems != null && mdiItems.ValueListItems.Count > 0 ? this.CreateList( mdiItems, settings != null ? settings.MaxItemsPerColumn : 15 ) : null;

			Size paneSize = this.paneList.GetAutoFitSize( false );
			this.paneList.Bounds = new Rectangle( Point.Empty, paneSize );
			int width = paneSize.Width, height = paneSize.Height;
			if ( this.mdiList != null )
			{
				Size mdiSize = this.mdiList.GetAutoFitSize( false );
				this.mdiList.Bounds = new Rectangle( new Point( paneSize.Width, 0 ), mdiSize );
				width += mdiSize.Width;
				height = Math.Max( height, mdiSize.Height );
			}
			this.ClientSize = new Size( width, height );

			this.activeList = this.paneList;
			if ( activeMdiChild != null && this.mdiList != null )
				this.Select( this.mdiList, activeMdiChild );
			else if ( activePane != null )
				this.Select( this.paneList, activePane );
			if ( userRequested && this.activeList.ItemCount > 0 )
			{
				int step = isShiftKeyDown ? -1 : 1;
				int count = this.activeList.ItemCount;
				this.activeList.SelectedIndex = ( ( Math.Max( 0, this.activeList.SelectedIndex ) + step ) % count + count ) % count;
			}
		}

		private NavigatorList CreateList( ValueList items, int maxItemsPerColumn )
		{
			NavigatorList list = new NavigatorList( this );
			foreach ( ValueListItem item in items.ValueListItems )
				list.Items.ValueListItems.Add( item );
			list.MaxItemsPerColumn = Math.Max( 1, maxItemsPerColumn );
			list.SelectedIndexChanged += this.OnListSelectedIndexChanged;
			list.SelectedItemActivated += this.OnListSelectedItemActivated;
			this.Controls.Add( list );
			return list;
		}

		private void Select( NavigatorList list, object dataValue )
		{
			for ( int i = 0; i < list.ItemCount; i++ )
			{
				if ( Equals( list.Items.ValueListItems[ i ].DataValue, dataValue ) )
				{
					this.activeList = list;
					list.SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>The item selected in the list that has the selection.</summary>
		internal ValueListItem SelectedItem { get { return this.activeList != null ? this.activeList.SelectedItem : null; } }

		internal bool IsSelectedItemInPaneList { get { return this.activeList == this.paneList; } }

		private void OnListSelectedIndexChanged( object sender, EventArgs e )
		{
			this.activeList = (NavigatorList)sender;
			EventHandler handler = this.SelectedIndexChanged;
			if ( handler != null )
				handler( this, e );
		}

		private void OnListSelectedItemActivated( object sender, EventArgs e )
		{
			this.activeList = (NavigatorList)sender;
			EventHandler handler = this.SelectedItemActivated;
			if ( handler != null )
				handler( this, e );
		}

		protected override void OnKeyUp( KeyEventArgs e )
		{
			// Releasing Ctrl activates the selected item, as the Ctrl+Tab navigator does.
			if ( e.KeyCode == Keys.ControlKey )
			{
				EventHandler handler = this.SelectedItemActivated;
				if ( handler != null )
					handler( this, EventArgs.Empty );
			}
			base.OnKeyUp( e );
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Escape )
				this.Close();
			else if ( this.activeList != null )
				this.activeList.PerformKeyboardNavigation( e );
			base.OnKeyDown( e );
		}

		#region INavigatorListHost

		UltraDockManager INavigatorListHost.DockManager { get { return this.manager; } }

		bool INavigatorListHost.AllowSelectionWrapping { get { return this.mdiList == null; } }

		Color INavigatorListHost.BorderColor { get { return SystemColors.ControlDark; } }

		UIElementButtonStyle INavigatorListHost.ButtonStyleItem { get { return this.buttonStyle; } }

		UIElementButtonStyle INavigatorListHost.ButtonStyleScrollButton { get { return this.buttonStyle; } }

		Size INavigatorListHost.ConstrainingSize { get { return Screen.FromControl( this ).WorkingArea.Size; } }

		void INavigatorListHost.DeactivateList( NavigatorList list, Keys key )
		{
			NavigatorList other = list == this.paneList ? this.mdiList : this.paneList;
			if ( other == null || other.ItemCount == 0 )
				return;
			this.activeList = other;
			if ( other.SelectedIndex < 0 )
				other.SelectedIndex = 0;
			other.Focus();
		}

		#endregion
	}
}
