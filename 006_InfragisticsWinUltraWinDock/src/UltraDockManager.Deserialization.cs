/*
 * Rebuilds an UltraDockManager from a SerializationInfo stream and defines its Appearances,
 * ActivePane, AutoHideDelay and border-style properties. The protected serialization constructor
 * walks the stream entry by entry and matches each name to a backing field. It also turns a few
 * boolean entries into their enum-valued properties and gathers unpinned tab area info into a
 * four-slot array indexed by side. The property setters do nothing when the value is unchanged;
 * otherwise they validate or clamp the value, refresh the affected UI and then raise
 * NotifyPropChange. The resolved getters combine the explicit setting with AppStyling role values,
 * a window-style default and the flat-mode setting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinDock.Design;
using Infragistics.Win.UltraWinDock.Serialization;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling;

using System.Security;
using System.Runtime.InteropServices;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// <p class="body">UltraDockManager is an interactive, dockable window manager. End users can dock, undock, or move
    /// windows at runtime. UltraDockManager is unique in its ability to produce dockable windows that cannot be removed
    /// from its host form or control, and are always visible to the end user. In addition to this, UltraDockManager can
    /// also produce standard floating windows for use in MTF or MDI application.</p> 
    /// <p class="body">Developers can enable end-user docking and undocking of the UltraDockManager windows by setting
    /// properties at design time or runtime. Any number of dockable floating windows may be added to the UltraDockManager
    /// and placed side-by-side.</p>
    /// <p class="body">Individual UltraDockManager panes may be tiled with other panes, tabbed or pinned to the side of a
    /// window. The user interface is very similar to Microsoft Visual Studio and includes sliding panes when using the
    /// pinned style option. StyleGroups can be nested within other StyleGroups or within the forms host control.</p>
    /// </summary>
    public partial class UltraDockManager : UltraComponentControlManagerBase,
        IUltraLicensedComponent, IImageListProvider, System.ComponentModel.ISupportInitialize, ISerializable, IDeserializationCallback
    {
        #region Constructor

        /// <summary>
        /// Serialization constructor, reached through ISerializable. It calls the parameterless
        /// base constructor, so any member absent from the stream keeps its field-initializer
        /// value. Most entries are written straight to backing fields, which skips the enum
        /// validation, clamping and change notification the public setters perform. Assignments
        /// happen in the order the stream enumerates its entries. That order matters where two
        /// entries target the same property.
        /// </summary>
        protected UltraDockManager(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Enumerating the entries, rather than asking for each name, means absent names are
            // simply never visited. Unrecognised names fall into the default branch, where they
            // are either collected as tab area info or ignored.
            SerializationInfoEnumerator serInfoEnum = info.GetEnumerator();

            while (serInfoEnum.MoveNext())
            {
                SerializationEntry serEntry = serInfoEnum.Current;

                switch (serEntry.Name)
                {
                    case "Appearances":
                        // Each case casts the object returned by Utils.DeserializeProperty to the
                        // field's type. If the stream holds a boxed value of another type, the
                        // cast or unbox throws InvalidCastException and construction fails.
                        this.appearances = (AppearancesCollection)Utils.DeserializeProperty(serEntry, typeof(AppearancesCollection), this.appearances);
                        break;

                        case "AutoHideDelay":
                        this.autoHideDelay = (int)Utils.DeserializeProperty(serEntry, typeof(int), this.autoHideDelay);
                        break;

                    case "BorderStyleSplitterBars":
                        this.borderStyleSplitterBars = (UIElementBorderStyle)Utils.DeserializeProperty(serEntry, typeof(UIElementBorderStyle), this.borderStyleSplitterBars);
                        break;

                    case "BorderStyleUnpinnedTabArea":
                        this.borderStyleUnpinnedTabArea = (UIElementBorderStyle)Utils.DeserializeProperty(serEntry, typeof(UIElementBorderStyle), this.borderStyleUnpinnedTabArea);
                        break;

                    case "ControlPanes":
                        this.controlPanes = (DockableControlPanesCollection)Utils.DeserializeProperty(serEntry, typeof(DockableControlPanesCollection), this.controlPanes);
                        break;

                    case "DefaultGroupSettings":
                        this.defaultGroupSettings = (GroupSettings)Utils.DeserializeProperty(serEntry, typeof(GroupSettings), this.defaultGroupSettings);
                        break;

                    case "DefaultPaneSettings":
                        this.defaultPaneSettings = (PaneSettings)Utils.DeserializeProperty(serEntry, typeof(PaneSettings), this.defaultPaneSettings);
                        break;

                    case "DragWindowStyle":
                        this.dragWindowStyle = (DragWindowStyle)Utils.DeserializeProperty(serEntry, typeof(DragWindowStyle), this.dragWindowStyle);
                        break;

                    case "Cursor":
                        // Unlike the neighbouring cases, Cursor is assigned through the property
                        // rather than a field, so its setter runs while the object is still being
                        // constructed.
                        this.Cursor = (System.Windows.Forms.Cursor)Utils.DeserializeProperty(serEntry, typeof(System.Windows.Forms.Cursor), this.Cursor);
                        break;

                    case "DockAreas":
                        this.dockAreas = (DockAreasCollection)Utils.DeserializeProperty(serEntry, typeof(DockAreasCollection), this.dockAreas);
                        break;

                    case "ImageSizeCaption":
                        this.imageSizeCaption = (System.Drawing.Size)Utils.DeserializeProperty(serEntry, typeof(System.Drawing.Size), this.imageSizeCaption);
                        break;

                    case "ImageSizeTab":
                        this.imageSizeTab = (System.Drawing.Size)Utils.DeserializeProperty(serEntry, typeof(System.Drawing.Size), this.imageSizeTab);
                        break;

                    case "ScaleImages":
                        this.scaleImages = (ScaleImage)Utils.DeserializeProperty(serEntry, typeof(ScaleImage), this.scaleImages);
                        break;

                    case "ShowCloseButton":
                        this.showCloseButton = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showCloseButton);
                        break;

                    case "ShowFloatingWindows":
                        this.showFloatingWindows = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showFloatingWindows);
                        break;

                    case "ShowMaximizeButton":
                        this.showMaximizeButton = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showMaximizeButton);
                        break;

                    case "ShowMinimizeButton":
                        this.showMinimizeButton = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showMinimizeButton);
                        break;

                    case "ShowPinButton":
                        this.showPinButton = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showPinButton);
                        break;

                    case "ShowToolTips":
                        this.showToolTips = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showToolTips);
                        break;

                    case "SplitterBarAppearance":
                        this.splitterBarAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(serEntry, typeof(AppearanceHolder), this.splitterBarAppearanceHolder);
                        break;

                    case "UnpinnedTabAreaAppearance":
                        this.unpinnedTabAreaAppearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(serEntry, typeof(AppearanceHolder), this.unpinnedTabAreaAppearanceHolder);
                        break;

                    case "SplitterBarWidth":
                        this.splitterBarWidth = (int)Utils.DeserializeProperty(serEntry, typeof(int), this.splitterBarWidth);
                        break;

                    case "UseDefaultContextMenus":
                        this.useDefaultContextMenus = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.useDefaultContextMenus);
                        break;

                    case "ShowUnpinnedTabAreas":
                        this.showUnpinnedTabAreas = (DefaultableBoolean)Utils.DeserializeProperty(serEntry, typeof(DefaultableBoolean), this.showUnpinnedTabAreas);
                        break;

                    case "CaptionButtonStyle":
                        this.captionButtonStyle = (UIElementButtonStyle)Utils.DeserializeProperty(serEntry, typeof(UIElementButtonStyle), this.captionButtonStyle);
                        break;

                    case "HotTracking":
                        this.hotTracking = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.hotTracking);
                        break;

                    case "DragWindowColor":
                        this.dragWindowColor = (System.Drawing.Color)Utils.DeserializeProperty(serEntry, typeof(System.Drawing.Color), this.dragWindowColor);
                        break;

                    case "DragWindowOpacity":
                        this.dragWindowOpacity = (double)Utils.DeserializeProperty(serEntry, typeof(double), this.dragWindowOpacity);
                        break;

                    case "CaptionButtonAlignment":
                        this.captionButtonAlignment = (CaptionButtonAlignment)Utils.DeserializeProperty(serEntry, typeof(CaptionButtonAlignment), this.captionButtonAlignment);
                        break;

                    case "ShowDisabledButtons":
                        this.showDisabledButtons = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.showDisabledButtons);
                        break;

                    case "AnimationEnabled":
                        this.animationEnabled = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.animationEnabled);
                        break;

                    case "AnimationSpeed":
                        this.animationSpeed = (AnimationSpeed)Utils.DeserializeProperty(serEntry, typeof(AnimationSpeed), this.animationSpeed);
                        break;

                    case "WindowStyle":
                        this.windowStyle = (WindowStyle)Utils.DeserializeProperty(serEntry, typeof(WindowStyle), this.windowStyle);
                        break;

                    case "CaptionStyle":
                        this.captionStyle = (CaptionStyle)Utils.DeserializeProperty(serEntry, typeof(CaptionStyle), this.captionStyle);
                        break;

                    case "ImageTransparentColor":
                        this.imageTransparentColor = (Color)Utils.DeserializeProperty(serEntry, typeof(System.Drawing.Color), this.imageTransparentColor);
                        break;

                    case "AllowDrop":
                        this.allowDrop = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.allowDrop);
                        break;

                    case "SupportThemes":
                            // Maps the boolean SupportThemes entry onto the UseOsThemes property.
                            // true gives Default and false gives False, so an entry of false turns
                            // OS theming off explicitly.
                            this.UseOsThemes = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), true) ? DefaultableBoolean.Default : DefaultableBoolean.False;
                        break;
                    case "UseOsThemes":    
                        // If both SupportThemes and UseOsThemes are present, whichever the stream
                        // enumerates last decides the final UseOsThemes value.
                        this.UseOsThemes = (DefaultableBoolean)Utils.DeserializeProperty(serEntry, typeof(DefaultableBoolean), this.UseOsThemes);
                        break;

                    case "AlphaBlendEnabled":
                        // Converts the boolean AlphaBlendEnabled entry: true becomes
                        // AlphaBlendMode.Standard and false becomes Disabled. A later
                        // AlphaBlendMode entry in the stream overwrites this result.
                        this.AlphaBlendMode = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), true) ? AlphaBlendMode.Standard : AlphaBlendMode.Disabled;
                        break;

                    case "FlatMode":
                        // The boolean FlatMode entry maps true to DefaultableBoolean.True but
                        // false to Default, not False. A stored false therefore leaves flat mode
                        // to normal resolution. A UseFlatMode entry enumerated later replaces this
                        // value.
                        this.UseFlatMode = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), false) ? DefaultableBoolean.True : DefaultableBoolean.Default;
                        break;
                    case "UseFlatMode":    
                        this.UseFlatMode = (DefaultableBoolean)Utils.DeserializeProperty(serEntry, typeof(DefaultableBoolean), this.UseFlatMode);
                        break;

                    case "AlphaBlendMode":    
                        this.AlphaBlendMode = (AlphaBlendMode)Utils.DeserializeProperty(serEntry, typeof(AlphaBlendMode), this.AlphaBlendMode);
                        break;

                    case "CompressUnpinnedTabs":
                        this.compressUnpinnedTabs = (bool)Utils.DeserializeProperty(serEntry, typeof(bool), this.compressUnpinnedTabs);
                        break;

                    case "UnpinnedTabStyle":
                        this.unpinnedTabStyle = (TabStyle)Utils.DeserializeProperty(serEntry, typeof(TabStyle), this.unpinnedTabStyle);
                        break;

                    case "UnpinnedTabHoverAction":
                        this.unpinnedTabHoverAction = (UnpinnedTabHoverAction)Utils.DeserializeProperty(serEntry,
                            typeof(UnpinnedTabHoverAction), this.unpinnedTabHoverAction);
                        break;

                    case "LayoutStyle":
                        this.layoutStyle = (DockAreaLayoutStyle)Utils.DeserializeProperty(serEntry,
                            typeof(DockAreaLayoutStyle), this.LayoutStyle);
                        break;

                    case "ShowMenuButton":
                        this.showMenuButton = (DefaultableBoolean)Utils.DeserializeProperty(serEntry, typeof(DefaultableBoolean), this.showMenuButton);
                        break;

                    case "NavigatorSettings":
                        this.navigatorSettings = (NavigatorSettings)Utils.DeserializeProperty(serEntry, typeof(NavigatorSettings), this.navigatorSettings);
                        break;

                    case "VerticalCaptionGrabHandleHeight":
                        this.verticalCaptionGrabHandleHeight = (int)Utils.DeserializeProperty(serEntry, typeof(int), this.verticalCaptionGrabHandleHeight);
                        break;

                    case "HorizontalCaptionGrabHandleWidth":
                        this.horizontalCaptionGrabHandleWidth = (int)Utils.DeserializeProperty(serEntry, typeof(int), this.horizontalCaptionGrabHandleWidth);
                        break;

                    default:
                        // Any name starting with the prefix is accepted, whatever follows it, so
                        // one stream can carry several tab area entries. Every other unmatched
                        // name is ignored without error.
                        if (serEntry.Name != null && serEntry.Name.StartsWith("UnpinnedTabInfo"))
                        {
                            // The "as" cast yields null when the entry holds some other type, and
                            // such entries are skipped.
                            UnpinnedTabAreaInfo tabAreaInfo = Utils.DeserializeProperty(serEntry, typeof(UnpinnedTabAreaInfo), null) as UnpinnedTabAreaInfo;
                            if (null != tabAreaInfo)
                            {
                                // The array is created lazily, on the first valid entry.
                                // serializedUnpinnedInfo therefore stays null when the stream
                                // holds no tab area info at all.
                                if (this.serializedUnpinnedInfo == null)
                                    this.serializedUnpinnedInfo = new UnpinnedTabAreaInfo[4];

                                // The slot is the integer value of TabAreaSide. Two entries for
                                // the same side leave only the one enumerated last. A side value
                                // outside 0..3 would throw IndexOutOfRangeException.
                                int index = (int)tabAreaInfo.TabAreaSide;

                                this.serializedUnpinnedInfo[index] = tabAreaInfo;
                            }
                        }
                        break;
                }
            }
        }
        #endregion Constructor

        #region Appearances

        /// <summary>
        /// <p class="body">Returns the AppearancesCollection object for this UltraDockManager.</p>
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraDockManager_P_Appearances")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			// Creates the collection on first read and subscribes SubObjectPropChangeHandler to
			// it. Reading the property alone never yields null, and it never raises
			// NotifyPropChange.
			get
			{
				if ( null == this.appearances )
				{
					this.appearances = new AppearancesCollection( this );

					// Hook it for change notifications.
					// 
					this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearances;
			}
			// The setter accepts null. Assigning the same instance does nothing.
			set
			{
				if ( value != this.appearances )
				{
					// The old collection is unhooked before it is replaced. Otherwise its later
					// changes would still reach this manager's handler.
					if ( null != this.appearances )
					{
						// Unhook prop change notifications. 
						//
						this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					}

					this.appearances = value;

					if ( null != this.appearances )
					{
						// Hook it for the property change notification.
						// 
                        this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

						// The notification is raised only after the new collection is hooked, so
						// listeners see a fully wired state.
						this.NotifyPropChange( PropertyIds.Appearances );
				}
			}
		}

		/// <summary>
		/// <p class="body">Determines if the Appearances needs to be serialized.</p>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAppearances()
		{
			// Serialization requires a collection that has actually been created and holds at
			// least one appearance. A collection created merely by reading the getter, and left
			// empty, is not written out.
			return this.appearances != null && this.appearances.Count > 0;
		}

		/// <summary>
		/// <p class="body">Resets the Appearances to default empty values.</p>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAppearances()
		{
			// Resetting discards the collection instead of clearing it. The next getter call
			// builds a fresh empty one. Notification is raised only if a collection existed.
			if ( null != this.appearances )
			{
				// Unhook prop change notifications. 
				//
				this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				this.appearances = null;

                this.NotifyPropChange(PropertyIds.Appearances);
			}
		}

        #endregion // Appearances

        #region ActivePane
        /// <summary>
        /// <p class="body">Returns the currently active DockablePane or null if no pane is active.
        /// Read-only at runtime.</p>
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DockableControlPane ActivePane
        {
            get
            {
                // When no pane is cached, NotifyPossibleActivePaneChange is given a chance to
                // determine one. The field is returned afterwards and can still be null.
                if (null == this.activePane)
                {
                    this.NotifyPossibleActivePaneChange();
                }

                return this.activePane;
            }
        }
        #endregion ActivePane

        #region AutoHideDelay
        /// <summary>
        /// <p class="body">Returns or sets the amount of time in milliseconds before a window is hidden after having
        /// lost the focus. Typically this should be set between 200 to 500 milliseconds.</p>
        /// </summary>
        [LocalizedDescription("LD_UltraDockManager_P_AutoHideDelay")]
        [DefaultValue(500)]
        [LocalizedCategory("LC_Behavior")]
        public int AutoHideDelay
        {
            get { return this.autoHideDelay; }
            set
            {
                // The equality test comes before clamping. Setting -5 while the delay is already 0
                // passes this test, stores 0 again and still raises a notification.
                if (this.autoHideDelay == value)
                    return;

                // Negative values are clamped to zero: -200 becomes 0. There is no upper bound.
                this.autoHideDelay = Math.Max(0, value);

                this.NotifyPropChange(PropertyIds.AutoHideDelay);
            }
        }
        #endregion AutoHideDelay

        #region BorderStyleUnpinnedTabArea

        /// <summary>
        /// <p class="body">Determines the border appearance of all unpinned tab areas.</p>
        /// </summary>
        [LocalizedDescription("LD_UltraDockManager_P_BorderStyleUnpinnedTabArea")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementBorderStyle.Default)]
        public UIElementBorderStyle BorderStyleUnpinnedTabArea
        {
            get { return this.borderStyleUnpinnedTabArea; }
            set
            {
                if (this.borderStyleUnpinnedTabArea == value)
                    return;

                // Enum.IsDefined rejects integers cast to the enum that match no named member,
                // throwing InvalidEnumArgumentException. The deserialization constructor writes
                // the field directly and skips this check.
                if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle));

                this.borderStyleUnpinnedTabArea = value;

                // The unpinned tab areas are invalidated before listeners are notified, so the new
                // border is drawn.
                InvalidateUnpinnedTabAreas(true, true);

                this.NotifyPropChange(PropertyIds.BorderStyleUnpinnedTabArea);
            }
        }

        /// <summary>
        /// <p class="body">Returns a resolved <see cref="UIElementBorderStyle"/> value indicating the appearance of all unpinned tab areas.</p>
        /// <p class="body">If the <see cref="BorderStyleUnpinnedTabArea"/> property is set, it will override any AppStyling role resolution and return that value.</p>
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public UIElementBorderStyle BorderStyleUnpinnedTabAreaResolved
        {
            get
            {
                object val;
                // The resolved border is cached through StyleUtils. On a miss it is computed from
                // the UnpinnedTabArea role and the explicit setting, with None as the fallback,
                // and stored in the cache.
                if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.BorderUnpinnedTabArea, out val))
                {
                    val = StyleUtils.CacheBorderStylePropertyValue(this, StyleUtils.CachedProperty.BorderUnpinnedTabArea,
                        StyleUtils.Role.UnpinnedTabArea, this.borderStyleUnpinnedTabArea, UIElementBorderStyle.None);
                }

                // The flat-mode adjustment is applied after the cache lookup, on every call. A
                // change to UseFlatModeResolved therefore takes effect even while the cached role
                // value stays the same.
                return DrawUtility.AdjustBorderStyle((UIElementBorderStyle)val, this.UseFlatModeResolved);
            }
        }

        #endregion // BorderStyleUnpinnedTabArea

        #region BorderStyleSplitterBars
        /// <summary>
        /// <p class="body">Determines the border appearance for splitter bars.</p>
        /// </summary>
        [LocalizedDescription("LD_UltraDockManager_P_BorderStyleSplitterBars")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementBorderStyle.Default)]
        public UIElementBorderStyle BorderStyleSplitterBars
        {
            get { return this.borderStyleSplitterBars; }
            set
            {
                if (this.borderStyleSplitterBars == value)
                    return;

                if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(UIElementBorderStyle));

                this.borderStyleSplitterBars = value;

                // Child elements are marked dirty so that the splitter bars are rebuilt with the
                // new border.
                DirtyChildElements();

                this.NotifyPropChange(PropertyIds.BorderStyleSplitterBars);
            }
        }

        /// <summary>
        /// <p class="body">Returns a resolved <see cref="UIElementBorderStyle"/> value indicating the border appearance for splitter bars.</p>
        /// <p class="body">If the <see cref="BorderStyleSplitterBars"/> property is set, it will override any AppStyling role resolution and return that value.</p>
        /// </summary>                          
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElementBorderStyle BorderStyleSplitterBarsResolved
        {
            get
            {
                // This value is not cached and is recomputed on every read. The component role's
                // resolution order decides whether the role's border or the explicit setting wins.
                // Default is passed as the "unset" value, and BorderStyleSplitterDefault is the
                // final fallback.
                object val = Infragistics.Win.AppStyling.StyleUtilities.CalculateResolvedValue(
                    this.ComponentRole.ResolutionOrder,
                    StyleUtils.GetRoleBorderStyle(this, StyleUtils.Role.DockMgrSplitter),					
					this.borderStyleSplitterBars,
					UIElementBorderStyle.Default,
                    BorderStyleSplitterDefault);
                
				// If UseFlatMode is true then convert the border style accordingly.
				// 
                return DrawUtility.AdjustBorderStyle( (UIElementBorderStyle)val, this.UseFlatModeResolved );
            }
        }

		#endregion // BorderStyleSplitterBarsResolved

        /// <summary>
        /// Supplies the fallback splitter border from the resolved window style. Office2007 and
        /// Office2003 give Solid, while VisualStudio2005 and VC6 give RaisedSoft.
        /// </summary>
        private UIElementBorderStyle BorderStyleSplitterDefault
        {
            get
            {
                switch (this.WindowStyleResolved)
                {
                    case WindowStyle.Office2007:
                        return UIElementBorderStyle.Solid;
                    
                    case WindowStyle.Office2003:
                        return UIElementBorderStyle.Solid;

                    case WindowStyle.VisualStudio2005:
                        return UIElementBorderStyle.RaisedSoft;
                    
                    case WindowStyle.VC6:
                        return UIElementBorderStyle.RaisedSoft;

                    // Any other window style gives Dotted in design mode and None at runtime.
                    // Splitters drawn by default are therefore visible in the designer but
                    // borderless in a running application.
                    default:                        
                        if ( this.IsDesignMode )
                            return UIElementBorderStyle.Dotted;

                        return UIElementBorderStyle.None;
                }
            }
        }
    }
}
