/*
 * Lets a form step through its tab pages and, inside each WizardPage, through a list of items.
 * AddWizardMenu creates page and item buttons and a popup menu that holds them, adds that menu to
 * the main menu bar, and sends each recognized tool click through a translator to the form's
 * command routing. The Execute and CommandId attributes tie handlers to the ids 9500 to 9503; the
 * handlers move pages or items, or enable a control from the matching CanMove property. Item moves
 * fall through to a page move at the ends of a page and reset the new page's counter to its start
 * or end. WizardPage keeps a current item index inside its question list and refreshes its item
 * text and buttons after each move.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Represents a wizard form whose pages support item by item navigation
/// </summary>
public partial class WizardForm2 : RecordInformationForm
{
    private static readonly AttributeCommandHandler formRegistration = new AttributeCommandHandler(typeof(WizardForm2), (MethodInvokeHandler)null, (AttributeCommandHandler)null);
    private static bool isRegistered = false;

    /// <summary>
    /// Gets the command context identifier of this form.
    /// </summary>
    public override long GetCommandContextId() => 100;
    
    #region Construction and Finalization
    
    /// <summary>
    /// Initializes a new instance of the WizardForm2 class
    /// </summary>
    /// <param name="context">
    /// The view context of the new form
    /// </param>
    /// <param name="doInitializeFromApplicationRegistry">
    /// Determines whether InitializeFromApplicationRegistry is executed
    /// </param>
    public WizardForm2(ViewContext context, bool doInitializeFromApplicationRegistry) : 
            base(context, doInitializeFromApplicationRegistry)
    {
        // Both constructors turn the standard menus off after the base constructor has run.
        base.SetStandardMenusEnabled(false);
    }

    /// <summary>
    /// Initializes a new instance of the WizardForm2 class
    /// </summary>
    /// <param name="masterForm">
    /// Reference to the form that is father of the new form
    /// </param>
    /// <param name="context">
    /// The view context of the new form
    /// </param>
    /// <param name="database">
    /// The database that holds the data of the new form
    /// </param>
    /// <param name="doInitializeFromApplicationRegistry">
    /// Determines whether InitializeFromApplicationRegistry is executed
    /// </param>
    public WizardForm2(
        RecordInformationForm masterForm, 
        ViewContext context, 
        PlannerDatabase database, 
        bool doInitializeFromApplicationRegistry) : 
            base(
            masterForm, 
            context, 
            database, 
            doInitializeFromApplicationRegistry)
    {
        base.SetStandardMenusEnabled(false);
    }
    #endregion
    
    /// <summary>
    /// Safe to call more than once: each tool is created only when its key is missing, the click
    /// handler is removed before it is added, and the menu goes into the main menu bar only once.
    /// The popup menu lists only the buttons chosen on the call that first builds it, so a later
    /// call with other flags creates buttons but does not add them to the existing menu. Nothing
    /// happens when the form exposes no toolbars manager.
    /// </summary>
    protected virtual void AddWizardMenu(int applicationToolbarItemInsertPosition, bool visibleInDockedMode, bool hasSubItems)
    {
        Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbm = this.ToolbarsManager;
        if ((tbm != null))
        {
            if (visibleInDockedMode)
            {
                if (!tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?")))
                {
                    Infragistics.Win.UltraWinToolbars.ButtonTool button = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?"));
                    button.SharedProps.Caption = "Next";
                    button.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
                    button.SharedProps.CustomizerCaption = "";
                    tbm.Tools.Add(button);
                }
                if (!tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?")))
                {
                    Infragistics.Win.UltraWinToolbars.ButtonTool button = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?"));
                    button.SharedProps.Caption = StringDecoder.DecodeString("|\n(?,35/)z\t.?*");
                    button.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
                    button.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z\t.?*");
                    tbm.Tools.Add(button);
                }
            }
            if (hasSubItems)
            {
                // Read once and built into the item captions only when the buttons are first
                // created; SetPageToolbarItemName changes them later.
                string itemName = this.ItemName;
                if (!tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")))
                {
                    Infragistics.Win.UltraWinToolbars.ButtonTool button = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
                    // The caption is the word Next joined directly to the item name, with no
                    // separator added.
                    button.SharedProps.Caption = "Next" + itemName;
                    button.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
                    button.SharedProps.CustomizerCaption = "Next" + itemName;
                    tbm.Tools.Add(button);
                }
                if (!tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")))
                {
                    Infragistics.Win.UltraWinToolbars.ButtonTool button = new Infragistics.Win.UltraWinToolbars.ButtonTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
                    button.SharedProps.Caption = StringDecoder.DecodeString("\n(?|,35/)z") + itemName;
                    button.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
                    button.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\n(?,35/)z") + itemName;
                    tbm.Tools.Add(button);
                }
            }
            if (!tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u0017?4/")))
            {
                Infragistics.Win.UltraWinToolbars.PopupMenuTool treeMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(StringDecoder.DecodeString("\r3 ;(>\u0017?4/"));
                treeMenu.SharedProps.Caption = StringDecoder.DecodeString("\r3| ;(>");
                treeMenu.SharedProps.Category = StringDecoder.DecodeString("\r3 ;(>");
                treeMenu.SharedProps.CustomizerCaption = StringDecoder.DecodeString("\r3 ;(>z\u0017?4/");
                tbm.Tools.Add(treeMenu);
                // These keys exist at this point, because the same flag created the tools earlier
                // in this call.
                if (visibleInDockedMode)
                {
                    treeMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\n;=?"));
                    treeMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\n;=?"));
                }
                if (hasSubItems)
                {
                    treeMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7"));
                    treeMenu.Tools.AddTool(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7"));
                    // Starts a new group at the next-item entry, which sets the item pair apart
                    // from the page pair.
                    treeMenu.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].InstanceProps.IsFirstInGroup = true;
                }
            }
            // The wizard's tools run the form's commands.
            tbm.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.OnWizardToolClick);
            // Removing the handler before adding it leaves exactly one subscription, however many
            // times the method runs.
            tbm.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.OnWizardToolClick);
            // When no toolbar with this key exists, the popup menu is still created but placed on
            // no toolbar.
            if (tbm.Toolbars.Exists(StringDecoder.DecodeString("\u0017;34\u0017?4/")))
            {
                Infragistics.Win.UltraWinToolbars.UltraToolbar tb = tbm.Toolbars[StringDecoder.DecodeString("\u0017;34\u0017?4/")];
                if (!tb.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u0017?4/")))
                {
                    // applicationToolbarItemInsertPosition is used as the index in the main menu
                    // bar's tools where the menu goes.
                    tb.Tools.InsertTool(applicationToolbarItemInsertPosition, StringDecoder.DecodeString("\r3 ;(>\u0017?4/"));
                }
            }
        }
    }
    /// <summary>
    /// Shared by every wizard form and built once for the type from the Dalriza.Achieve.Commands
    /// type.
    /// </summary>
    private static readonly ToolbarTranslator wizardToolTranslator = new ToolbarTranslator(typeof(Dalriza.Achieve.Commands), true, false);

    /// <summary>
    /// Only tools the translator maps to an id are routed as Execute commands; other tools on the
    /// same ToolClick event are ignored here.
    /// </summary>
    private void OnWizardToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
        long id;
        if (wizardToolTranslator.TranslateToolHandler(e.Tool, out id))
            this.RouteCommand(new CommandArgs(id), Dalriza.Command.CommandHandleCode.Execute, null);
    }

    #region Event Handler
    /// <summary>
    /// Derived forms can override these handlers to change what each command does while keeping its
    /// id.
    /// </summary>
    [Execute(9500)]
    protected virtual void WizardNextPageEH(CommandArgs args)
    {
        this.NextPage();
    }

    [Execute(9501)]
    protected virtual void WizardPreviousPageEH(CommandArgs args)
    {
        this.PreviousPage();
    }

    [Execute(9502)]
    protected virtual void WizardNextItemEH(CommandArgs args)
    {
        this.NextItem();
    }

    [Execute(9503)]
    protected virtual void WizardPreviousItemEH(CommandArgs args)
    {
        this.PreviousItem();
    }
    #endregion

    #region UI Handler
    /// <summary>
    /// Acts only when there is a control to update and no earlier handler has claimed the event,
    /// then claims it so later handlers skip it; the same pattern is used for all four ids.
    /// </summary>
    [CommandId(9500)]
    protected virtual void WizardNextPageUIH(CommandEventArgs args)
    {
        if (((args.ValueControl != null) && (!args.Handled)))
        {
            args.Handled = true;
            args.ValueControl.Enabled = this.CanMoveToNextPage;
        }
    }
    
    [CommandId(9501)]
    protected virtual void WizardPreviousPageUIH(CommandEventArgs args)
    {
        if (((args.ValueControl != null) && (!args.Handled)))
        {
            args.Handled = true;
            args.ValueControl.Enabled = this.CanMoveToPreviousPage;
        }
    }
    
    [CommandId(9502)]
    protected virtual void WizardNextItemUIH(CommandEventArgs args)
    {
        if (((args.ValueControl != null) && (!args.Handled)))
        {
            args.Handled = true;
            args.ValueControl.Enabled = this.CanMoveToNextItem;
        }
    }
    
    [CommandId(9503)]
    protected virtual void WizardPreviousItemUIH(CommandEventArgs args)
    {
        if (((args.ValueControl != null) && (!args.Handled)))
        {
            args.Handled = true;
            args.ValueControl.Enabled = this.CanMoveToPreviousItem;
        }
    }
    #endregion
    
    #region Methods used by Event Handler
    /// <summary>
    /// Activates the next tab
    /// </summary>
    public virtual void NextPage()
    {
        // The Execute handler calls this directly, while NextItem calls it only after checking
        // CanMoveToNextPage.
        this.NextTab(false);
    }

    /// <summary>
    /// Activates the previous tab
    /// </summary>
    public virtual void PreviousPage()
    {
        this.PreviousTab(false);
    }

    /// <summary>
    /// Moves to the next wizard item
    /// </summary>
    public virtual void NextItem()
    {
        // page.NextItem runs first and moves inside the page when it can. Only when it returns
        // false does CanMoveToNextPage matter. For example, a page with 3 items at index 2 cannot
        // advance (2 < 2 is false), so if another tab follows, the form moves to it and starts
        // that page at item 0.
        WizardPage page = this.SelectedWizardPage;
        if (((page != null) 
                    && (!page.NextItem() 
                    && this.CanMoveToNextPage)))
        {
            this.NextPage();
            // Read again because the active page has changed; when the new tab is not a WizardPage
            // this is null and nothing is reset.
            page = this.SelectedWizardPage;
            if ((page != null))
            {
                page.MoveItemCounterToStart();
            }
        }
    }
    
    /// <summary>
    /// Moves to the previous wizard item
    /// </summary>
    public virtual void PreviousItem()
    {
        // Mirrors NextItem: at item 0 the form steps back a tab and puts that page's counter on
        // its last item.
        WizardPage page = this.SelectedWizardPage;
        if (((page != null) 
                    && (!page.PreviousItem() 
                    && this.CanMoveToPreviousPage)))
        {
            this.PreviousPage();
            page = this.SelectedWizardPage;
            if ((page != null))
            {
                page.MoveItemCounterToEnd();
            }
        }
    }
   
    #endregion
    
    #region Helper Methods
    /// <summary>
    /// With 3 pages the last index is 2, so index 2 gives 2 &lt; 2, which is false; an empty strip
    /// gives −1 &lt; −1, which is also false.
    /// </summary>
    public virtual bool CanMoveToNextPage => ((this.TabStrip != null) && (this.TabStrip.SelectedIndex < (this.TabStrip.Pages.Count - 1)));
    public virtual bool CanMoveToPreviousPage => ((this.TabStrip != null) && (this.TabStrip.SelectedIndex > 0));
    /// <summary>
    /// Matches NextItem's fall-through: true when the page can advance or another tab follows, but
    /// always false when the active page is not a WizardPage.
    /// </summary>
    public virtual bool CanMoveToNextItem {
        get {
            WizardPage page = this.SelectedWizardPage;
            return ((page != null) 
                        && (page.CanMoveToNextItem || this.CanMoveToNextPage));
        }
    }
    /// <summary>
    /// Like CanMoveToNextItem, but checks the previous item on the page and then the previous tab.
    /// </summary>
    public virtual bool CanMoveToPreviousItem
    {
        get {
            WizardPage page = this.SelectedWizardPage;
            return ((page != null) && (page.CanMoveToPreviousItem || this.CanMoveToPreviousPage));
        }
    }
    /// <summary>
    /// The as-cast gives null for pages that are not wizard pages, which turns item navigation off
    /// for them.
    /// </summary>
    protected virtual WizardPage SelectedWizardPage => (this.ActiveFormPage as WizardPage);
    
    /// <summary>
    /// Virtual; derived forms override it to name their items in the toolbar captions.
    /// </summary>
    protected virtual string ItemName => StringDecoder.DecodeString("\u0013.?7");

    protected virtual string SubItemName => StringDecoder.DecodeString("\t/8\u0013.?7");
    #endregion
    /// <summary>
    /// Represents a wizard page that steps through a list of items
    /// </summary>
    public class WizardPage : DetailInformationFormBase
    {
        /// <summary>
        /// RegisterQuestionManager sets this and questions to the same object; the Questions setter
        /// replaces only questions, so item text still comes from this field.
        /// </summary>
        private GoalReviewSource questionManager;
        private ActionTrackingBase itemTextWidget;
        private FormDataSource questions;
        /// <summary>
        /// Zero-based index into questions. NextItem and PreviousItem keep it between 0 and Count −
        /// 1, and CurrentItemNumber clamps it again if the list has changed.
        /// </summary>
        private int currentItemNumber;
        /// <summary>
        /// These buttons are set and subscribed only through RegisterPreviousNextItemButtons.
        /// </summary>
        private System.Windows.Forms.Control contextPreviousButton;
        private System.Windows.Forms.Control contextNextButton;
        
        /// <summary>
        /// Initializes a new instance of the WizardPage class
        /// </summary>
        public WizardPage()
        {
            this.questionManager = null;
            this.currentItemNumber = 0;
        }
                    
        /// <summary>
        /// Activates the next item
        /// </summary>
        public virtual bool NextItem()
        {
            // Returns false without moving when there are no questions or the page is on the last
            // item, which tells the form to try the next page. Otherwise it saves the current
            // item, advances, and refreshes; with 5 items, index 3 becomes 4.
            var result = (this.questions != null) && this.CanMoveToNextItem;
            if (result)
            {
                this.SaveItemInfo();
                this.currentItemNumber = System.Math.Min((this.currentItemNumber + 1), (this.questions.Count - 1));
                this.UpdateItemInfo();
            }

            return result;
        }
        
        /// <summary>
        /// Activates the previous item
        /// </summary>
        public virtual bool PreviousItem()
        {
            // Same as NextItem in reverse: it returns false at item 0 or with no questions, and
            // otherwise saves, steps back and refreshes.
            var result = (this.questions != null) && this.CanMoveToPreviousItem;
            if (result)
            {
                this.SaveItemInfo();
                this.currentItemNumber = System.Math.Max(0, (this.currentItemNumber - 1));
                this.UpdateItemInfo();
            }

            return result;
        }
        
        /// <summary>
        /// Applies the specified name to the toolbar buttons used for switching between items
        /// </summary>
        /// <param name="newItemName">
        /// The object display name that is to be used by the toolbar buttons.
        /// </param>
        public virtual void SetPageToolbarItemName(string newItemName)
        {
            // The explicit cast throws InvalidCastException on a form that is not a WizardForm2;
            // with no form, tbm is null and nothing changes.
            WizardForm2 wizardForm = ((WizardForm2)(this.InformationForm));
            Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbm = ((wizardForm != null) ? wizardForm.ToolbarsManager : null);
            if ((tbm != null))
            {
                // Only tools that already exist are renamed, so this does nothing until
                // AddWizardMenu has run with hasSubItems.
                if (tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")))
                {
                    tbm.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].SharedProps.Caption = ("Next" + newItemName);
                    tbm.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\u0014?\".\u0013.?7")].SharedProps.CustomizerCaption = ("Next" + newItemName);
                }
                if (tbm.Tools.Exists(StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")))
                {
                    // Uses the same caption literals as AddWizardMenu, so the result matches
                    // buttons first created with newItemName.
                    tbm.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")].SharedProps.Caption = (StringDecoder.DecodeString("\n(?|,35/)z") + newItemName);
                    tbm.Tools[StringDecoder.DecodeString("\r3 ;(>\u00134<5(7;.354\n(?,35/)\u0013.?7")].SharedProps.CustomizerCaption = (StringDecoder.DecodeString("\n(?,35/)z") + newItemName);
                }
            }
        }
        
        /// <summary>
        /// Requires the page to be on a WizardForm2, because ItemName is read from the cast form
        /// without a null check.
        /// </summary>
        public virtual void ResetPageToolbarItemName()
        {
            WizardForm2 wizardForm = ((WizardForm2)(this.InformationForm));
            this.SetPageToolbarItemName(wizardForm.ItemName);
        }

        /// <summary>
        /// Moves the item counter to the first item
        /// </summary>
        public virtual void MoveItemCounterToStart()
        {
            // Works without a question list: the index becomes 0 and UpdateItemInfo leaves the
            // buttons alone.
            this.SaveItemInfo();
            this.currentItemNumber = 0;
            this.UpdateItemInfo();
        }
        
        /// <summary>
        /// Moves the item counter to the last item
        /// </summary>
        public virtual void MoveItemCounterToEnd()
        {
            if ((this.questions != null))
            {
                // Max keeps the index at 0 for an empty list, where Count − 1 would be −1.
                int newCounterValue = System.Math.Max(0, (this.questions.Count - 1));
                this.SaveItemInfo();
                this.currentItemNumber = newCounterValue;
                this.UpdateItemInfo();
            }
            else
            {
                this.MoveItemCounterToStart();
            }
        }
        
        /// <summary>
        /// Provides normalization of the item name toolbar caption while transit to this page
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            // Runs each time the page becomes active, so the item buttons show this page's item
            // name instead of the one left by the previous page.
            base.OnEnter(e);
            this.SetPageToolbarItemName(this.ToolbarItemName);
        }
        #region Helper Methods
        /// <summary>
        /// Does not refresh the text or the buttons; they update on the next move or counter
        /// change.
        /// </summary>
        protected virtual void RegisterQuestionManager(GoalReviewSource questionManager, ActionTrackingBase targetWidget, System.Windows.Forms.Control buttonPrevItem, System.Windows.Forms.Control buttonNextItem)
        {
            this.questionManager = questionManager;
            this.questions = questionManager;
            this.itemTextWidget = targetWidget;
            this.RegisterPreviousNextItemButtons(buttonPrevItem, buttonNextItem);
        }
        
        /// <summary>
        /// Detaches the old buttons before storing the new ones, so re-registering leaves one
        /// subscription per button, and passing null simply detaches.
        /// </summary>
        protected virtual void RegisterPreviousNextItemButtons(System.Windows.Forms.Control buttonPrevItem, System.Windows.Forms.Control buttonNextItem)
        {
            if ((this.contextPreviousButton != null))
            {
                this.contextPreviousButton.Click -= new EventHandler(this.PreviousButton_Click);
            }
            if ((this.contextNextButton != null))
            {
                this.contextNextButton.Click -= new EventHandler(this.NextButton_Click);
            }
            this.contextPreviousButton = buttonPrevItem;
            this.contextNextButton = buttonNextItem;
            if ((this.contextPreviousButton != null))
            {
                this.contextPreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            }
            if ((this.contextNextButton != null))
            {
                this.contextNextButton.Click += new System.EventHandler(this.NextButton_Click);
            }
        }
        
        /// <summary>
        /// Empty hook called before every change of the index; override it to store what was
        /// entered for the current item.
        /// </summary>
        protected virtual void SaveItemInfo()
        {
        }
        
        /// <summary>
        /// Shows the question text for the current index, then enables each button from the
        /// matching CanMove property. The explicit cast throws InvalidCastException when the widget
        /// is not a Control, and without questions the buttons are left as they are.
        /// </summary>
        protected virtual void UpdateItemInfo()
        {
            if (((this.questionManager != null) 
                        && ((this.questionManager.Count > 0) 
                        && (this.itemTextWidget != null))))
            {
                ((System.Windows.Forms.Control)(this.itemTextWidget)).Text = this.questionManager.GetQuestionText(this.currentItemNumber);
            }
            if ((this.questions != null))
            {
                if ((this.contextNextButton != null))
                {
                    if (this.CanMoveToNextItem)
                    {
                        this.contextNextButton.Enabled = true;
                    }
                    else
                    {
                        this.contextNextButton.Enabled = false;
                    }
                }
                if ((this.contextPreviousButton != null))
                {
                    if (this.CanMoveToPreviousItem)
                    {
                        this.contextPreviousButton.Enabled = true;
                    }
                    else
                    {
                        this.contextPreviousButton.Enabled = false;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets or sets the items of this wizard page
        /// </summary>
        public FormDataSource Questions
        {
            // Setting this does not refresh the display and does not clamp currentItemNumber.
            get => this.questions;
            set => this.questions = value;
        }
        
        /// <summary>
        /// Gets a boolean value indicating whether it is possible to move to next item
        /// </summary>
        public virtual bool CanMoveToNextItem => ((this.questions != null) && (this.currentItemNumber < (this.questions.Count - 1)));
        /// <summary>
        /// True from index 1 upward; index 0 is the first item.
        /// </summary>
        public virtual bool CanMoveToPreviousItem => ((this.questions != null) && (this.currentItemNumber > 0));

        /// <summary>
        /// The getter writes its clamped value back: with 3 items, index 5 becomes 2, and with 0
        /// items Min gives −1, which Max raises to 0. The setter clamps the same way, saves only
        /// when the index really changes, and always refreshes.
        /// </summary>
        protected virtual int CurrentItemNumber
        {
            get
            {
                if ((this.questions != null))
                {
                    this.currentItemNumber = System.Math.Max(0, System.Math.Min(this.currentItemNumber, (this.questions.Count - 1)));
                }
                return this.currentItemNumber;
            }
            set
            {
                if ((this.questions != null))
                {
                    value = System.Math.Max(0, System.Math.Min(value, (this.questions.Count - 1)));
                }
                if ((this.currentItemNumber != value))
                {
                    this.SaveItemInfo();
                }
                this.currentItemNumber = value;
                this.UpdateItemInfo();
            }
        }
        
        /// <summary>
        /// Virtual, so a page can show its own item name in the captions; the base version requires
        /// a WizardForm2 host.
        /// </summary>
        protected virtual string ToolbarItemName => ((WizardForm2)(this.InformationForm)).ItemName;

        /// <summary>The toolbars manager of the wizard the page is on (null off a wizard).</summary>
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager
        {
            get
            {
                // Uses as, so a page on another form gets null here instead of the exception the
                // casts elsewhere in this class would throw.
                WizardForm2 wizardForm = this.InformationForm as WizardForm2;
                return wizardForm != null ? wizardForm.ToolbarsManager : null;
            }
        }

        /// <summary>
        /// The page's own buttons move only within this page and never fall through to another tab,
        /// unlike the form's NextItem and PreviousItem.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            this.PreviousItem();
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            this.NextItem();
        }
    }
}
