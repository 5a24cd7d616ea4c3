/*
 * Gives a wizard form two levels of navigation: pages, which are the tabs of TabStrip, and items
 * within the selected WizardPage. RegisterWizardCommands adds the four wizard commands once per
 * process and assigns their shortcuts. AddWizardMenu builds the matching toolbar buttons and popup
 * menu, and the CommandId handlers enable or disable those commands from the CanMove properties.
 * NextItem and PreviousItem first try to move within the selected page and, at its boundary, move
 * to the adjacent tab, resetting that page to its first or last item. The nested WizardPage keeps
 * an item index bounded by its item source and mirrors it in a question label and back/next
 * buttons.
 */
using System;
using System.Windows.Forms;
using Dalriza.Command;
using Infragistics.Win.UltraWinToolbars;

public partial class WizardForm
{
	/// <summary>
	/// Shared by all wizard forms; the command IDs it serves are the CommandId attributes on the
	/// handlers below.
	/// </summary>
	private static readonly AttributeCommandHandler _commandRouter;
	/// <summary>
	/// Set by the first RegisterWizardCommands call so the command entries are added only once;
	/// read and written under the lock on typeof(WizardForm).
	/// </summary>
	private static bool _firstUpdated;

	/// <summary>
	/// Both constructors turn off record navigation, since the tabs and items take its place.
	/// </summary>
	public WizardForm(
		ViewContext navigationData) : base(navigationData)
	{
		base.EnableRecordNavigation(false);
	}

	public WizardForm(DependentInformationForm masterForm, 
		ViewContext queryForm, 
		PlannerDatabase formData) : 
		base(masterForm, queryForm, formData)
	{
		base.EnableRecordNavigation(false);
	}

	static WizardForm()
	{
		_commandRouter = new AttributeCommandHandler(typeof(WizardForm), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
		_firstUpdated = false;
	}

	#region Command Routing Overrides
	/// <summary>
	/// Try and route a command from a form that is not in the current
	/// command path of such forms.
	/// </summary>
	/// <returns>If the command was routed by the derived class,
	/// true is returned.</returns>
	protected override bool RouteFormCommand(CommandArgs command, 
		CommandHandleCode code, 
		object parameter)
	{
		// Route the command within the document class.
		bool bHandled = _commandRouter.Handle(this, 
			command, 
			code, 
			parameter);
		// Return the command handled value to the caller now.
		if (bHandled == false) {
			bHandled = base.RouteFormCommand(command, code, parameter);
		}
		return bHandled;
	}
	#endregion

	public override long GetCommandContextId()
	{
		return 100L;
	}

	/// <summary>
	/// The first call adds the four command entries. Every call then clears those IDs and refreshes
	/// the toolbars when provider.Load succeeds with a table, and reassigns shortcuts. Ctrl+Shift+N
	/// maps to next page (9500), Ctrl+Shift+R to previous page (9501), Ctrl+N to next item (9502)
	/// and Ctrl+R to previous item (9503).
	/// </summary>
	public static void RegisterWizardCommands()
	{
		// See if this is the first time.
		bool first = false;
		// Only one caller can see _firstUpdated as false, so only that caller gets first set to
		// true.
		lock (typeof(WizardForm)) {
			if (_firstUpdated == false) {
				first = true;
				_firstUpdated = true;
			}
		}
		// Get the command provider now.
		AddressBase provider = AddressBase.GetInterface();
		// Add the appropriate items to the command argument manager.
		if (first == true) {
			provider.Add(StringDecoder.DecodeString("\r3 ;(>t\u0014?\".\n;=?"), 9500L, String.Empty);
			provider.Add(StringDecoder.DecodeString("\r3 ;(>t\n(?,35/)\n;=?"), 9501L, String.Empty);
			provider.Add(StringDecoder.DecodeString("\r3 ;(>t\u0014?\".\u0013.?7"), 9502L, String.Empty);
			provider.Add(StringDecoder.DecodeString(""), 9503L, String.Empty);
		}
		if (provider.Load() == true && provider.Table != null) {
			provider.Clear(9500L);
			provider.Clear(9501L);
			provider.Clear(9502L);
			provider.Clear(9503L);
			WideResultsEditor.UpdateToolbars(true, true);
		}
		provider.AssignShortcut(9500L, Keys.Control | Keys.Shift | Keys.N);
		provider.AssignShortcut(9501L, Keys.Control | Keys.Shift | Keys.R);
		provider.AssignShortcut(9502L, Keys.Control | Keys.N);
		provider.AssignShortcut(9503L, Keys.Control | Keys.R);
	}

	#region General Routing Methods/Operations
	public virtual void NextPage()
	{
		NextTab(false);
	}

	public virtual void PreviousPage()
	{
		PreviousTab(false);
	}

	/// <summary>
	/// Moves within the page first, and to the next tab only when the page is already at its last
	/// item. For example, a page with 3 items at index 2 returns false from NextItem, so the form
	/// moves to the next tab and sets that page to item 0. Nothing happens when no WizardPage is
	/// selected or no later tab exists.
	/// </summary>
	public virtual void NextItem()
	{
		WizardPage pageV4 = (WizardPage)SelectedWizardPage;
		// Short-circuit order matters: the page's own NextItem runs, and may advance, before the
		// page move is considered.
		if (pageV4 != null && pageV4.NextItem() == false
			&& CanMoveToNextPage == true) {
			// Go to the next page.
			NextPage();
			// Reset the current page to the start.
			pageV4 = (WizardPage)SelectedWizardPage;
			// Read again after NextPage because the selected page has changed.
			if (pageV4 != null) {
				pageV4.MoveItemCounterToStart();
			}
		}
	}

	/// <summary>
	/// Mirror of NextItem: when the page is at its first item, it moves to the previous tab and
	/// sets that page to its last item.
	/// </summary>
	public virtual void PreviousItem()
	{
		WizardPage pageV4 = (WizardPage)SelectedWizardPage;
		if (pageV4 != null && pageV4.PreviousItem() == false
			&& CanMoveToPreviousPage == true) {
			PreviousPage();
			// Reset the current page to the end.
			pageV4 = (WizardPage)SelectedWizardPage;
			if (pageV4 != null) {
				pageV4.MoveItemCounterToEnd();
			}
		}
	}
	#endregion

	/// <summary>
	/// Each tool is created only when its key is missing, so repeated calls add no duplicates. The
	/// popup is filled only in the call that creates it, so flags passed on later calls do not
	/// change its contents. The popup is inserted into the main menu bar at itemStart only when
	/// that bar exists and does not already hold it.
	/// </summary>
	protected virtual void AddWizardMenu(int itemStart, 
		bool showItemNavigation, 
		bool showSubItemNavigation)
	{
		// Get the manager now.
		UltraToolbarsManager manager = ToolbarsManager;
		// Validate the manager for this operation now.
		if (manager != null) {
			ButtonTool buttonTool;
			// Add this menu item now, if possible.
			if (showItemNavigation == true) {
				// Check the tool key now.
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?")) == false) {
					buttonTool = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?"));
					buttonTool.SharedProps.Caption = StringDecoder.DecodeString("");
					buttonTool.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
					buttonTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("");
					manager.Tools.Add(buttonTool);
				}
				// Check the tool key now.
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?")) == false) {
					buttonTool = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?"));
					buttonTool.SharedProps.Caption = StringDecoder.DecodeString("|\n(?,35/)z\t.?*");
					buttonTool.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
					buttonTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z\t.?*");
					manager.Tools.Add(buttonTool);
				}
			}
			// Add this menu item now, if possible.
			if (showSubItemNavigation == true) {
				// Get the subitem name now.
				string strItemName = ItemName;
				// Check the tool key now.
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")) == false) {
					buttonTool = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
					// The caption appends ItemName to a decoded prefix; SetPageToolbarItemName
					// later rewrites it per page.
					buttonTool.SharedProps.Caption = StringDecoder.DecodeString("") + strItemName;
					buttonTool.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
					buttonTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("") + strItemName;
					manager.Tools.Add(buttonTool);
				}
				// Check the tool key now.
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")) == false) {
					buttonTool = new ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
					buttonTool.SharedProps.Caption = StringDecoder.DecodeString("\n(?|,35/)z") + strItemName;
					buttonTool.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
					buttonTool.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z") + strItemName;
					manager.Tools.Add(buttonTool);
				}
			}
			// Add this menu item now, if possible.
			if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u0017?4/")) == false) {
				PopupMenuTool popupMenu = new PopupMenuTool(StringDecoder.DecodeString("\r3 ;(>\u0017?4/"));
				// Define the properties of the popup so they can be seen.
				popupMenu.SharedProps.Caption = StringDecoder.DecodeString("\r3| ;(>");
				// Define the visual attributes of the popup.
				popupMenu.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
				popupMenu.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\r3 ;(>z\u0017?4/");
				// Add it to the collection.
				manager.Tools.Add(popupMenu);
				// Add all the properties of the tools here.
				if (showItemNavigation == true) {
					popupMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?"));
					popupMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?"));
				}
				// Add all the properties of the tools here.
				if (showSubItemNavigation == true) {
					popupMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
					popupMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
					// Starts a new group at the item tools, separating them from any page tools
					// above.
					popupMenu.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].InstanceProps.IsFirstInGroup = true;
				}
			}
			// Put this one in the index location.
			if (manager.Toolbars.Exists(StringDecoder.DecodeString("\u0017;34\u0017?4/"))) {
				UltraToolbar bar = manager.Toolbars[StringDecoder.DecodeString("\u0017;34\u0017?4/")];
				if (bar.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u0017?4/")) == false) {
					bar.Tools.InsertTool(itemStart, StringDecoder.DecodeString("\r3 ;(>\u0017?4/"));
				}
			}
		}
	}

	/// <summary>
	/// Acts only on an unhandled event that carries a command item: it marks the event handled so
	/// no other handler changes the state, then enables the item from CanMoveToNextPage. The three
	/// handlers below follow the same rule.
	/// </summary>
	[CommandId(9500L)]
	protected virtual void WizardNextPageUIH(CommandEventArgs testParameter)
	{
		if (testParameter.CommandItem != null && testParameter.Handled == false) {
			testParameter.Handled = true;
			testParameter.CommandItem.Enabled = CanMoveToNextPage;
		}
	}

	[CommandId(9501L)]
	protected virtual void WizardPreviousPageUIH(CommandEventArgs testParameter)
	{
		if (testParameter.CommandItem != null && testParameter.Handled == false) {
			testParameter.Handled = true;
			testParameter.CommandItem.Enabled = CanMoveToPreviousPage;
		}
	}

	[CommandId(9502L)]
	protected virtual void WizardNextItemUIH(CommandEventArgs testParameter)
	{
		if (testParameter.CommandItem != null && testParameter.Handled == false) {
			testParameter.Handled = true;
			testParameter.CommandItem.Enabled = CanMoveToNextItem;
		}
	}

	[CommandId(9503L)]
	protected virtual void WizardPreviousItemUIH(CommandEventArgs testParameter)
	{
		if (testParameter.CommandItem != null && testParameter.Handled == false) {
			testParameter.Handled = true;
			testParameter.CommandItem.Enabled = CanMoveToPreviousItem;
		}
	}

	/// <summary>
	/// True when a later tab exists; with 3 pages, index 1 gives 1 &lt; 2, true, and index 2 gives
	/// false.
	/// </summary>
	public virtual bool CanMoveToNextPage
	{
		get
		{
			// Get the containing tab control now.
			return (TabStrip != null 
				&& TabStrip.SelectedIndex < (TabStrip.Pages.Count - 1));
		}
	}

	public virtual bool CanMoveToPreviousPage
	{
		get
		{
			// Get the containing tab control now.
			return (TabStrip != null && TabStrip.SelectedIndex > 0);
		}
	}

	/// <summary>
	/// Also true at the last item of a page when another tab follows, matching the page move in
	/// NextItem; false when no WizardPage is selected.
	/// </summary>
	public virtual bool CanMoveToNextItem
	{
		get
		{
			WizardPage pageV4 = (WizardPage)SelectedWizardPage;
			return (pageV4 != null 
				&& (pageV4.CanMoveToNextItem == true
				|| CanMoveToNextPage == true));
		}
	}

	public virtual bool CanMoveToPreviousItem
	{
		get
		{
			WizardPage pageV4 = (WizardPage)SelectedWizardPage;
			return (pageV4 != null 
				&& (pageV4.CanMoveToPreviousItem == true
				|| CanMoveToPreviousPage == true));
		}
	}

	/// <summary>
	/// Null when the active form page is not a WizardPage, so callers check for null rather than
	/// relying on the casts.
	/// </summary>
	protected virtual WizardPage SelectedWizardPage
	{
		get { return ActiveFormPage as WizardPage; }
	}

	/// <summary>
	/// Default item caption for the toolbar; ResetPageToolbarItemName and ToolbarItemName use it.
	/// </summary>
	protected virtual string ItemName
	{
		get { return StringDecoder.DecodeString("\u0013.?7"); }
	}

	protected virtual string SubItemName
	{
		get { return StringDecoder.DecodeString("\t/8\u0013.?7"); }
	}

	public class WizardPage : DetailRecordControl
	{
		#region Private Data / Property Implementation

		/// <summary>
		/// Supplies the item count that bounds _item; RegisterQuestionManager sets it to the same
		/// object as _questions.
		/// </summary>
		private WishesEditorQuaternary	_items = null;

		private Reason					_questions = null;
		private DreamImpact				_label = null;
		private Control					_back = null;
		private Control					_next = null;
		/// <summary>
		/// Zero-based index of the current item; only CurrentItemNumber and the navigation methods
		/// keep it within the item source.
		/// </summary>
		private int						_item = 0;

		public WishesEditorQuaternary ItemSource
		{
			get { return _items; }
			set { _items = value; }
		}

		public virtual bool CanMoveToNextItem
		{
			get
			{
				return (_items != null 
					&& _item < _items.Count - 1);
			}
		}

		public virtual bool CanMoveToPreviousItem
		{
			get
			{
				return (_items != null 
					&& _item > 0);
			}
		}

		/// <summary>
		/// Both accessors bound the index to 0 through Count-1 and store the result. With 5 items,
		/// setting 9 stores 4; with 0 items, Min gives -1 and Max raises it to 0. Without an item
		/// source, the setter stores the value unchanged. Only the setter refreshes the label and
		/// buttons.
		/// </summary>
		protected virtual int CurrentItemNumber
		{
			get 
			{ 
				if (_items != null) {
					_item = Math.Max(0, Math.Min(_item, _items.Count-1));
				}
				return _item; 
			}
			set 
			{ 
				if (_items != null) {
					_item = Math.Max(0, Math.Min(value, _items.Count - 1));
				}
				else {
					_item = value;
				}
				UpdateItemInfo();
			}
		}

		/// <summary>
		/// Casts the hosting form to WizardForm, so a page hosted elsewhere throws here.
		/// </summary>
		protected virtual string ToolbarItemName
		{
			get { return ((WizardForm)(InformationForm)).ItemName; }
		}
		#endregion

		#region Constructor and Event Handlers
		public WizardPage() : base()
		{
			_questions = null;
			_item = 0;
		}
		#endregion

		#region Required methods
		/// <summary>
		/// With 3 items at index 1, this moves to 2 and returns true. At index 2 it returns false,
		/// which lets WizardForm.NextItem move to the next tab.
		/// </summary>
		public virtual bool NextItem()
		{
			if (_items != null && CanMoveToNextItem == true) {
				_item = Math.Min(_item+1, _items.Count - 1);
				UpdateItemInfo();
				return true;
			}
			return false;
		}

		public virtual bool PreviousItem()
		{
			if (_items != null && CanMoveToPreviousItem == true) {
				_item = Math.Max(0, _item - 1);
				UpdateItemInfo();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates only the item-navigation tools that already exist; the page tools keep their
		/// captions. A null InformationForm gives a null manager, so nothing changes.
		/// </summary>
		public virtual void SetPageToolbarItemName(string name)
		{
			WizardForm form = (WizardForm)(InformationForm);
			UltraToolbarsManager manager = (form != null ? form.ToolbarsManager : null);
			if (manager != null) {
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"))) {
					manager.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].SharedProps.Caption = 
						StringDecoder.DecodeString("") + name;
					manager.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].SharedProps.CustomizerCaption =
						StringDecoder.DecodeString("") + name;
				}
				if (manager.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"))) {
					manager.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")].SharedProps.Caption =
						StringDecoder.DecodeString("\n(?|,35/)z") + name;
					manager.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")].SharedProps.CustomizerCaption =
						StringDecoder.DecodeString("\n(?,35/)z") + name;
				}
			}
		}

		/// <summary>
		/// Requires InformationForm to be a WizardForm, since form is used without a null check.
		/// </summary>
		public virtual void ResetPageToolbarItemName()
		{
			WizardForm form = (WizardForm)(InformationForm);
			SetPageToolbarItemName(form.ItemName);
		}

		public virtual void MoveItemCounterToStart()
		{
			_item = 0;
			UpdateItemInfo();
		}

		/// <summary>
		/// With 4 items this sets index 3, and with 0 items index 0; without an item source it
		/// falls back to the start.
		/// </summary>
		public virtual void MoveItemCounterToEnd()
		{
			if (_items != null) {
				_item = Math.Max(0, _items.Count-1);
				UpdateItemInfo();
			}
			else {
				MoveItemCounterToStart();
			}
		}

		#region Base Class Overrides
		/// <summary>
		/// Runs each time the page gains focus, so the shared toolbar captions follow the active
		/// page's ToolbarItemName.
		/// </summary>
		protected override void OnEnter(EventArgs eventArgs)
		{
			base.OnEnter (eventArgs);
			SetPageToolbarItemName(ToolbarItemName);
		}
		#endregion

		/// <summary>
		/// The same object serves as both the question source and the item source. The index is not
		/// reset and the display is not refreshed here; that waits for the next navigation call.
		/// </summary>
		protected virtual void RegisterQuestionManager(Reason questions,
			DreamImpact label,
			Control prev,
			Control next)
		{
			// Register the question manager now.
			_questions = questions;
			// Get the item container now.
			_items = questions;
			_label = label;
			// Register the previous/next buttons now.
			RegisterPreviousNextItemButtons(prev, next);
		}

		/// <summary>
		/// Detaches the handlers from the old buttons before attaching them to the new ones. This
		/// avoids double subscription when the same button is registered again, and keeps old
		/// buttons from moving this page. Either button may be null.
		/// </summary>
		protected virtual void RegisterPreviousNextItemButtons(Control prev,
			Control next)
		{
			// Unregister the button now.
			if (_back != null) {
				_back.Click -= new EventHandler(PreviousItemButton_Click);
			}
			if (_next != null) {
				_next.Click -= new EventHandler(NextItemButton_Click);
			}
			// Register the button now.
			_back = prev;
			_next = next;
			// Register the button now.
			if (_back != null) {
				_back.Click += new EventHandler(PreviousItemButton_Click);
			}
			// Register the button now.
			if (_next != null) {
				_next.Click += new EventHandler(NextItemButton_Click);
			}
		}

		/// <summary>
		/// Sets the label only when there are questions and a label; it reads the question at the
		/// raw _item, so callers keep _item in range. The button states follow the page-level
		/// CanMove properties, and stay untouched when there is no item source.
		/// </summary>
		protected virtual void UpdateItemInfo()
		{
			if (_questions != null && _questions.Count > 0 && _label != null) {
				_label.Text = _questions.GetQuestion(_item);
			}
			if (_items != null) {
				if (_next != null) {
					if (CanMoveToNextItem == true) {
						_next.Enabled = true;
					}
					else {
						_next.Enabled = false;
					}
				}
				if (_back != null) {
					if (CanMoveToPreviousItem == true) {
						_back.Enabled = true;
					}
					else {
						_back.Enabled = false;
					}
				}
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Button clicks call the page's own item navigation, not WizardForm.NextItem or
		/// PreviousItem, so they never change the tab.
		/// </summary>
		private void PreviousItemButton_Click(object sender, EventArgs e)
		{
			PreviousItem();
		}

		private void NextItemButton_Click(object sender, EventArgs e)
		{
			NextItem();
		}
		#endregion
	}
}
