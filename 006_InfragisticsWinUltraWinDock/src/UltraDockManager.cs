using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock.Design;
using Infragistics.Win;
using Infragistics.Win.IGControls;
using Infragistics.Win.UltraWinTabs;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// The control that provides the dockable panel windows.
    /// </summary>
    [ Serializable( )]
    [ ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow) ]
    [ LocalizedDescription( "LD_UltraDockManager") ]
    [ ToolboxBitmap ( typeof( UltraDockManager ), "ToolboxBitmaps.CLR1.UltraDockManager.bmp" ) ]
    [ UltraLicense("UltraDockManager") ]
    [ LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
    [ DefaultProperty("DockAreas") ]
    [ DefaultEvent("BeforeDockChange") ]
    [Designer (typeof(Design.UltraDockManagerDesigner), typeof(IDesigner))]
    [
		LocalizedUltraPropertyPage( "DockablePanesPropertyPageTabCaption", typeof( Design.DockablePanesPropertyPage ) ) 
	]
	[
	PropertyTab( typeof(Design.ControlPanePropertyTab), PropertyTabScope.Document )
	]
    [DesignerSerializer(typeof(Design.DockManagerSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]

    public partial class	UltraDockManager : 
		UltraComponentControlManagerBase,
        Infragistics.Shared.IUltraLicensedComponent, 
        ISupportInitialize, 
        System.Runtime.Serialization.ISerializable, 
        System.Runtime.Serialization.IDeserializationCallback,
		IImageListProvider
	{
		#region Constants

		/// <summary>
		/// The auto-hide delay is in milliseconds, so 500 means half a second.
		/// </summary>
		private const int AutoHideDelayDefault							= 500;
		private const UIElementBorderStyle BorderStyleUnpinnedTabAreaDefault = UIElementBorderStyle.None;
		private const UIElementBorderStyle BorderStyleSplitterBarsDefault    = UIElementBorderStyle.None;
		private const DragWindowStyle DragWindowStyleDefault				= DragWindowStyle.Outline;
		private const ScaleImage ScaleImagesDefault							= ScaleImage.OnlyWhenNeeded;
		/// <summary>
		/// Floating windows are shown by default.
		/// </summary>
		private const bool ShowFloatingWindowsDefault						= true;
		private const bool ShowPinButtonDefault								= true;
		private const bool ShowCloseButtonDefault							= true;
		/// <summary>
		/// The maximize button is hidden by default.
		/// </summary>
		private const bool ShowMaximizeButtonDefault						= false;
		/// <summary>
		/// The minimize button is also hidden by default.
		/// </summary>
		private const bool ShowMinimizeButtonDefault						= false;
		private const bool ShowToolTipsDefault								= true;
		/// <summary>
		/// The splitter bar width is 5 pixels.
		/// </summary>
		private const int SplitterBarWidthDefault							= 5;
		private const bool UseDefaultContextMenusDefault					= true;
		private const bool HotTrackingDefault								= true;
		/// <summary>
		/// The drag window opacity is 0.5, which means half transparent.
		/// </summary>
		private const double DragWindowOpacityDefault						= 0.5;
		/// <summary>
		/// Caption buttons are aligned to the far side by default.
		/// </summary>
		private const CaptionButtonAlignment CaptionButtonAlignmentDefault	= CaptionButtonAlignment.Far;
		private const bool ShowDisabledButtonsDefault						= true;
		private const AnimationSpeed AnimationSpeedDefault					= AnimationSpeed.StandardSpeed;
		private const bool AnimationEnabledDefault							= true;
		private const WindowStyle WindowStyleDefault						= Infragistics.Win.UltraWinDock.WindowStyle.Default;
		/// <summary>
		/// Dropping is allowed by default.
		/// </summary>
		private const bool AllowDropDefault									= true;
		private const bool CompressUnpinnedTabsDefault						= true;
		/// <summary>
		/// The default hover action on an unpinned tab is Flyout.
		/// </summary>
		private const UnpinnedTabHoverAction UnpinnedTabHoverActionDefault	= UnpinnedTabHoverAction.Flyout;

		/// <summary>
		/// This is the layout style default, Standard.
		/// </summary>
		private const DockAreaLayoutStyle LayoutStyleDefault				= DockAreaLayoutStyle.Standard;



	    /// <summary>
	    /// Zero is the marker for an extent that has not been set. The grab-handle fields below
	    /// start with this value, and it is internal so other types can compare against it. If the
	    /// value changed, a real extent of 0 would stop meaning "unset".
	    /// </summary>
	    internal const int UnsetGrabHandleExtent                            = 0;

		/// <summary>
		/// The 0x0 size is the starting value of both image size fields below. It is distinct from
		/// the 16x16 resolved size and from the 8x8 minimum.
		/// </summary>
		static private readonly Size	DefaultImageSize   = new Size( 0, 0 );
		/// <summary>
		/// This is the smallest image size, 8x8 pixels.
		/// </summary>
		static private readonly Size MinimumImageSize   = new Size( 8, 8 );
		/// <summary>
		/// This is the resolved size for pane images, 16x16 pixels. The caption default is derived
		/// from it.
		/// </summary>
		static private readonly Size DefaultResolvedImageSize = new Size( 16, 16 );
		static private readonly Color DragWindowColorDefault = SystemColors.GrayText;

		// operating system capabilities
		//
		static private readonly bool areLayeredWindowsSupported;
		static private readonly bool isXP;

		// keys of the events in the event handler list
		//
		private static readonly object EventAfterDockChange					= new object();
		/// <summary>
		/// Each key is a distinct object instance, and it is matched by reference in the event
		/// handler list. Two events sharing one key would share the same handlers, so every new
		/// event needs its own new object().
		/// </summary>
		private static readonly object EventAfterPaneButtonClick			= new object();
		private static readonly object EventAfterSplitterDrag				= new object();
		private static readonly object EventBeforeDockChange				= new object();
		private static readonly object EventBeforeDockChangeStart			= new object();
		private static readonly object EventBeforePaneButtonClick			= new object();
		private static readonly object EventBeforeSplitterDrag				= new object();
		private static readonly object EventDoubleClickSplitterBar			= new object();
		private static readonly object EventInitializePane					= new object();
		private static readonly object EventPaneActivate					= new object();
		private static readonly object EventPaneDeactivate					= new object();
		private static readonly object EventBeforeToggleDockState			= new object();
		private static readonly object EventAfterToggleDockState			= new object();
		private static readonly object EventBeforeShowFlyout				= new object();
		private static readonly object EventAfterHideFlyout					= new object();
		private static readonly object EventBeforeNavigatorDisplayed		= new object();
		private static readonly object EventInitializeNavigatorItem			= new object();
		private static readonly object EventInitializeNavigatorItemDescription = new object();
		private static readonly object EventAfterNavigatorClosed			= new object();
		private static readonly object EventPaneDisplayed					= new object();
		private static readonly object EventPaneHidden						= new object();
		
		#endregion //Constants

		#region Member variables
		/// <summary>
		/// The event manager starts as null.
		/// </summary>
		private DockEventManager eventManager			= null;
		/// <summary>
		/// The host control starts as null and is set separately from the constructor.
		/// </summary>
		private ContainerControl	hostControl			= null;
		
		/// <summary>
		/// The navigator settings start as null.
		/// </summary>
		private NavigatorSettings navigatorSettings = null;

		// ids of panes that were inherited
		//
		private ArrayList inheritedPaneIds;

		// the appearance collection and the appearance holders
		//
		private AppearancesCollection appearances					= null;

		// the currently active docked pane (i.e. gets dragged first when control is docked)
		//
		private DockableControlPane	activePane						= null;

		// state used while serializing the unpinned tab areas
		//
		private bool isSerializing = false;
		/// <summary>
		/// This array is meant to hold data only while the unpinned tab areas are being serialized.
		/// It pairs with isSerializing.
		/// </summary>
		private UnpinnedTabAreaInfo[] serializedUnpinnedInfo = null;

		// time (in ms) to delay before auto hide is performed
		//
		private int autoHideDelay						= AutoHideDelayDefault;

		// border style for various aspects of the view
		//
		private UIElementBorderStyle borderStyleUnpinnedTabArea = UIElementBorderStyle.Default;
		/// <summary>
		/// Both border styles start as Default rather than the constants above.
		/// </summary>
		private UIElementBorderStyle borderStyleSplitterBars    = UIElementBorderStyle.Default;

		// collection of dockable panes
		//
		private DockableControlPanesCollection controlPanes		= null;

		// collection of default pane and group settings
		//
		private PaneSettings		defaultPaneSettings			= null;
		/// <summary>
		/// Default group settings are kept apart from the default pane settings.
		/// </summary>
		private GroupSettings		defaultGroupSettings		= null;

		// style of window shown when dragging pane
		//
		private DragWindowStyle		dragWindowStyle				= DragWindowStyle.Outline;

		// image list, which should contain the appropriate number
		// of images for pane tabs and for pane captions
		//
		private ImageList			imageList					= null;

		// size of caption and tab images
		//
		private Size				imageSizeCaption			= DefaultImageSize;
		/// <summary>
		/// The tab image size starts at the same 0x0 value as the caption image size.
		/// </summary>
		private Size				imageSizeTab				= DefaultImageSize;
		/// <summary>
		/// This is the resolved 16x16 image size plus 4 pixels on each axis, which gives 20x20.
		/// Static readonly fields initialise in textual order. DefaultResolvedImageSize is declared
		/// earlier in the file, so its value is ready here. If this line moved above it, the result
		/// would be 4x4.
		/// </summary>
		internal static readonly Size DefaultImageSizeCaption  = new Size( DefaultResolvedImageSize.Width + 4, DefaultResolvedImageSize.Height + 4 );

		// left, top, right and bottom areas to which panes can attach
		//
        private DockAreasCollection	dockAreas					= null;


		// whether to scale images
		//
		private ScaleImage			scaleImages					= ScaleImagesDefault;

		// whether floating windows are shown
		//
		private bool				showFloatingWindows			= ShowFloatingWindowsDefault;

		// whether pin button for pane should be shown
		//
		private bool				showPinButton				= ShowPinButtonDefault;

		// whether menu button for pane should be shown
		//
		private DefaultableBoolean	showMenuButton				= DefaultableBoolean.Default;

		// whether close button for pane should be shown
		//
		private bool				showCloseButton				= ShowCloseButtonDefault;

		// whether maximize button for pane should be shown
		//
		private bool				showMaximizeButton			= ShowMaximizeButtonDefault;

		// whether minimize button for pane should be shown
		//
		private bool				showMinimizeButton			= ShowMinimizeButtonDefault;

		// whether tooltips are shown
		//
		private bool				showToolTips				= ShowToolTipsDefault;

		// appearance settings for splitter bars
		//
		private AppearanceHolder	splitterBarAppearanceHolder = null;

		// width of invisible splitter bar
		//
		private int					splitterBarWidth			= SplitterBarWidthDefault;

		// appearance settings for pane tabs
		//
		private AppearanceHolder	unpinnedTabAreaAppearanceHolder = null;

		// whether to use a default context menu
		//
		private bool				useDefaultContextMenus		= UseDefaultContextMenusDefault;

		// whether tabs in unpinned tab areas are shown or hidden (auto)
		//
		private DefaultableBoolean  showUnpinnedTabAreas		= DefaultableBoolean.Default;

		// caption button style
		//
		private UIElementButtonStyle captionButtonStyle			= UIElementButtonStyle.Default;

		// hot tracking
		//
		private bool				hotTracking					= HotTrackingDefault;

		// opacity of drag window
		//
		private double				dragWindowOpacity			= DragWindowOpacityDefault;

		// color of the drag window border
		//
		private Color				dragWindowColor				= DragWindowColorDefault;

		// tracking hot pane
		//
		private DockablePaneBase	hotTrackingPane				= null;

		// tracking which caption part is hot
		//
		private HotTrackPaneArea	hotTrackingArea				= HotTrackPaneArea.None;

		// alignment of caption buttons
		//
		private CaptionButtonAlignment captionButtonAlignment	= CaptionButtonAlignmentDefault;

		// show grayed-out disabled buttons
		//
		private bool				showDisabledButtons			= ShowDisabledButtonsDefault;

		// layout suspended count (>1 for suspended)
		//
		private int					layoutSuspendCount			= 0;

		// speed of animations
		//
		private AnimationSpeed		animationSpeed				= AnimationSpeedDefault;

		// whether animations are enabled
		//
		private bool				animationEnabled			= AnimationEnabledDefault;

		// window style
		//
		private WindowStyle			windowStyle					= WindowStyleDefault;

		// caption style
		//
		private CaptionStyle		captionStyle				= CaptionStyle.Default;

		// color to use as transparency in bitmaps in ImageList
		//
		private Color				imageTransparentColor		= System.Drawing.Color.Transparent;

		// whether to allow dropping
		//
		private bool				allowDrop					= AllowDropDefault;
		/// <summary>
		/// Unpinned tabs are compressed by default.
		/// </summary>
		private bool				compressUnpinnedTabs		= CompressUnpinnedTabsDefault;
		/// <summary>
		/// The unpinned tab style starts as TabStyle.Default.
		/// </summary>
		private TabStyle			unpinnedTabStyle			= TabStyle.Default;
		/// <summary>
		/// Hovering over an unpinned tab shows a flyout by default.
		/// </summary>
		private UnpinnedTabHoverAction unpinnedTabHoverAction	= UnpinnedTabHoverActionDefault;

	 
		// special layout mode for AutoCAD like applications where
		// dock areas can get arbitrarily large.
		//
		private DockAreaLayoutStyle layoutStyle					= DockAreaLayoutStyle.Standard;

		// extents of the caption button region (0 indicates uninitialized
		// if value is uninitialized a suitable default value is estimated in
		// the IGE
		//
		private int verticalCaptionGrabHandleHeight			= UnsetGrabHandleExtent;
		/// <summary>
		/// The horizontal grab handle width starts at the same unset marker as the vertical height
		/// above.
		/// </summary>
		private int horizontalCaptionGrabHandleWidth           = UnsetGrabHandleExtent;

		// collection of unpinned tab areas
		//
		private UnpinnedTabArea[]	tabAreas					= new UnpinnedTabArea[4];

		// collection of uninitialized tabareas which have been removed from the
		// dockmanager's tabareas collections but are still referenced by a pane
        // or autohidecontrol
		//
		private ArrayList				uninitializedTabAreas		= null;

		// control on which unpinned panes display
		//
		private AutoHideControl autoHideControl = null;

		// collection of window docking areas; used to decide the z-order of the window areas when showing panes
		//
		private ArrayList windowDockingAreas = null;

		// collection of dockable windows; used to decide the z-order of the window areas when showing panes
		//
		private ArrayList dockableWindows = null;

		// collection of floating windows; used to decide the z-order of the floating windows when showing panes
		//
		private ArrayList floatingWindows = null;

		// collection of mdi child pane forms; used to decide the z-order of the mdi forms when showing panes
		//
		private ArrayList mdiChildForms = null;

		// collection of unused dockable windows; used while deserializing
		//
		private ArrayList unusedDockableWindows = null;

		// collection of unused window docking areas; used while deserializing
		//
		private ArrayList unusedWindowDockingAreas = null;

		// collection of unused floating windows; used while deserializing
		//
		private ArrayList unusedFloatingWindows = null;

		// images for pane menu buttons
		//
		private Image[] paneButtonImages = null;

		// streams containing images for pane menu buttons (only used during design)
		//
		private Stream[] paneButtonImageStreams = null;

		// our license
		//
		private Infragistics.Shared.UltraLicense license = null;

		// onwner container
		//
		private IContainer container = null;

		// listener for subobject property changes
		//
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

		// whether we are initializing
		//
		private bool initializing = false;

		// version of panes collection
		//
		private int panesCollectionVersion = int.MinValue + 1;

		// last version of panes collection which was checked to see whether
		// it has the proper pane ids and caption/tab texts
		//
		private int lastCheckedPanesCollectionVersion = int.MinValue;

		// hashtable of old dockable panes (key is pane id, value is pane)
		//
		private System.Collections.Specialized.HybridDictionary panesCollection = null;

		// whether we are disposing. This is set in overloaded Dispose but
		// NOT in Finalize. We do set it in OnHandleDestroyed, since the
		// control is no longer setup as a host.
		//
		private bool isDisposing = false;

		// tooltip control
		//
		private Infragistics.Win.ToolTip tooltip = null;

		// handler for forms deactivate
		//
		private EventHandler formDeactivateHandler = null;
		/// <summary>
		/// The activate handler is kept in a field so the same delegate can later be removed from
		/// the form.
		/// </summary>
		private EventHandler formActivateHandler   = null;
		/// <summary>
		/// The load handler is kept in a field for the same reason as the activate handler.
		/// </summary>
		private EventHandler formLoadHandler       = null;

		// drag manager
		//
		private DragManager dragManager = null;

		// track whether host form is active
		//
		private bool isHostFormActive = false;

		// host form
		//
		private Form hookedHostControlForm = null;

		// context menu maanager
		//
		private IGContextMenu contextMenuManager = null;

		// event handler for menu item clicks
		//
		private EventHandler menuItemClickHandler = null;

		// whether we are initializing from InitializeComponent()
		private bool initializingComponent = false;

		// last element which sent a mousemove
		//
		private UIElement lastEnteredElement = null;

		// whether to hide floating windows when docked windows
		// get activated (e.g. double-clicking on a caption maximizes
		// associated components)
		private bool hideFloatingWindows = false;

		// e.g. while dragging, the elements which dragged pane is over
		//
		private UIElement dragOverElement = null;

		// flag for loading dock manager from stream
		//
		private bool isLoadingFromStream = false;

		// whether we are handling OnPaneUnpinned
		//
		private bool isUnpinning = false;

		// whether we are handling OnPanePinned
		//
		private bool isPinning = false;

		// incremented while we are in the overridden OnResize or OnLayout
		//
		private int hostControlLayoutCount = 0;

		// async invocation result
		//
		private IAsyncResult delayedOverlayInvalidation = null;

		// used in pinning/unpinning
		//
		private DockableGroupPane		groupBeingUnpinned    = null;
		/// <summary>
		/// This pairs with groupBeingUnpinned. It names the control pane to show once the group has
		/// been unpinned.
		/// </summary>
		private DockableControlPane		unpinnedPaneToDisplay = null;

		/// <summary>
		/// This mirrors the unpin pair above for the pin operation.
		/// </summary>
		private DockableGroupPane		groupBeingPinned    = null;
		/// <summary>
		/// This is the control pane to show once groupBeingPinned has been pinned.
		/// </summary>
		private DockableControlPane		pinnedPaneToDisplay = null;

		// flag indicating whether we are removing unreferenced dock areas-
		// used during save/restore of layout
		//
		private bool					isRemovingUnreferencedDockAreas = false;

		// flag indicating whether we are toggling between a docked mdi child
		// and a floating/standard child.
		//
		private bool					isTogglingMdiChildState = false;

		// time of the previous BeginInit
		//
		private DateTime timeOfPrevBeginInit = DateTime.MinValue;

		// flag indicating whether the popup for the navigator is displayed. This is
		// used by the popup filter to determine when it should be removed
		//
		private bool isShowingNavigator = false;

		// flag for the filter being installed. since we only want to do the
		// work of removing and adding the filter when necessary, this keeps
		// track of the state
		//
		private bool messageFilterActive = false;
		/// <summary>
		/// The navigator form is used together with isShowingNavigator and messageFilterActive.
		/// </summary>
		private NavigatorForm navigatorForm = null;

		// reference to the last group pane being closed. if it still has an associated group
		// node - then you know the close is going to cause a refresh on the host
		// container and the popup should not be shown
		//
		private DockableGroupPane activeGroupBeingClosed = null;

		// images and streams that are loaded dynamically when the static
		// images have been localized to files
		private System.Collections.ArrayList iconImagesAndStreamsList = null;

		// whether a pane is being activated
		//
		private bool isActivatingPane = false;

		// count of suspensions of the in-view events
		//
		private int isInViewEventsSuspendedCount = 0;

		// whether we are resuming
		//
		private bool isResuming = false;

		// whether we are unhooking
		//
		private bool isUnhooking = false;
		/// <summary>
		/// This separates an unhook that happens during Dispose from an ordinary unhook, which
		/// isUnhooking tracks.
		/// </summary>
		private bool isUnhookingDuringDispose = false;

		// whether the active pane is being checked
		//
		private bool isCheckingActivePane = false;

		// controlparentmanager for test containment
		//
		private ControlParentManager parentManager = null;

		// parent of the host form
		//
		private Form hookedHostFormParent = null;

		// whether collections are being initialized
		//
		private bool initializingCollections = false;

		// whether base class settings are being loaded
		//
		private bool loadingBaseClassSettings = false;

		// stream holding the dock manager
		//
		private MemoryStream msDockManager = null;

		// async invocation result of the drag drop check
		//
		private IAsyncResult checkDragDropInvoke = null;

		#endregion // Member variables

		#region Constructor / Destructor

		/// <summary>
        /// Constructor for the UltraDockManager.
		/// </summary>
        public UltraDockManager()
        {
			// validate license
			//
			try 
			{
				// The licence check runs before anything else, so the constructor overload that
				// takes a container also runs it first. Only FileNotFoundException is swallowed,
				// and then license stays null. Any other exception thrown by
				// LicenseManager.Validate propagates, and construction fails. The "as" cast also
				// leaves license null if the returned licence is not an UltraLicense.
				license = LicenseManager.Validate(typeof(UltraDockManager), this) as UltraLicense;
			} 
			catch (System.IO.FileNotFoundException) 
			{
			}

			// This subscribes to a static event, so the static event keeps a reference to this
			// instance. The instance cannot be garbage collected while the handler stays attached.
			Infragistics.Win.Office2007ColorTable.ColorSchemeChanged += new System.EventHandler(OnOffice2007ColorSchemeChanged);
		}
		
		/// <summary>
		/// Constructor for the UltraDockManager.
		/// </summary>
		/// <param name="container"></param>
		public UltraDockManager( System.ComponentModel.IContainer container ) : this()
		{
			// The container is stored before it is used, so the instance keeps a reference to its
			// owner.
			this.container = container;

			// A null container is allowed. In that case the component is created but not added to
			// any container.
			if ( this.container != null )
			{
				// Adding to the container lets the container's Dispose also dispose this
				// component.
				this.container.Add( this );
			}
		}


		#endregion // Constructor / Destructor
	}
}
