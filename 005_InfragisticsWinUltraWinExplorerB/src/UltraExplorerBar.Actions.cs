using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>
	/// The groups and items of the UltraExplorerBar, its state, the actions it performs, loading, painting
	/// and key handling.
	/// </summary>
	public partial class UltraExplorerBar
	{
		#region Member Variables

		private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
		private UltraExplorerBarKeyActionMappingsCollection keyActionMappings;
		private UltraExplorerBarStyle style = UltraExplorerBarStyle.ExplorerBar;
		private UltraExplorerBarGroup activeGroup;
		private UltraExplorerBarItem activeItem;
		private UltraExplorerBarGroup selectedGroup;
		private TextBox editor;
		private ImageList imageList;

		#endregion // Member Variables

		#region Events

		/// <summary>
		/// Occurs when the active group is clicked (ClickActiveGroup).
		/// </summary>
		public event EventHandler GroupClick;

		/// <summary>
		/// Occurs when the active item is clicked (ClickActiveItem).
		/// </summary>
		public event EventHandler ItemClick;

		#endregion // Events

		#region Properties

		/// <summary>
		/// The groups of the control, top to bottom.
		/// </summary>
		public List<UltraExplorerBarGroup> Groups
		{
			get { return this.groups; }
		}

		/// <summary>
		/// How the control presents its groups.
		/// </summary>
		public UltraExplorerBarStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The group whose header is active, or null when an item or nothing is active.
		/// </summary>
		public UltraExplorerBarGroup ActiveGroup
		{
			get { return this.activeGroup; }
		}

		/// <summary>
		/// The active item, or null when a group header or nothing is active.
		/// </summary>
		public UltraExplorerBarItem ActiveItem
		{
			get { return this.activeItem; }
		}

		/// <summary>
		/// The group selected by clicking it in the Listbar and OutlookNavigationPane styles.
		/// </summary>
		public UltraExplorerBarGroup SelectedGroup
		{
			get { return this.selectedGroup; }
		}

		/// <summary>
		/// The images available to the control.
		/// </summary>
		public ImageList ImageList
		{
			get { return this.imageList; }
			set { this.imageList = value; }
		}

		/// <summary>
		/// The key action mappings: which key performs which action in which state.
		/// </summary>
		public UltraExplorerBarKeyActionMappingsCollection KeyActionMappings
		{
			get
			{
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new UltraExplorerBarKeyActionMappingsCollection();

				return this.keyActionMappings;
			}
		}

		/// <summary>
		/// The control's current state, as the key action mappings test it.
		/// </summary>
		/// <remarks>
		/// <p class="body">The control does not scroll: every group and item is in view, so the first and last
		/// currently visible group, item or group-or-item are the first and last ones.</p>
		/// </remarks>
		public UltraExplorerBarStates CurrentState
		{
			get
			{
				UltraExplorerBarStates state = 0;

				switch ( this.style )
				{
					case UltraExplorerBarStyle.ExplorerBar:				state |= UltraExplorerBarStates.ExplorerBarMode; break;
					case UltraExplorerBarStyle.Listbar:					state |= UltraExplorerBarStates.ListbarMode; break;
					case UltraExplorerBarStyle.OutlookNavigationPane:	state |= UltraExplorerBarStates.OutlookNavigationPaneMode; break;
					case UltraExplorerBarStyle.VisualStudio2005Toolbox:	state |= UltraExplorerBarStates.VisualStudio2005ToolboxMode; break;
				}

				if ( this.editor != null )
					state |= UltraExplorerBarStates.InEditMode;

				if ( this.groups.Count > 0 )
					state |= UltraExplorerBarStates.ActivateableGroupOrItemExists;

				if ( this.selectedGroup != null && this.groups.IndexOf( this.selectedGroup ) == this.groups.Count - 1 )
					state |= UltraExplorerBarStates.LastGroupIsSelected;

				object active = this.ActiveGroupOrItem;
				if ( active != null )
				{
					List<object> sequence = this.GetActivateableSequence();
					state |= UltraExplorerBarStates.ActiveGroupOrItemExists | UltraExplorerBarStates.ActiveGroupOrItemIsEditable;

					if ( sequence.IndexOf( active ) == 0 )
						state |= UltraExplorerBarStates.ActiveGroupOrItemIsFirstCurrentlyVisibleGroupOrItem;

					if ( sequence.IndexOf( active ) == sequence.Count - 1 )
						state |= UltraExplorerBarStates.ActiveGroupOrItemIsLastCurrentlyVisibleGroupOrItem;
				}

				if ( this.activeGroup != null )
				{
					int groupIndex = this.groups.IndexOf( this.activeGroup );
					state |= UltraExplorerBarStates.ActiveGroupExists;

					if ( groupIndex == 0 )
						state |= UltraExplorerBarStates.ActiveGroupIsFirstGroup;

					if ( groupIndex == this.groups.Count - 1 )
						state |= UltraExplorerBarStates.ActiveGroupIsLastGroup | UltraExplorerBarStates.ActiveGroupIsLastActivateableGroup;

					if ( this.activeGroup.Expanded )
						state |= UltraExplorerBarStates.ActiveGroupExpanded;

					if ( this.activeGroup == this.selectedGroup )
						state |= UltraExplorerBarStates.ActiveGroupIsSelected;
				}

				if ( this.activeItem != null )
				{
					UltraExplorerBarGroup group = this.GetGroupOf( this.activeItem );
					int groupIndex = this.groups.IndexOf( group );
					int itemIndex = group.Items.IndexOf( this.activeItem );
					state |= UltraExplorerBarStates.ActiveItemExists;

					if ( itemIndex == 0 )
						state |= UltraExplorerBarStates.ActiveItemIsFirstItemInGroup | UltraExplorerBarStates.ActiveItemIsFirstCurrentlyVisibleItemInGroup;

					if ( itemIndex == group.Items.Count - 1 )
						state |= UltraExplorerBarStates.ActiveItemIsLastItemInGroup | UltraExplorerBarStates.ActiveItemIsLastCurrentlyVisibleItemInGroup;

					if ( groupIndex == 0 )
						state |= UltraExplorerBarStates.ActiveItemIsInFirstGroup;

					if ( groupIndex == this.groups.Count - 1 )
						state |= UltraExplorerBarStates.ActiveItemIsInLastGroup;

					if ( groupIndex > 0 && this.groups[ groupIndex - 1 ].Expanded )
						state |= UltraExplorerBarStates.GroupPreceedingActiveItemGroupExpanded;

					if ( groupIndex < this.groups.Count - 1 && this.groups[ groupIndex + 1 ].Expanded )
						state |= UltraExplorerBarStates.GroupFollowingActiveItemGroupExpanded;

					if ( this.activeItem.IsStateButton )
						state |= UltraExplorerBarStates.ActiveItemIsStateButton;
				}

				return state;
			}
		}

		private object ActiveGroupOrItem
		{
			get { return this.activeItem != null ? (object)this.activeItem : this.activeGroup; }
		}

		#endregion // Properties

		#region Interface Members

		// The control validates no licence, so it holds none.
		UltraLicense IUltraLicensedComponent.License
		{
			get { return null; }
		}

		ImageList IImageListProvider.ImageList
		{
			get { return this.imageList; }
		}

		/// <summary>
		/// Suspends layout while the control's properties are set.
		/// </summary>
		public void BeginInit()
		{
			this.SuspendLayout();
		}

		/// <summary>
		/// Resumes layout and repaints once the control's properties are set.
		/// </summary>
		public void EndInit()
		{
			this.ResumeLayout( true );
			this.Invalidate();
		}

		#endregion // Interface Members

		#region LoadHelper

		// Replaces the Groups (with their items) by those saved in the stream: an xml-serialized
		// UltraExplorerBarGroup array, as text or as binary xml.
		private void LoadHelper( Stream stream, bool binary )
		{
			XmlSerializer serializer = new XmlSerializer( typeof( UltraExplorerBarGroup[] ) );
			UltraExplorerBarGroup[] loaded = binary
				? (UltraExplorerBarGroup[])serializer.Deserialize( XmlDictionaryReader.CreateBinaryReader( stream, XmlDictionaryReaderQuotas.Max ) )
				: (UltraExplorerBarGroup[])serializer.Deserialize( stream );

			this.RemoveEditor( false );
			this.activeGroup = null;
			this.activeItem = null;
			this.selectedGroup = null;
			this.groups.Clear();
			this.groups.AddRange( loaded );
			this.Invalidate();
		}

		#endregion // LoadHelper

		#region PerformKeyAction

		/// <summary>
		/// Performs the specified action when the key action mappings allow it in the current state.
		/// </summary>
		/// <param name="actionCode">The action to perform.</param>
		/// <param name="shift">Whether the Shift key is held.</param>
		/// <param name="ctrl">Whether the Ctrl key is held.</param>
		/// <returns>True if the action was performed, false otherwise.</returns>
		/// <remarks>
		/// <p class="body">The action runs only when a key action mapping for it has its required states present
		/// and its disallowed states absent in <see cref="CurrentState"/>, and the action state table allows it
		/// too. Held modifier keys do not change what an action does; the key mapping that chose the action has
		/// already matched them.</p>
		/// </remarks>
		protected bool PerformKeyAction( UltraExplorerBarAction actionCode, bool shift, bool ctrl )
		{
			UltraExplorerBarStates state = this.CurrentState;

			if ( !this.KeyActionMappings.IsActionAllowed( actionCode, state ) )
				return false;

			if ( !this.KeyActionMappings.ActionStateMappings.IsActionAllowed( actionCode, (long)state ) )
				return false;

			int groupIndex = this.groups.IndexOf( this.activeGroup != null ? this.activeGroup : this.GetGroupOf( this.activeItem ) );
			List<object> sequence = this.GetActivateableSequence();
			int sequenceIndex = sequence.IndexOf( this.ActiveGroupOrItem );
			bool check = false;
			object target;

			switch ( actionCode )
			{
				case UltraExplorerBarAction.ActivateGroupContainingActiveItem:
					target = this.GetGroupOf( this.activeItem );
					break;

				case UltraExplorerBarAction.ActivateAndCheckFirstGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateFirstGroup;
				case UltraExplorerBarAction.ActivateFirstGroup:
					target = this.GetGroupAt( 0 );
					break;

				case UltraExplorerBarAction.ActivateAndCheckLastGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateLastGroup;
				case UltraExplorerBarAction.ActivateLastGroup:
					target = this.GetGroupAt( this.groups.Count - 1 );
					break;

				case UltraExplorerBarAction.ActivateNextGroup:
					target = this.GetGroupAt( groupIndex + 1 );
					break;

				case UltraExplorerBarAction.ActivatePreviousGroup:
					target = groupIndex < 0 ? null : this.GetGroupAt( groupIndex - 1 );
					break;

				case UltraExplorerBarAction.ActivateNextItem:
				case UltraExplorerBarAction.ActivatePreviousItem:
				{
					List<UltraExplorerBarItem> items = this.GetGroupOf( this.activeItem ).Items;
					int itemIndex = items.IndexOf( this.activeItem ) + ( actionCode == UltraExplorerBarAction.ActivateNextItem ? 1 : -1 );
					target = itemIndex >= 0 && itemIndex < items.Count ? items[ itemIndex ] : null;
					break;
				}

				case UltraExplorerBarAction.ActivateAndCheckNextGroupOrItem:
					check = true;
					goto case UltraExplorerBarAction.ActivateNextGroupOrItem;
				case UltraExplorerBarAction.ActivateNextGroupOrItem:
					target = sequenceIndex + 1 < sequence.Count ? sequence[ sequenceIndex + 1 ] : null;
					break;

				case UltraExplorerBarAction.ActivateAndCheckPreviousGroupOrItem:
					check = true;
					goto case UltraExplorerBarAction.ActivatePreviousGroupOrItem;
				case UltraExplorerBarAction.ActivatePreviousGroupOrItem:
					target = sequenceIndex > 0 ? sequence[ sequenceIndex - 1 ] : null;
					break;

				case UltraExplorerBarAction.ScrollPageUpThenActivateAndCheckFirstVisibleGroupOrItem:
				case UltraExplorerBarAction.ActivateAndCheckFirstCurrentlyVisibleGroupOrItem:
					check = true;
					goto case UltraExplorerBarAction.ActivateFirstGroupOrItem;
				case UltraExplorerBarAction.ActivateFirstCurrentlyVisibleGroupOrItem:
				case UltraExplorerBarAction.ActivateFirstGroupOrItem:
					target = sequence.Count > 0 ? sequence[ 0 ] : null;
					break;

				case UltraExplorerBarAction.ScrollPageDownThenActivateAndCheckLastVisibleGroupOrItem:
				case UltraExplorerBarAction.ActivateAndCheckLastCurrentlyVisibleGroupOrItem:
					check = true;
					goto case UltraExplorerBarAction.ActivateLastGroupOrItem;
				case UltraExplorerBarAction.ActivateLastCurrentlyVisibleGroupOrItem:
				case UltraExplorerBarAction.ActivateLastGroupOrItem:
					target = sequence.Count > 0 ? sequence[ sequence.Count - 1 ] : null;
					break;

				case UltraExplorerBarAction.ActivateFirstCurrentlyVisibleItem:
					target = GetFirstItem( this.GetGroupOf( this.activeItem ) );
					break;

				case UltraExplorerBarAction.ActivateLastCurrentlyVisibleItem:
					target = GetLastItem( this.GetGroupOf( this.activeItem ) );
					break;

				case UltraExplorerBarAction.ActivateFirstItemInFirstGroup:
					target = GetFirstItem( this.GetGroupAt( 0 ) );
					break;

				case UltraExplorerBarAction.ActivateLastItemInLastGroup:
					target = GetLastItem( this.GetGroupAt( this.groups.Count - 1 ) );
					break;

				case UltraExplorerBarAction.ActivateFirstItemInActiveGroup:
					target = GetFirstItem( this.activeGroup );
					break;

				case UltraExplorerBarAction.ActivateLastItemInActiveGroup:
					target = GetLastItem( this.activeGroup );
					break;

				case UltraExplorerBarAction.ActivateAndCheckFirstItemInSameGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateFirstItemInSameGroup;
				case UltraExplorerBarAction.ActivateFirstItemInSameGroup:
					target = GetFirstItem( this.GetGroupAt( groupIndex ) );
					break;

				case UltraExplorerBarAction.ActivateAndCheckLastItemInSameGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateLastItemInSameGroup;
				case UltraExplorerBarAction.ActivateLastItemInSameGroup:
					target = GetLastItem( this.GetGroupAt( groupIndex ) );
					break;

				case UltraExplorerBarAction.ActivateAndCheckFirstItemInNextGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateFirstItemInNextGroup;
				case UltraExplorerBarAction.ActivateFirstItemInNextGroup:
					target = GetFirstItem( this.GetGroupAt( groupIndex + 1 ) );
					break;

				case UltraExplorerBarAction.ActivateLastItemInNextGroup:
					target = GetLastItem( this.GetGroupAt( groupIndex + 1 ) );
					break;

				case UltraExplorerBarAction.ActivateFirstItemInPreviousGroup:
					target = GetFirstItem( this.GetGroupAt( groupIndex - 1 ) );
					break;

				case UltraExplorerBarAction.ActivateAndCheckLastItemInPreviousGroup:
					check = true;
					goto case UltraExplorerBarAction.ActivateLastItemInPreviousGroup;
				case UltraExplorerBarAction.ActivateLastItemInPreviousGroup:
					target = GetLastItem( this.GetGroupAt( groupIndex - 1 ) );
					break;

				case UltraExplorerBarAction.ClickActiveGroup:
					// The explorer bar style expands and collapses a group in place; the other styles
					// select the group, whose items are then the ones shown.
					if ( this.style == UltraExplorerBarStyle.ExplorerBar )
						this.activeGroup.Expanded = !this.activeGroup.Expanded;
					else
						this.selectedGroup = this.activeGroup;

					this.Invalidate();
					if ( this.GroupClick != null )
						this.GroupClick( this, EventArgs.Empty );
					return true;

				case UltraExplorerBarAction.ClickActiveItem:
					if ( this.activeItem.IsStateButton )
						this.activeItem.Checked = !this.activeItem.Checked;

					this.Invalidate();
					if ( this.ItemClick != null )
						this.ItemClick( this, EventArgs.Empty );
					return true;

				case UltraExplorerBarAction.CheckActiveItem:
					this.activeItem.Checked = !this.activeItem.Checked;
					this.Invalidate();
					return true;

				case UltraExplorerBarAction.EditActiveGroup:
				case UltraExplorerBarAction.EditActiveItem:
					this.ShowEditor();
					return true;

				case UltraExplorerBarAction.ExitEditMode:
					this.RemoveEditor( true );
					return true;

				case UltraExplorerBarAction.DoNothing:
					// Performed: the key is taken and nothing changes.
					return true;

				default:
					// Scrolling, tabbing out, the quick customize button and the navigation pane flyout
					// have nothing to act on: the control does not scroll and shows neither button nor flyout.
					return false;
			}

			if ( target == null )
				return false;

			this.activeGroup = target as UltraExplorerBarGroup;
			this.activeItem = target as UltraExplorerBarItem;

			if ( check && this.activeItem != null && this.activeItem.IsStateButton )
				this.activeItem.Checked = true;

			this.Invalidate();
			return true;
		}

		#endregion // PerformKeyAction

		#region Keyboard

		/// <summary>
		/// Performs the action of the first key action mapping that fits the key, the held modifier keys
		/// and the current state, and that can be performed.
		/// </summary>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			if ( !e.Handled )
				this.ProcessKeyActions( e );
		}

		/// <summary>
		/// Takes the keys that key action mappings name, except Tab, which keeps moving the focus.
		/// </summary>
		protected override bool IsInputKey( Keys keyData )
		{
			Keys keyCode = keyData & Keys.KeyCode;

			if ( keyCode != Keys.Tab )
			{
				foreach ( UltraExplorerBarKeyActionMapping mapping in this.KeyActionMappings )
				{
					if ( mapping.KeyCode == keyCode )
						return true;
				}
			}

			return base.IsInputKey( keyData );
		}

		private void ProcessKeyActions( KeyEventArgs e )
		{
			SpecialKeys specialKeys = 0;
			if ( e.Shift )
				specialKeys |= SpecialKeys.Shift;
			if ( e.Control )
				specialKeys |= SpecialKeys.Ctrl;

			// The state is taken once: a performed action changes it, and only the key's first action runs.
			long state = (long)this.CurrentState;

			foreach ( UltraExplorerBarKeyActionMapping mapping in this.KeyActionMappings )
			{
				if ( mapping.Matches( e.KeyCode, specialKeys, state ) && this.PerformKeyAction( mapping.ActionCode, e.Shift, e.Control ) )
				{
					e.Handled = true;
					return;
				}
			}
		}

		#endregion // Keyboard

		#region Editing

		private void ShowEditor()
		{
			object active = this.ActiveGroupOrItem;

			this.editor = new TextBox();
			this.editor.Text = active is UltraExplorerBarGroup ? ( (UltraExplorerBarGroup)active ).Text : ( (UltraExplorerBarItem)active ).Text;
			Rectangle bounds;
			this.GetLayout().TryGetValue( active, out bounds );
			this.editor.Bounds = bounds;
			// Enter and Escape go to the editor; the key action mappings end edit mode with them.
			this.editor.KeyDown += delegate( object sender, KeyEventArgs e ) { this.ProcessKeyActions( e ); };
			this.Controls.Add( this.editor );
			this.editor.Focus();
		}

		private void RemoveEditor( bool commit )
		{
			if ( this.editor == null )
				return;

			if ( commit )
			{
				if ( this.activeGroup != null )
					this.activeGroup.Text = this.editor.Text;
				else if ( this.activeItem != null )
					this.activeItem.Text = this.editor.Text;
			}

			TextBox oldEditor = this.editor;
			this.editor = null;

			if ( oldEditor.Focused )
				this.Focus();

			this.Controls.Remove( oldEditor );

			// The editor may be ending edit mode from its own KeyDown: it is disposed once that returns.
			if ( this.IsHandleCreated )
				this.BeginInvoke( new MethodInvoker( oldEditor.Dispose ) );
			else
				oldEditor.Dispose();

			this.Invalidate();
		}

		#endregion // Editing

		#region Layout and Painting

		/// <summary>
		/// Paints the group headers and the items of the groups that show them; the active group or item
		/// is highlighted and checked items are marked.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			e.Graphics.Clear( SystemColors.Window );

			foreach ( KeyValuePair<object, Rectangle> entry in this.GetLayout() )
			{
				UltraExplorerBarGroup group = entry.Key as UltraExplorerBarGroup;
				UltraExplorerBarItem item = entry.Key as UltraExplorerBarItem;
				bool active = entry.Key == this.ActiveGroupOrItem;
				string text = group != null ? group.Text : ( item.Checked ? "\u2713 " : "" ) + item.Text;

				if ( group != null || active )
					e.Graphics.FillRectangle( active ? SystemBrushes.Highlight : SystemBrushes.ControlDark, entry.Value );

				TextRenderer.DrawText( e.Graphics, text, this.Font, entry.Value, active ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis );
			}
		}

		// The bounds of each shown group header and item, top to bottom.
		private Dictionary<object, Rectangle> GetLayout()
		{
			Dictionary<object, Rectangle> layout = new Dictionary<object, Rectangle>();
			int rowHeight = this.Font.Height + 8;
			int y = 0;

			foreach ( object entry in this.GetActivateableSequence() )
			{
				int indent = entry is UltraExplorerBarItem ? 16 : 0;
				layout[ entry ] = new Rectangle( indent, y, Math.Max( 0, this.ClientSize.Width - indent ), rowHeight );
				y += rowHeight + ( entry is UltraExplorerBarGroup ? 2 : 0 );
			}

			return layout;
		}

		#endregion // Layout and Painting

		#region Helpers

		// Each group followed by the items it shows, top to bottom: the order in which they are activated.
		private List<object> GetActivateableSequence()
		{
			List<object> sequence = new List<object>();

			foreach ( UltraExplorerBarGroup group in this.groups )
			{
				sequence.Add( group );

				bool showsItems = this.style == UltraExplorerBarStyle.ExplorerBar || this.style == UltraExplorerBarStyle.VisualStudio2005Toolbox
					? group.Expanded
					: group == this.selectedGroup;

				if ( showsItems )
					sequence.AddRange( group.Items.ToArray() );
			}

			return sequence;
		}

		private UltraExplorerBarGroup GetGroupOf( UltraExplorerBarItem item )
		{
			foreach ( UltraExplorerBarGroup group in this.groups )
			{
				if ( item != null && group.Items.Contains( item ) )
					return group;
			}

			return null;
		}

		private UltraExplorerBarGroup GetGroupAt( int index )
		{
			return index >= 0 && index < this.groups.Count ? this.groups[ index ] : null;
		}

		private static UltraExplorerBarItem GetFirstItem( UltraExplorerBarGroup group )
		{
			return group != null && group.Items.Count > 0 ? group.Items[ 0 ] : null;
		}

		private static UltraExplorerBarItem GetLastItem( UltraExplorerBarGroup group )
		{
			return group != null && group.Items.Count > 0 ? group.Items[ group.Items.Count - 1 ] : null;
		}

		#endregion // Helpers
	}
}
