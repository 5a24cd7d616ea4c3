/*
 * Implements a multi-column, keyboard-navigable list whose entries live in a ValueList and are
 * laid out by a lazily created NavigatorListUIElement, sized with a NavigatorListMetrics object.
 * The host object supplies settings such as wrapping, border color, size limit, dock manager and
 * button styles, and is told through DeactivateList when arrow keys move past the list's edge.
 * Scrolling is driven by the first visible item index. Selection changes scroll the selection into
 * view, mark child elements dirty and raise SelectedIndexChanged, while Enter raises
 * SelectedItemActivated. Item, list and scroll-button appearances are merged from style roles and
 * local appearance objects in the order given by the style resolution info.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
	internal class NavigatorList : UltraControlBase
	{
		/// <summary>
		/// Supplies most settings; the constructor stores it without a check, and many members
		/// dereference it, so it must not be null.
		/// </summary>
		private INavigatorListHost host;

		/// <summary>
		/// Upper limit only; MaxItemsPerColumnResolved also applies the available client height and
		/// a few minimums.
		/// </summary>
		private int maxItemsPerColumn = 15;
		/// <summary>
		/// Upper limit only; MaxColumnsResolved also caps it by how many padded columns fit in the
		/// client width.
		/// </summary>
		private int maxColumns = 4;
		/// <summary>
		/// Index of the first item drawn; the FirstVisibleItemIndex setter clamps it to the item
		/// range.
		/// </summary>
		private int firstVisibleItemIndex = 0;
		/// <summary>
		/// -1 means no item is selected.
		/// </summary>
		private int selectedIndex = -1;
		/// <summary>
		/// Snapshot taken in OnResize and read later by the deferred
		/// PerformPostResizeFirstVisibleItemIndexAdjustment call.
		/// </summary>
		private int prevColumnCount = 0;
		/// <summary>
		/// True when, at resize time, the cached down scroll button was parented to the last
		/// column.
		/// </summary>
		private bool wasScrollButtonDownRequired = false;

		private Infragistics.Win.AppearanceBase appearance = null;
		private Infragistics.Win.AppearanceBase itemAppearance = null;    
		private Infragistics.Win.AppearanceBase selectedItemAppearance;

		/// <summary>
		/// Created on first access through ControlUIElement; SelectedItemVisibleIndex and OnResize
		/// test this field directly so that they do not force its creation.
		/// </summary>
		private NavigatorListUIElement controlUIElement;

		private Infragistics.Win.ValueList items = null;
		/// <summary>
		/// One cached element per direction, reused across layouts by GetCachedScrollButton and
		/// moved between columns by reparenting.
		/// </summary>
		private NavigatorListScrollButtonUIElement scrollButtonDown = null;
		private NavigatorListScrollButtonUIElement scrollButtonUp = null;

		/// <summary>
		/// Created on first access, with a reference back to this list.
		/// </summary>
		private NavigatorListMetrics metrics;

		#region Events

		public event System.EventHandler SelectedIndexChanged;
		public event System.EventHandler SelectedItemActivated;

		#endregion Events

		#region Privates/Internals

		public NavigatorList( INavigatorListHost host )
		{
			this.host = host;
		}

		#region AllowSelectionWrapping

		private bool AllowSelectionWrapping
		{
			get { return this.host.AllowSelectionWrapping; }
		}

		#endregion AllowSelectionWrapping

		#region BorderColor

		private Color BorderColor
		{
			get { return this.host.BorderColor; }
		}

		#endregion BorderColor

		#region ConstrainingSize

		internal Size ConstrainingSize
		{
			get
			{
				return this.host.ConstrainingSize;
			}
		}

		#endregion ConstrainingSize

		#region ControlUIElement

		/// <summary>
		/// Creates the element on first access, so later accesses return the same instance.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.controlUIElement == null )
				{
					this.controlUIElement = new NavigatorListUIElement( this, this.host.DockManager );
				}

				return this.controlUIElement;
			}
		}

		#endregion ControlUIElement
        
		#region DockManager

		internal UltraDockManager DockManager
		{
			get
			{
				return this.host.DockManager;
			}
		}

		#endregion DockManager

		#region DefaultSize

		/// <summary>
		/// Fixed default size of 700 by 400 pixels.
		/// </summary>
		protected override Size DefaultSize
		{
			get { return new Size( 700, 400 ); }
		}

		#endregion DefaultSize

		#region Dispose

		/// <summary>
		/// The fields are set to null after disposal, so the lazy Items getter would create a fresh
		/// ValueList if it were read again. Scroll buttons are disposed only when not already
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.items != null )
				{
					this.items.Dispose();
					this.items = null;
				}

				if ( this.scrollButtonDown != null
					&& !this.scrollButtonDown.Disposed )
				{
					this.scrollButtonDown.Dispose();
					this.scrollButtonDown = null;
				}

				if ( this.scrollButtonUp != null
					&& !this.scrollButtonUp.Disposed )
				{
					this.scrollButtonUp.Dispose();
					this.scrollButtonUp = null;
				}
			}

			base.Dispose( disposing );
		}

		#endregion Dispose

		#region FirstVisibleItemIndex

		/// <summary>
		/// The setter clamps into the range 0 to ItemCount-1. For example, with 10 items, 12
		/// becomes 9 and -3 becomes 0. With no items, the upper bound is -1, so any value becomes
		/// -1. The equality test runs before clamping.
		/// </summary>
		public int FirstVisibleItemIndex
		{
			get
			{
				return this.firstVisibleItemIndex;
			}
			set
			{
				if ( this.firstVisibleItemIndex == value )
				{
					return;
				}

				int first = value < 0 ? 0 : value;
				int last = this.ItemCount - 1;
				first = first > last ? last : first;

				this.firstVisibleItemIndex = first;

				if ( this.ControlUIElement != null )
				{
					this.ControlUIElement.DirtyChildElements();
				}
			}
		}

		#endregion FirstVisibleItemIndex
		
		#region IsInputKey

		/// <summary>
		/// Arrow keys, Tab and Shift+Tab are claimed so that they reach OnKeyDown instead of moving
		/// focus. Control is stripped first, so Ctrl+arrow is claimed as well. The unmodified key
		/// is what goes to the base class.
		/// </summary>
		protected override bool IsInputKey( System.Windows.Forms.Keys keyData )
		{
			// The list control will not get any focus if there
			// are no items to display.
			//
			if ( this.UIElement.ColumnCount == 0 )
			{
				return false;
			}

			// Keeps the original key for the base call, since keyData is changed below.
			Keys keyToUse = keyData;
			keyData &= ~Keys.Control;

			if ( keyData == Keys.Up
				|| keyData == Keys.Down
				|| keyData == Keys.Left
				|| keyData == Keys.Right
				|| keyData == Keys.Tab
				|| keyData == ( Keys.Tab | Keys.Shift ) )
			{
				return true;
			}

			return base.IsInputKey( keyToUse );
		}

		#endregion IsInputKey

		#region ItemAppearance

		public Infragistics.Win.AppearanceBase ItemAppearance
		{
			get
			{
				return this.itemAppearance;
			}
			set
			{
				if ( this.itemAppearance == value )
				{
					return;
				}

				this.itemAppearance = value;

				if ( this.ControlUIElement != null )
				{
					this.ControlUIElement.DirtyChildElements();
				}
			}
		}

		#endregion ItemAppearance

		#region ItemCount

		/// <summary>
		/// Reading Items creates the ValueList if needed, so this never sees a null list.
		/// </summary>
		public int ItemCount
		{
			get
			{
				return this.Items.ValueListItems.Count;
			}
		}

		#endregion ItemCount

		#region Appearance

		public Infragistics.Win.AppearanceBase Appearance
		{
			get
			{
				return this.appearance;
			}
			set
			{
				if ( this.appearance == value )
				{
					return;
				}

				this.appearance = value;

				if ( this.ControlUIElement != null )
				{
					this.ControlUIElement.DirtyChildElements();
				}
			}
		}

		#endregion Appearance

		#region ButtonStyleItem

		public UIElementButtonStyle ButtonStyleItem
		{
			get { return this.host.ButtonStyleItem; }
		}

		#endregion ButtonStyleItem

		#region ButtonStyleScrollButton

		public UIElementButtonStyle ButtonStyleScrollButton
		{
			get { return this.host.ButtonStyleScrollButton; }
		}

		#endregion ButtonStyleScrollButton

		#region Items

		public Infragistics.Win.ValueList Items
		{
			get
			{
				if ( this.items == null )
					this.items = new Infragistics.Win.ValueList();

				return this.items;
			}
		}

		#endregion Items

		#region LastVisibleItemIndex

		/// <summary>
		/// Without scroll buttons, every item through the last one counts as visible. Otherwise the
		/// last index is first + MaxVisibleItemsResolved - 1, or first + MaxVisibleItemsResolved
		/// when columns hold a single item. For example, with first 4, 8 visible slots and 5 per
		/// column, the result is 11.
		/// </summary>
		internal int LastVisibleItemIndex
		{
			get
			{
				if ( ! this.Metrics.ScrollButtonsRequired )
				{
					return this.ItemCount - 1;
				}

				int tmp = this.MaxItemsPerColumnResolved == 1 ? 0 : 1;
				return this.FirstVisibleItemIndex
					+ ( this.Metrics.MaxVisibleItemsResolved - tmp );
			}
			// Derives a new first index from the wanted last one and assigns it through
			// FirstVisibleItemIndex, which clamps it again.
			set
			{
				if ( this.LastVisibleItemIndex == value )
				{
					return;
				}

				// Clamps the wanted last index to 0..ItemCount-1.
				int last = value < 0 ? 0 : value;
				int itemCount = this.ItemCount - 1;
				last = last > itemCount ? itemCount : last;

				int maxItems = this.Metrics.MaxVisibleItemsResolved;

				// Example: 6 visible slots and a wanted last of 10 give a first of 5.
				int first = last - ( maxItems - 1 );

				if ( last < this.ItemCount - 1 )
				{
					// Not at the end, with buttons required and the view still at the top: the
					// first index moves one further. In the example above, 5 becomes 6.
					if ( this.Metrics.ScrollButtonsRequired
						&& this.FirstVisibleItemIndex == 0 )
					{
						first++;
					}
				}
				else
				{
					// At the very end with both buttons showing: the first index moves one back to
					// make room.
					if ( this.Metrics.ScrollButtonDownRequired
						&& this.Metrics.ScrollButtonUpRequired )
					{
						first--;
					}
				}

				this.FirstVisibleItemIndex = first;
			}
		}

		#endregion LastVisibleItemIndex

		#region MaxColumns

		public int MaxColumns
		{
			get
			{
				return this.maxColumns;
			}
			set
			{
				// Values are not range-checked here. Unlike the other setters, this one
				// re-verifies the child elements at once as well as marking them dirty.
				if ( value != this.MaxColumns )
				{
					this.maxColumns = value;

					if ( this.ControlUIElement != null )
					{
						this.ControlUIElement.DirtyChildElements();
						this.ControlUIElement.VerifyChildElements();
					}
				}
			}
		}

		#endregion MaxColumns

		#region MaxColumnsResolved

		/// <summary>
		/// Padded column widths include one inter-column spacing each, and the last column has no
		/// trailing spacing, so one spacing is added back before dividing. For example, width 410,
		/// spacing 10 and padded width 105 give 420/105 = 4 columns (integer division floors), then
		/// the smaller of that and MaxColumns.
		/// </summary>
		internal int MaxColumnsResolved
		{
			get
			{
				int availableWidth = this.ClientSize.Width;
				availableWidth += this.Metrics.InterColumnSpacing;
				int maxColSpaceAvailable = availableWidth
					/ this.Metrics.PaddedColumnWidth;
				return Math.Min( this.MaxColumns, maxColSpaceAvailable );
			}
		}

		#endregion MaxColumnsResolved

		#region MaxItemsPerColumn

		public int MaxItemsPerColumn
		{
			get
			{
				return this.maxItemsPerColumn;
			}
			set
			{
				// Setting the current value again is a no-op and skips the range check; other
				// values below 1 throw.
				if ( value != this.MaxItemsPerColumn )
				{
					if ( value < 1 )
					{
						throw new ArgumentOutOfRangeException( "MaxItemsPerColumn" );
					}

					this.maxItemsPerColumn = value;

					if ( this.ControlUIElement != null )
					{
						this.ControlUIElement.DirtyChildElements();
					}
				}
			}
		}

		#endregion MaxItemsPerColumn

		#region MaxItemsPerColumnResolved

		internal int MaxItemsPerColumnResolved
		{
			get
			{
				// Removes the top and bottom vertical padding, then caps the height at the host's
				// constraining height.
				int availableHeight =
                    this.ClientSize.Height
					- this.Metrics.VerticalItemPadding * 2;

				availableHeight = Math.Min( availableHeight, this.ConstrainingSize.Height );
                
				// Example: height 100, padding 5 and padded item height 20 give 90/20 = 4 items.
				int maxItemSpaceAvailable = 
					availableHeight / this.Metrics.PaddedItemHeight;
                
				int resolvedMaxPerColumn = Math.Min( 
					this.MaxItemsPerColumn, maxItemSpaceAvailable );

				// A single-column list always reports at least 3 rows.
				if ( this.MaxColumns == 1
					&& resolvedMaxPerColumn < 3 )
				{
					return 3;
				}

				// With one row per column and more items than columns allowed, 2 rows are used
				// instead.
				if ( resolvedMaxPerColumn == 1 && this.ItemCount > this.MaxColumns )
				{
					return 2;
				}

				return resolvedMaxPerColumn;
			}
		}

		#endregion MaxItemsPerColumnResolved

		#region Metrics

		internal NavigatorListMetrics Metrics
		{
			get
			{
				if ( this.metrics == null )
				{
					this.metrics = new NavigatorListMetrics( this );
				}

				return this.metrics;
			}
		}

		#endregion Metrics

		#region SelectedIndex

		public int SelectedIndex
		{
			get
			{
				return this.selectedIndex;
			}
			// Values outside -1..ItemCount-1 are ignored without an exception. When the new index
			// lies before the first visible item, or after the last one, Scroll is asked to bring
			// it into view. Child elements are then marked dirty and SelectedIndexChanged is
			// raised, including when the selection is cleared to -1.
			set
			{
				if ( this.SelectedIndex == value
					|| value < -1
					|| value >= this.ItemCount )
				{
					return;
				}

				this.selectedIndex = value;

				if ( this.selectedIndex > -1 )
				{
					if ( value < this.FirstVisibleItemIndex )
					{
						this.Scroll( true, true );
					}

					if ( this.LastVisibleItemIndex < value )
					{
						this.Scroll( false, true );
					}
				}

				if ( this.ControlUIElement != null )
				{
					this.ControlUIElement.DirtyChildElements();
				}

				this.OnSelectedIndexChanged( EventArgs.Empty );
			}
		}

		#endregion SelectedIndex

		#region SelectedItem

		public ValueListItem SelectedItem
		{
			get
			{
				// Returns null when nothing is selected or the index no longer fits the item
				// count.
				if ( this.SelectedIndex < 0 
					|| this.ItemCount <= this.SelectedIndex )
				{
					return null;
				}
                
				return this.Items.ValueListItems[ this.SelectedIndex ];
			}
			set
			{
				// Null clears the selection; an item not in this list is ignored.
				if ( value == null )
				{
					this.SelectedIndex = -1;
					return;
				}

				if ( !this.Items.ValueListItems.Contains( value ) )
				{
					return;
				}

				this.SelectedIndex = this.Items.ValueListItems.IndexOf( value );
			}
		}

		#endregion SelectedItem

		#region SelectedItemVisibleIndex

		public int SelectedItemVisibleIndex
		{
			get
			{
				// Returns -1 rather than creating the UI element just to answer.
				if ( this.controlUIElement == null )
				{
					return -1;
				}

				return this.UIElement.GetVisibleIndexFromListIndex( this.SelectedIndex );
			}
		}

		#endregion SelectedItemVisibleIndex

		#region SelectedItemAppearance

		public Infragistics.Win.AppearanceBase SelectedItemAppearance
		{
			get
			{
				return this.selectedItemAppearance;
			}
			set
			{
				if ( this.selectedItemAppearance == value )
				{
					return;
				}

				this.selectedItemAppearance = value;

				if ( this.ControlUIElement != null )
				{
					this.ControlUIElement.DirtyChildElements();
				}
			}
		}

		#endregion SelectedItemAppearance

		#region UIElement

		public NavigatorListUIElement UIElement
		{
			get
			{
				return this.ControlUIElement as NavigatorListUIElement;
			}
		}

		#endregion UIElement

		#region OnKeyDown

		protected override void OnKeyDown( KeyEventArgs e )
		{
			// Navigation runs before the base class raises KeyDown to subscribers.
			this.PerformKeyboardNavigation( e );

			base.OnKeyDown( e );
		}

		#endregion OnKeyDown

		#region OnResize

		protected override void OnResize( EventArgs e )
		{
			// BeginInvoke needs a window handle, and there is nothing to adjust before the element
			// exists.
			if ( this.controlUIElement != null 
				&& this.IsHandleCreated )
			{
				// Records the column count and down-button placement before the new size is laid
				// out. The deferred call then compares them with the layout after the resize.
				this.prevColumnCount = this.UIElement.ColumnCount;
				
				this.wasScrollButtonDownRequired = this.scrollButtonDown != null
					&& this.scrollButtonDown.Parent 
					== this.UIElement.LastColumn;
				
				this.BeginInvoke( new MethodInvoker( this.PerformPostResizeFirstVisibleItemIndexAdjustment ));
			}

			base.OnResize( e );
		}

		#endregion OnResize

		#region OnSelectedIndexChanged

		protected virtual void OnSelectedIndexChanged( EventArgs e )
		{
			if ( this.SelectedIndexChanged != null )
				this.SelectedIndexChanged( this, e ); 
		}

		#endregion OnSelectedIndexChanged

		#region OnSelectedItemActivated

		protected virtual void OnSelectedItemActivated( EventArgs e )
		{
			if ( this.SelectedItemActivated != null )
				this.SelectedItemActivated( this, e );
		}

		#endregion OnSelectedItemActivated

		#endregion Privates/Internals

		#region PublicMethods

		#region ActivateSelectedItem

		/// <summary>
		/// Raises SelectedItemActivated only when an item is selected.
		/// </summary>
		internal void ActivateSelectedItem()
		{
			if ( this.SelectedItem == null )
			{
				return;
			}

			this.OnSelectedItemActivated( EventArgs.Empty );
		}

		#endregion ActivateSelectedItem

		#region AutoFit

		/// <summary>
		/// Automatically sizes the list based on the number of items.
		/// The size of each item and max rows per column is considered when 
		/// limiting the size of the control.
		/// </summary>
		/// <returns>Returns the size of the control after AutoFit.</returns>
		public Size AutoFit()
		{
			return this.AutoFit( false );
		}

		/// <summary>
		/// Assigning Size goes through the normal resize path, OnResize included. The computed size
		/// is returned.
		/// </summary>
		public Size AutoFit( bool constrained )
		{
			return this.Size = this.GetAutoFitSize( constrained );
		}

		#endregion AutoFit

		#region GetAutoFitSize

		/// <summary>
		/// Width is 2×outer padding + padded column width × column count − one inter-column
		/// spacing. For example, outer padding 4, padded width 105, 3 columns and spacing 10 give 8
		/// + 315 − 10 = 313. Height follows the same pattern using the rows in the first column and
		/// the vertical item padding.
		/// </summary>
		public Size GetAutoFitSize( bool constrained )
		{
			NavigatorListMetrics m = this.Metrics;

			int width = m.OuterColumnPadding.Width * 2;
			width += m.PaddedColumnWidth * m.GetNumColumns( constrained );
			width -= m.InterColumnSpacing;

			int height = m.OuterColumnPadding.Height * 2;
			height += m.VerticalItemPadding * 2;
			height += m.PaddedItemHeight * m.NumItemsInFirstColumn;
			height -= m.InterItemSpacing;

			return new Size( width, height );
		}

		#endregion GetAutoFitSize

		#region PerformKeyboardNavigation

		/// <summary>
		/// Up, Down, Left and Right compare KeyCode, so any modifiers are ignored. Tab compares
		/// keyData with Control removed, so Ctrl+Tab counts as Tab. Moving past an edge without
		/// wrapping hands control to the host through DeactivateList.
		/// </summary>
		internal void PerformKeyboardNavigation( System.Windows.Forms.KeyEventArgs e )
		{
			Keys keyData = e.KeyData;
			keyData &= ~Keys.Control;
            
            if ( Keys.Up == e.KeyCode )
			{
				// At index 0, or with no selection, Up either wraps to the last item or, when
				// wrapping is off, leaves the list.
				if ( this.SelectedIndex > 0
					|| this.AllowSelectionWrapping )
				{
					if ( this.SelectedIndex > 0 )
					{
						--this.SelectedIndex;
						return;
					}
					else
					{
						if ( this.AllowSelectionWrapping )
						{
							this.SelectedIndex = this.ItemCount - 1;
							return;
						}
					}
				}
				else
				{
					this.host.DeactivateList( this, e.KeyCode );
					return;
				}
			}
			else if ( Keys.Down == e.KeyCode )
			{
				// At the last item, Down either wraps to 0 or, when wrapping is off, leaves the
				// list.
				if ( this.SelectedIndex < this.ItemCount - 1
					|| this.AllowSelectionWrapping )
				{
					if ( this.SelectedIndex < this.ItemCount - 1 )
					{
						++this.SelectedIndex;
						return;
					}
					else
					{
						if ( this.AllowSelectionWrapping )
						{
							this.SelectedIndex = 0;
							return;
						}
					}
				}
				else
				{
					this.host.DeactivateList( this, e.KeyCode );
					return;
				}
			}
			else if ( keyData == Keys.Tab )
			{
				// This behavior is normal.  Tab should go to the next
				// item in the list.  When it's at the end of the list,
				// we go to the first item.
				//
				if ( this.SelectedIndex == this.ItemCount - 1 )
				{
					this.SelectedIndex = 0;
					return;
				}

				++this.SelectedIndex;
				return;
			}
			else if ( keyData == ( Keys.Tab | Keys.Shift ) )
			{
				if ( this.SelectedIndex == 0 )
				{
					this.SelectedIndex = this.ItemCount - 1;
					return;
				}

				--this.SelectedIndex;
				return;
			}
			else if ( Keys.Left == e.KeyCode )
			{
				// Left is handled inside the list unless the selection is in the first column and
				// wrapping is off; in that case the host is told instead.
				if ( ! this.UIElement.FirstColumn.ContainsItem( this.SelectedIndex )
					|| this.AllowSelectionWrapping )
				{
					// Determine if we should wrap the first column's selection
					//
					if ( this.UIElement.FirstColumn != null 
						&& this.UIElement.FirstColumn.ContainsItem( this.SelectedIndex )
						&& this.AllowSelectionWrapping )
					{
						// Wrapping keeps the row: the selection's visible position in the first
						// column picks the item at the same position in the last column.
						int relativeVisibleIndex = this.UIElement.FirstColumn
							.GetVisibleIndexFromListIndex( this.SelectedIndex );

						this.SelectedIndex = this.UIElement.LastColumn
							.GetIndexOfItemAtVisibleIndex( relativeVisibleIndex );

						return;
					}
					else
					{
						if ( -1 < this.SelectedIndex )
						{
							// Otherwise the move goes to the equivalent item in the previous
							// column, provided something is selected.
							this.SelectedIndex = this.GetEquivalentItemIndex( false );
							return;
						}
					}
				}
				else
				{
					this.host.DeactivateList( this, e.KeyCode );
					return;
				}
			}
			else if ( Keys.Right == e.KeyCode )
			{
				// Mirror of Left: the last column wraps to the same row of the first column, or
				// the list hands control to the host when wrapping is off.
				if ( ! this.UIElement.LastColumn.ContainsItem( this.SelectedIndex )
					|| this.AllowSelectionWrapping )
				{
					// Determine if we should wrap the last column's selection
					//
					if ( this.UIElement.LastColumn != null
						&& this.UIElement.LastColumn.ContainsItem( this.SelectedIndex )
						&& this.AllowSelectionWrapping )
					{
						int relativeVisibleIndex = this.UIElement.LastColumn
							.GetVisibleIndexFromListIndex( this.SelectedIndex );

						this.SelectedIndex = this.UIElement.FirstColumn
							.GetIndexOfItemAtVisibleIndex( relativeVisibleIndex );

						return;
					}
					else
					{
						if ( -1 < this.SelectedIndex )
						{
							this.SelectedIndex = this.GetEquivalentItemIndex( true );
							return;
						}
					}
				}
				else
				{
					this.host.DeactivateList( this, e.KeyCode );
					return;
				}
			}
			else if ( e.KeyCode == Keys.Enter
				&& this.SelectedItem != null )
			{
				this.ActivateSelectedItem();
			}
		}

		#endregion PerformKeyboardNavigation

		#region PerformPostResizeFirstVisibleItemIndexAdjustment

		/// <summary>
		/// Runs after a resize only when columns were added and the down scroll button was not
		/// needed before or after. It then moves the first index back one full column per added
		/// column, so the new space shows earlier items. For example, first 10, 5 rows and 1 added
		/// column give 5. A result of 1 is treated as 0, and negative results clamp to 0 in the
		/// setter.
		/// </summary>
		private void PerformPostResizeFirstVisibleItemIndexAdjustment()
		{
			int addedColumns = this.UIElement.ColumnCount - this.prevColumnCount;

			if ( 0 < addedColumns
				&& ! this.wasScrollButtonDownRequired
				&& ! this.Metrics.ScrollButtonDownRequired )
			{
				int first = this.FirstVisibleItemIndex
					- this.MaxItemsPerColumnResolved * addedColumns;

				if ( first == 1 )
				{
					first = 0;
				}

				this.FirstVisibleItemIndex = first;
			}
		}

		#endregion PerformPostResizeFirstVisibleItemIndexAdjustment

		#region Scroll

		internal void Scroll( bool scrollUp )
		{
			this.Scroll( scrollUp, false );
		}

		/// <summary>
		/// Lists with one item per column never scroll. The first visible index is stepped over 1
		/// on both paths: scrolling up from 2 jumps to 0, down from 0 jumps to 2, and ensuring that
		/// item 1 is visible shows from 0.
		/// </summary>
		internal void Scroll( bool scrollUp, bool ensureSelectedItemIsVisible )
		{

			if ( this.MaxItemsPerColumnResolved == 1 )
			{
				return;
			}

			if ( scrollUp )
			{
				if ( ensureSelectedItemIsVisible )
				{
					this.FirstVisibleItemIndex = this.SelectedIndex == 1 
						? 0 
						: this.SelectedIndex;

					return;
				}

				if ( this.FirstVisibleItemIndex == 2 )
				{
					this.FirstVisibleItemIndex = 0;
					return;
				}

				--this.FirstVisibleItemIndex;
			}
			else
			{
				// Setting LastVisibleItemIndex recomputes the first index so that the selection
				// becomes the last visible item.
				if ( ensureSelectedItemIsVisible )
				{
					this.LastVisibleItemIndex = this.SelectedIndex;
					return;
				}

				if ( this.FirstVisibleItemIndex == 0 )
				{
					this.FirstVisibleItemIndex = 2;
					return;
				}

				// Incrementing the last index goes through its setter, which shifts the first
				// index by one.
				++this.LastVisibleItemIndex;
			}
		}

		#endregion Scroll

		#region SetSelectedIndexFromVisibleIndex

		/// <summary>
		/// The visible index is relative to the chosen column and is turned into a list index by
		/// that column element. Nothing happens before the element and a first column exist.
		/// </summary>
		public void SetSelectedIndexFromVisibleIndex( int visibleIndex, bool firstColumn )
		{
			if ( this.controlUIElement == null
				|| this.UIElement.FirstColumn == null )
			{
				return;
			}

			if ( firstColumn )
			{
				this.SelectedIndex = this.UIElement.FirstColumn
					.GetIndexOfItemAtVisibleIndex( visibleIndex );
			}
			else
			{
				this.SelectedIndex = this.UIElement.LastColumn
					.GetIndexOfItemAtVisibleIndex( visibleIndex );
			}
		}

		#endregion SetSelectedIndexFromVisibleIndex

		#endregion PublicMethods

		#region InternalMethods

		#region GetCachedScrollButton

		/// <summary>
		/// Only one element per direction is ever created. A request from another column moves the
		/// existing one there, which is why OnResize can check the down button's placement by its
		/// parent.
		/// </summary>
		internal NavigatorListScrollButtonUIElement GetCachedScrollButton( 
			NavigatorListColumnUIElement column,
			bool upButton )
		{
			if ( upButton )
			{
				if ( this.scrollButtonUp == null )
					this.scrollButtonUp = new NavigatorListScrollButtonUIElement( column, ScrollButton.Up );
				else if ( column != this.scrollButtonUp.Parent )
					this.scrollButtonUp.Reparent( column );

				return this.scrollButtonUp;
			}

			if ( this.scrollButtonDown == null )
				this.scrollButtonDown = new NavigatorListScrollButtonUIElement( column, ScrollButton.Down );
			else if ( column != this.scrollButtonDown.Parent )
				this.scrollButtonDown.Reparent( column );

			return this.scrollButtonDown;
		}

		#endregion GetCachedScrollButton

		#region GetEquivalentItemIndex

		private int GetEquivalentItemIndex( bool nextColumn )
		{
			// With a single column, Left and Right keep the current selection.
			if ( this.UIElement.FirstColumn == this.UIElement.LastColumn )
			{
				return this.SelectedIndex;
			}

			return this.UIElement.GetIndexOfItemAtEquivalentIndex( this.SelectedIndex, nextColumn );
		}

		#endregion GetEquivalentItemIndex

		#region ResolveAppearance

		/// <summary>
		/// Sources apply in order: style role before, the local Appearance, then style role after,
		/// each gated by orderInfo. Earlier sources take precedence, as properties already supplied
		/// are no longer requested.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appearanceData, ref AppearancePropFlags requestedProps )
		{
            // evaluate the chain of appearances and apply what is in order
            Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;
			Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(this.DockManager, StyleUtils.Role.NavigatorItemArea, out orderInfo);

			// application-defined appearance.
			if (orderInfo.UseStyleBefore)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			// local appearance.
			if (orderInfo.UseControlInfo && this.Appearance != null)
				this.Appearance.MergeData( ref appearanceData, ref requestedProps );

            // application-defined appearance.
            if (orderInfo.UseStyleAfter)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );
		}

		#endregion ResolveAppearance

		#region ResolveItemAppearance

		internal void ResolveItemAppearance( ref AppearanceData appearanceData,
			ref AppearancePropFlags requestedProps,
			int itemIndex )
		{
			this.ResolveItemAppearance( ref appearanceData, 
				ref requestedProps, 
				itemIndex, 
				false );
		}

		/// <summary>
		/// Returns without touching the data for an out-of-range index or a null item. Otherwise
		/// the order is: hot-tracked role state; selected-state sources for the selected item; the
		/// item role; the item's own appearance then ItemAppearance; the item-area role and the
		/// list Appearance; and finally fixed defaults.
		/// </summary>
		internal void ResolveItemAppearance( ref AppearanceData appearanceData,
			ref AppearancePropFlags requestedProps,
			int itemIndex, bool isHotTracked )
		{
			if ( itemIndex < 0 || this.ItemCount <= itemIndex )
			{
				return;
			}

			ValueListItem item = this.Items.ValueListItems[ itemIndex ];

			if ( item == null )
			{
				return;
			}

            // evaluate the chain of appearances and apply what is in order
            Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;
			Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(this.DockManager, StyleUtils.Role.NavigatorItem, out orderInfo);
			// Item-area role, used further down so items fall back to the list's overall look.
			Infragistics.Win.AppStyling.UIRole listRole = StyleUtils.GetRole(this.DockManager, StyleUtils.Role.NavigatorItemArea);

			if ( isHotTracked 
				&& ( orderInfo.UseStyleBefore || orderInfo.UseStyleAfter ) )
			{
				role.ResolveAppearance( ref appearanceData, 
					ref requestedProps, 
					Infragistics.Win.AppStyling.RoleState.HotTracked );
			}

			// selected item appearance.
			if ( this.SelectedIndex == itemIndex )
			{
				// application-defined appearance.
				if (orderInfo.UseStyleBefore)
					role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Selected );

				// local appearance settings
				if ( orderInfo.UseControlInfo && this.SelectedItemAppearance != null )
					this.SelectedItemAppearance.MergeData( ref appearanceData, ref requestedProps );

                // application-defined appearance.
                if (orderInfo.UseStyleAfter)
					role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Selected );


				// With this item button style, the selected item gets color-table back colors and
				// the host's border color unless an earlier source set them.
				if ( this.ButtonStyleItem == UIElementButtonStyle.VisualStudio2005Toolbox )
				{
					if ( (requestedProps & AppearancePropFlags.BackColor) != 0
						&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						appearanceData.BackColor = VisualStudio2005ColorTable.Colors.HighlightPopupMenuItem;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}

					if ( (requestedProps & AppearancePropFlags.BackColor2) != 0
						&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColor2 ) )
					{
						appearanceData.BackColor2 = VisualStudio2005ColorTable.Colors.ToolboxItemHotTrackingAndCheckedBackColor;
						requestedProps &= ~AppearancePropFlags.BackColor2;
					}

					if ( (requestedProps & AppearancePropFlags.BorderColor) != 0
						&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
					{
						appearanceData.BorderColor = this.BorderColor;
						requestedProps &= ~AppearancePropFlags.BorderColor;
					}
				}
			}

			// application-defined appearance.
			if (orderInfo.UseStyleBefore)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			if ( orderInfo.UseControlInfo )
			{
				// item appearance
				if ( item.HasAppearance )
				{
					item.Appearance.MergeData( ref appearanceData, ref requestedProps );
				}

				// appearance based on item area
				if ( this.ItemAppearance != null )
				{
					this.ItemAppearance.MergeData( ref appearanceData, ref requestedProps );
				}
			}

            // application-defined appearance.
            if (orderInfo.UseStyleAfter)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			// application-defined appearance.
			if (orderInfo.UseStyleBefore)
				listRole.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			// local appearance.
			if (orderInfo.UseControlInfo && this.Appearance != null)
				this.Appearance.MergeData( ref appearanceData, ref requestedProps );

			// application-defined appearance.
			if (orderInfo.UseStyleAfter)
				listRole.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			// Unselected items default to a transparent border, so only the selected item shows a
			// border unless some appearance sets one.
			if ( this.SelectedIndex != itemIndex 
				&& ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				if ( !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				{
					appearanceData.BorderColor = Color.Transparent;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}

			if ( (requestedProps & AppearancePropFlags.ThemedElementAlpha) != 0
				&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.ThemedElementAlpha ) )
			{
				appearanceData.ThemedElementAlpha = Alpha.UseAlphaLevel;
				requestedProps &= ~AppearancePropFlags.ThemedElementAlpha;
			}
			
			// Items default to the hand cursor when no cursor
			// has been assigned.
			//
			if ( (requestedProps & AppearancePropFlags.Cursor) != 0
				&& ! appearanceData.HasPropertyBeenSet( AppearancePropFlags.Cursor ) )
			{
				appearanceData.Cursor = Cursors.Hand;
				requestedProps &= ~AppearancePropFlags.Cursor;
			}
		}

		#endregion ResolveItemAppearance

		#region ResolveScrollButtonAppearance

		/// <summary>
		/// Follows the same layered order as items but uses ItemAppearance for the button level,
		/// with no per-item or selected state.
		/// </summary>
		internal void ResolveScrollButtonAppearance( ref AppearanceData appearanceData, 
			ref AppearancePropFlags requestedProps,
			bool isMouseOver,
			bool isHotTracked )
		{
            // evaluate the chain of appearances and apply what is in order
            Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;
			Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(this.DockManager, StyleUtils.Role.NavigatorScrollButtonItem, out orderInfo);
			Infragistics.Win.AppStyling.UIRole listRole = StyleUtils.GetRole(this.DockManager, StyleUtils.Role.NavigatorItemArea);

			// Gradient style is dropped from the request before any source runs, so no source
			// supplies it here.
			requestedProps &= ~AppearancePropFlags.BackGradientStyle;

			if ( isHotTracked 
				&& ( orderInfo.UseStyleBefore || orderInfo.UseStyleAfter ) )
			{
				role.ResolveAppearance( ref appearanceData, 
					ref requestedProps, 
					Infragistics.Win.AppStyling.RoleState.HotTracked );
			}

			// application-defined appearance.
			if (orderInfo.UseStyleBefore)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			if ( orderInfo.UseControlInfo && this.ItemAppearance != null )
				this.ItemAppearance.MergeData( ref appearanceData, ref requestedProps );

            // application-defined appearance.
            if (orderInfo.UseStyleAfter)
				role.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			// application-defined appearance.
			if (orderInfo.UseStyleBefore)
				listRole.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			if ( orderInfo.UseControlInfo && this.Appearance != null )
				this.Appearance.MergeData( ref appearanceData, ref requestedProps );

            // application-defined appearance.
            if (orderInfo.UseStyleAfter)
				listRole.ResolveAppearance( ref appearanceData, ref requestedProps, Infragistics.Win.AppStyling.RoleState.Normal );

			if ( (requestedProps & AppearancePropFlags.ThemedElementAlpha) != 0
				&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.ThemedElementAlpha ) )
			{
				appearanceData.ThemedElementAlpha = Alpha.UseAlphaLevel;
				requestedProps &= ~AppearancePropFlags.ThemedElementAlpha;
			}

			// With this scroll-button style, the border uses the host's color only while the mouse
			// is over the button, and is transparent otherwise.
			if ( this.ButtonStyleScrollButton == UIElementButtonStyle.VisualStudio2005Toolbox 
				 && (requestedProps & AppearancePropFlags.BorderColor) != 0
				&& !appearanceData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				appearanceData.BorderColor = isMouseOver 
					? this.BorderColor
					: Color.Transparent;

				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		#endregion ResolveScrollButtonAppearance

		#endregion InternalMethods
	}
}
