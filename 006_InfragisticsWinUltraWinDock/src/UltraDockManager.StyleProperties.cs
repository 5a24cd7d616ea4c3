using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinDock.Design;

namespace Infragistics.Win.UltraWinDock
{
	/// <summary>
	/// The Component used to provide floating and docking capabilities for controls.
	/// </summary>
	public partial class UltraDockManager : 
		Infragistics.Win.UltraComponentControlManagerBase, 
		IUltraLicensedComponent,
		ISupportInitialize,
		ISerializable,
		IDeserializationCallback,
		IImageListProvider
	{
        #region Member Variables

		/// <summary>
		/// Determines if the layered windows are supported based on the platform/os since they are required to enable an effect
		/// like windows drag windows in vista
		/// </summary>
		internal static bool AreLayeredWindowsSupported
		{
			get
			{
				return UltraDockManager.areLayeredWindowsSupported;
			}
		}

        #endregion //Member Variables

        #region Public Properties

		#region CaptionButtonStyleResolved

		/// <summary>
		/// Returns the resolved value of <see cref="CaptionButtonStyle"/>. If <see cref="CaptionButtonStyle"/> is <b>Default</b>
		/// the value is determined by the UltraDockManager's <see cref="CaptionStyleResolved"/> setting:
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElementButtonStyle CaptionButtonStyleResolved
		{
			get
			{
				object resolvedButtonStyle;

				// The resolved value is cached per property by StyleUtils, so the switch below
				// runs only on a cache miss. The fallback chosen here is used only when neither
				// the style settings nor the captionButtonStyle field supply a value.
				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.ButtonStyleCaptionButton, out resolvedButtonStyle) )
				{
					// Caption styles not listed in the switch, such as VSNet, keep FlatBorderless
					// as their default button style.
					UIElementButtonStyle defaultResolvedButtonStyle = UIElementButtonStyle.FlatBorderless;

					switch ( this.CaptionStyleResolved )
					{
						case CaptionStyle.Windows:
						case CaptionStyle.VC6:
							defaultResolvedButtonStyle = UIElementButtonStyle.WindowsVistaRoundButton;
							break;
						case CaptionStyle.Office2003:
							defaultResolvedButtonStyle = UIElementButtonStyle.Office2003Button;
							break;
						case CaptionStyle.Office2007:
							defaultResolvedButtonStyle = UIElementButtonStyle.Office2007Button;
							break;
						case CaptionStyle.VisualStudio2005:
							defaultResolvedButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
							break;
					}
					
					resolvedButtonStyle = StyleUtils.CacheButtonStylePropertyValue(
						this, 
						StyleUtils.CachedProperty.ButtonStyleCaptionButton, 
						StyleUtils.Role.PaneCaptionButton, 
						this.captionButtonStyle, 
						defaultResolvedButtonStyle );
				}

				// The flat-mode adjustment is applied after the cache lookup, on every call. A
				// change to UseFlatModeResolved therefore takes effect without invalidating the
				// cached button style.
				return DrawUtility.AdjustedButtonStyle((UIElementButtonStyle)resolvedButtonStyle, this.UseFlatModeResolved ); 
			}
		}

		#endregion //CaptionButtonStyleResolved

        #region HotTracking

        /// <summary>
		/// Determines if hot tracking should be activated.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_HotTracking")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool HotTracking
		{
			get { return this.hotTracking; }
			set
			{
				if (this.hotTracking != value)
				{
					this.hotTracking = value;

					// Only the pane currently under the mouse needs a repaint to show or drop its
					// hot-track highlight.
					if (this.hotTrackingPane != null)
					{
						UIElement paneElement = this.hotTrackingPane.Element;

						if (paneElement != null)
							paneElement.Invalidate();
					}

					this.NotifyPropChange(PropertyIds.HotTracking);
				}
			}
		}

        #endregion //HotTracking 
    
        #region DragWindowColor

        /// <summary>
		/// Indicates the color to be used when dragging a pane
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_DragWindowColor")]
		public Color DragWindowColor
		{
			get
			{
				return this.dragWindowColor;
			}
			set
			{
				if (this.dragWindowColor != value)
				{
					this.dragWindowColor = value;
					this.NotifyPropChange(PropertyIds.DragWindowColor);
				}
			}
		}

		/// <summary>
		/// Determines if the <see cref="DragWindowColor"/> property should be serialized.
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected bool ShouldSerializeDragWindowColor()
		{
			return this.dragWindowColor != DragWindowColorDefault;
		}

		/// <summary>
		/// Resets the <see cref="DragWindowColor"/> property to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDragWindowColor()
		{
			this.DragWindowColor = DragWindowColorDefault;
		}

        #endregion //DragWindowColor

        #region DragWindowOpacity

        /// <summary>
		/// The opacity to be used for the drag window when the result of the resolved DragWindowStyle is LayeredWindow or LayeredWindowWithIndicators.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_DragWindowOpacity")]
		[DefaultValue(0.5)]
        public double DragWindowOpacity
        {
            get { return this.dragWindowOpacity; }
            set
            {
                if (this.dragWindowOpacity != value)
                {
                    // NaN fails every comparison, so it has to be rejected explicitly. Only finite
                    // values from 0 through 1 inclusive are accepted; 0.5 is the default.
                    if (Double.IsNaN(value) ||
                        value == Double.NegativeInfinity ||
                        value == Double.PositiveInfinity ||

                        value < 0d || value > 1d)
                        throw new ArgumentOutOfRangeException("value", value, SR.GetString("LE_V2_Exception_70"));

                    this.dragWindowOpacity = value;
                    this.NotifyPropChange(PropertyIds.DragWindowOpacity);
                }
            }
        }

        #endregion //DragWindowOpacity
        
		#region CaptionButtonAlignment

		/// <summary>
		/// Specifies the alignment of the caption buttons in the <see cref="ControlPane"/> and <see cref="TabGroupPane"/> objects.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_CaptionButtonAlignment")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(CaptionButtonAlignment.Far)]
		public CaptionButtonAlignment CaptionButtonAlignment
		{
			get { return this.captionButtonAlignment; }
			set
			{
				if (this.captionButtonAlignment != value)
				{
					// The enum value is validated only when it differs from the current value.
					// Assigning the current value again, even if it is undefined, never throws.
					if (!Enum.IsDefined(typeof(CaptionButtonAlignment), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(CaptionButtonAlignment));

					this.captionButtonAlignment = value;
					this.InvalidatePaneControls(true, false, true);
					this.NotifyPropChange(PropertyIds.CaptionButtonAlignment);
				}
			}
		}

		#endregion //CaptionButtonAlignment

		#region ShowDisabledButtons

		/// <summary>
		/// Determines if disabled buttons are shown in the <see cref="ControlPane"/>, <see cref="TabGroupPane"/> and <see cref="SplitPane"/> elements.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowDisabledButtons")]
        [LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool ShowDisabledButtons
		{
			get { return this.showDisabledButtons; }
			set
			{
				if (this.showDisabledButtons != value)
				{
					this.showDisabledButtons = value;
					this.DirtyChildElements();
					this.NotifyPropChange(PropertyIds.ShowDisabledButtons);
				}
			}
		}

		#endregion //ShowDisabledButtons

		#region IsLayoutSuspended

		/// <summary>
		/// Returns a boolean value indicating whether layout is suspended.
		/// </summary>
		[Browsable(false)]
		public bool IsLayoutSuspended
		{
			// A positive suspend count means layout is suspended, so suspend and resume calls are
			// expected to be balanced.
			get { return 0 < this.layoutSuspendCount; }
		}

		#endregion //IsLayoutSuspended

		#region LastEnteredElement

		/// <summary>
		/// This can be used to get the UIElement that had been entered when the mouse was last moved and which is where the 
		/// drag-and-drop originated.
		/// </summary>
		[Browsable(false)]
		public UIElement LastEnteredElement
		{
			get { return this.lastEnteredElement; }
		}

		#endregion //LastEnteredElement
        
		#region AnimationSpeed

		/// <summary>
		/// Specifies the speed of animation when a pane collapses or expands.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_AnimationSpeed")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AnimationSpeed.StandardSpeed)]
		public AnimationSpeed AnimationSpeed
		{
			get { return this.animationSpeed; }
			set
			{
				if (this.animationSpeed != value)
				{
					if (!Enum.IsDefined(typeof(AnimationSpeed), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(AnimationSpeed));

					this.animationSpeed = value;
					this.NotifyPropChange(PropertyIds.AnimationSpeed);
				}
			}
		}

		#endregion //AnimationSpeed

		#region AnimationEnabled

		/// <summary>
		/// Specifies if animation is used when a pane collapses or expands.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_AnimationEnabled")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool AnimationEnabled
		{
			get { return this.animationEnabled; }
			set
			{
				if (this.animationEnabled != value)
				{
					this.animationEnabled = value;
					this.NotifyPropChange(PropertyIds.AnimationEnabled);
				}
			}
		}

		#endregion //AnimationEnabled

		#region WindowStyle

		/// <summary>
		/// Specifies the appearance of the <see cref="ControlPane"/> and <see cref="TabGroupPane"/>.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_WindowStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(WindowStyle.Default)]
		public WindowStyle WindowStyle
		{
			get { return this.windowStyle; }
			set
			{
				if (this.windowStyle != value)
				{
					this.windowStyle = value;

					// While the component is initializing, the repaint and the tab manager refresh
					// are skipped. The change notification below is still raised in that case.
					if ( false == this.IsInitializing )
					{
						this.InvalidatePaneControls(true, false, true);
						this.DirtyTabManagers(Utilities.GetTabChangeType(PropertyIds.WindowStyle));
					}

					this.NotifyPropChange(PropertyIds.WindowStyle);
				}
			}
		}

		/// <summary>
		/// Returns the resolved <see cref="WindowStyle"/> setting, unexpanding any 'Default' setting for the various <see cref="CaptionStyleResolved"/> and <see cref="UnpinnedTabStyleResolved"/> options that were also set to 'Default'.
		/// The 'default' setting for <b>WindowStyle</b> is <b>WindowStyle.VSNET</b>.
		/// </summary>
		/// <seealso cref="WindowStyle"/>
		/// <seealso cref="CaptionStyleResolved"/>
		/// <seealso cref="UnpinnedTabStyleResolved"/>
		/// 
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WindowStyle WindowStyleResolved
		{
			get
			{
				object windowStyleResolved;

				// WindowStyle resolves first from the style settings, then from this.WindowStyle,
				// and falls back to VSNet when the result is still Default. CaptionStyleResolved
				// depends on this value, and caption button style depends on CaptionStyleResolved
				// in turn.
				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.WindowStyle, out windowStyleResolved) )
                {
                    windowStyleResolved = StyleUtils.CachePropertyValue(this, 
						                StyleUtils.CustomProperty.WindowStyle, 
						                StyleUtils.GetWindowStyle(this, StyleUtils.CustomProperty.WindowStyle),
										this.WindowStyle,
										WindowStyle.Default,
										WindowStyle.VSNet);

                }

                return (WindowStyle)windowStyleResolved; 
			}
		}

		#endregion //WindowStyle

		#region CaptionStyle

		/// <summary>
		/// Specifies the appearance of the <see cref="UltraWinDock.ControlPane"/> and <see cref="UltraWinDock.TabGroupPane"/>. 
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_CaptionStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(CaptionStyle.Default)]
		public CaptionStyle CaptionStyle
		{
			get { return this.captionStyle; }
			set
			{
				if (this.captionStyle != value)
				{
					this.captionStyle = value;

					// During initialization only the field is stored and the notification is
					// raised; painting and tab refresh are skipped.
					if ( false == this.IsInitializing )
					{
						this.InvalidatePaneControls(true, false, true);
						this.DirtyTabManagers(Utilities.GetTabChangeType(PropertyIds.CaptionStyle));
					}

					this.NotifyPropChange(PropertyIds.CaptionStyle);
				}
			}
		}

		/// <summary>
		/// Returns the resolved value of <see cref="CaptionStyle"/>. If <b>CaptionStyle</b> is <b>Default</b>
		/// the value is determined by the UltraDockManager's <see cref="WindowStyleResolved"/> setting:
		/// If <b>WindowStyleResolved = VC6</b> and <b>Office2003</b> then the resolved <b>CaptionStyle</b> sytle is <b>VC6</b> and <b>Office2003</b> respectively.
		/// Otherwise, the resolved <b>CaptionStyle</b> sytle is <b>VSNet</b>.
		/// </summary>
		/// <seealso cref="CaptionStyle"/>
		/// <seealso cref="WindowStyleResolved"/>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CaptionStyle CaptionStyleResolved
		{
			get
			{
				object captionStyleResolved;

				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.CaptionStyle, out captionStyleResolved) )
                {
					// When CaptionStyle is Default, the caption style follows the resolved window
					// style. Window styles not matched below, for example VSNet, fall back to
					// VSNet captions.
					CaptionStyle defaultResolvedCaptionStyle = CaptionStyle.VSNet;

					switch ( this.WindowStyleResolved )
					{
						case WindowStyle.VC6:
							defaultResolvedCaptionStyle = CaptionStyle.VC6;
							break;
						case WindowStyle.Windows:
							defaultResolvedCaptionStyle = CaptionStyle.Windows;
							break;
						case WindowStyle.Office2003:
							defaultResolvedCaptionStyle = CaptionStyle.Office2003;
							break;
                        case WindowStyle.VisualStudio2005:
                            defaultResolvedCaptionStyle = CaptionStyle.VisualStudio2005;
                            break;
                        case WindowStyle.Office2007:
                            defaultResolvedCaptionStyle = CaptionStyle.Office2007;
							break;
					}


                    captionStyleResolved = StyleUtils.CachePropertyValue( this, 
						StyleUtils.CustomProperty.CaptionStyle, 
						this.captionStyle, 
						CaptionStyle.Default,
						defaultResolvedCaptionStyle ); 
                }

            	return (CaptionStyle)captionStyleResolved;
			}
		}

		internal bool IsVCStyleCaption
		{
			get
			{
				switch (this.CaptionStyleResolved)
				{
					case CaptionStyle.VC6:
						return true;
				}

				return false;
			}
		}


		#endregion //CaptionStyle

		#region ImageTransparentColor

		/// <summary>
		/// Specifies the transparent color used for any images to be displayed in the element(s) of the <b>UltraDockManager</b>.
		/// Default is Color.Transparent.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ImageTransparentColor")]
		[LocalizedCategory("LC_Appearance")]
        public Color ImageTransparentColor
        {
            get { return this.imageTransparentColor; }
            set
            {
                if (this.imageTransparentColor != value)
                {
                    this.imageTransparentColor = value;
                    this.DirtyChildElements();

                    this.NotifyPropChange(PropertyIds.ImageTransparentColor);
                }
            }
        }

		/// <summary>
		/// Determines if the <see cref="ImageTransparentColor"/> property should be serialized.
		/// </summary>
		/// <returns>A boolean value indicating whether the property should be serialized.</returns>
		protected bool ShouldSerializeImageTransparentColor()
		{
			return this.ImageTransparentColor != Color.Transparent;
		}

		/// <summary>
		/// Resets the <see cref="ImageTransparentColor"/> property to its default value.
		/// </summary>
		public void ResetImageTransparentColor()
		{
			this.ImageTransparentColor = Color.Transparent;
		}

		#endregion //ImageTransparentColor

		#region AllowDrop

		/// <summary>
		/// Determines if <see cref="DockableControlPane"/> objects can be dragged and docked to their parent form.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_DragDrop")]
		[LocalizedDescription("LD_UltraDockManager_P_AllowDrop")]
		public bool AllowDrop
		{
			get { return this.allowDrop; }
			set
			{
				if (this.allowDrop != value)
				{
					this.allowDrop = value;
					// The drop setting is pushed to the controls before listeners are notified, so
					// handlers already observe the new drag-and-drop state.
					this.InitializeAllowDrop(value);
					this.NotifyPropChange(PropertyIds.AllowDrop);
				}
			}
		}

		#endregion AllowDrop

		#region CanCreateMdiChildForms

		/// <summary>
		/// Returns true if the UltraDockManager can create Mdi Child Forms.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanCreateMdiChildForms
		{
			// True only when the host is a Form that is an MDI container; any other host control,
			// or a form that is not an MDI container, gives false.
			get { return this.HostControl is Form && ((Form)this.HostControl).IsMdiContainer; }
		}

		#endregion // CanCreateMdiChildForms

		#region CompressUnpinnedTabs

		/// <summary>
		/// Gets or sets a value indicating if the pane tabs of unpinned control panes are compressed and fixed or expand to the size of their pane name.
		/// </summary>
		/// <remarks>
		/// <p class="body">By default, the unpinned pane tabs completely width display their caption. However, if <b>CompressUnpinnedTabs</b> is set to true,
		/// all the pane tabs will be compressed to some fixed size.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraDockManager_P_CompressUnpinnedTabs")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool CompressUnpinnedTabs
		{
			get { return this.compressUnpinnedTabs; }
			set
			{
				if (this.compressUnpinnedTabs != value)
				{
					this.compressUnpinnedTabs = value;

					// Unpinned tab managers are marked dirty before their areas are invalidated,
					// so the repaint measures tabs with the new compression setting.
					if (false == this.IsInitializing)
					{
						this.DirtyUnpinnedTabManagers(Utilities.GetTabChangeType(PropertyIds.CompressUnpinnedTabs));
						this.InvalidateUnpinnedTabAreas(true, true);
					}

					this.NotifyPropChange(PropertyIds.CompressUnpinnedTabs);
				}
			}
		}

		#endregion //CompressUnpinnedTabs

		#region UnpinnedTabStyle

		/// <summary>
		/// Gets or sets the appearance of the unpinned tabs.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_UnpinnedTabStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TabStyle.Default)]
		public TabStyle UnpinnedTabStyle
		{
			get { return this.unpinnedTabStyle; }
			set
			{
				if (this.unpinnedTabStyle != value)
				{
					if (!Enum.IsDefined(typeof(TabStyle), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(TabStyle));

					this.unpinnedTabStyle = value;

					if (false == this.IsInitializing)
					{
						this.DirtyUnpinnedTabManagers(Utilities.GetTabChangeType(PropertyIds.UnpinnedTabStyle));
						this.InvalidateUnpinnedTabAreas(true, true);
					}

					this.NotifyPropChange(PropertyIds.UnpinnedTabStyle);
				}
			}
		}

		/// <summary>
		/// Gets the resolved UnpinnedTabStyle.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabStyle UnpinnedTabStyleResolved
		{
			get
			{
				object unpinnedTabStyleResolved;

				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.UnpinnedTabStyle, out unpinnedTabStyleResolved) )
                {
                    // A Default unpinned tab style resolves to VisualStudio tabs.
                    unpinnedTabStyleResolved = StyleUtils.CachePropertyValue( this, 
						StyleUtils.CustomProperty.UnpinnedTabStyle, 
						this.unpinnedTabStyle, 
						TabStyle.Default,
						TabStyle.VisualStudio ); 

                }

            	return (TabStyle)unpinnedTabStyleResolved;
			}
		}
		#endregion //UnpinnedTabStyle

		#region UnpinnedTabHoverAction

		/// <summary>
		/// Specifies the behavior to be performed when the user hovers the mouse over an unpinned tab
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_UnpinnedTabHoverAction")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(UltraWinDock.UnpinnedTabHoverAction.Flyout)]
		public UnpinnedTabHoverAction UnpinnedTabHoverAction
		{
			get { return this.unpinnedTabHoverAction; }
			set
			{
				if (this.unpinnedTabHoverAction != value)
				{
					if (!Enum.IsDefined(typeof(UnpinnedTabHoverAction), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(UnpinnedTabHoverAction));

					this.unpinnedTabHoverAction = value;
					this.NotifyPropChange(PropertyIds.UnpinnedTabHoverAction);
				}
			}
		}

		#endregion //UnpinnedTabHoverAction

		#region LayoutStyle

		/// <summary>
		/// Indicates how child dock areas ordered at the same level in the <see cref="DockAreaPane"/> hierarchy
		/// should be positioned.
		/// </summary>
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(DockAreaLayoutStyle.Standard)]
		[LocalizedDescription("LD_UltraDockManager_P_LayoutStyle")]
		public DockAreaLayoutStyle LayoutStyle
		{
			get { return this.layoutStyle; }
			set
			{
				if (this.layoutStyle != value)
				{
					if (!Enum.IsDefined(typeof(DockAreaLayoutStyle), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(DockAreaLayoutStyle));

					this.layoutStyle = value;

					// The fill pane is re-verified only outside initialization; while the
					// component is initializing, the new layout style is only stored and
					// announced.
					if (false == this.IsInitializing)
						this.VerifyFillPane(true);

					this.NotifyPropChange(PropertyIds.LayoutStyle);
				}
			}
		}

		#endregion //LayoutStyle

		#region VerticalCaptionGrabHandleHeight

		/// <summary>
		/// Vertical grab handle extent in pixels for resizing pane(s) within a vertically docked dock area.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_VerticalCaptionGrabHandleHeight")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(0)]
		public int VerticalCaptionGrabHandleHeight
		{
			get { return this.verticalCaptionGrabHandleHeight; }
			set
			{
				if ( value != this.verticalCaptionGrabHandleHeight )
				{
					if ( value < 0 )
						throw new ArgumentOutOfRangeException("value", value, SR.GetString("InvalidGrabHandleExtent"));

					this.verticalCaptionGrabHandleHeight = value;

					if ( false == this.IsInitializing )
					{
						this.InvalidateAutoHideControl(true, false);
						this.InvalidatePaneControls(true, false, true);
					}

					this.NotifyPropChange(PropertyIds.VerticalCaptionGrabHandleHeight);
				}
			}
		}

		/// <summary>
		/// Returns the resolved <see cref="VerticalCaptionGrabHandleHeight"/> value. If, however, the <see cref="WindowStyleResolved"/> 
		/// is not <b>WindowStyle.VSNet</b> then the resolved value assumes <b>VerticalCaptionGrabHandleHeight</b> to be zero because 
		/// the <b>WindowStyle</b> settings other than <b>VSNet</b> does not include a grab handle.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int VerticalCaptionGrabHandleHeightResolved
		{
			get
			{
				object grabHandleHeightResolved;

				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.VerticalCaptionGrabHandleHeight, out grabHandleHeightResolved) )
				{
					// An explicit value is used as set. A zero value counts as unset, so the
					// resolved height becomes 3 pixels unless the style settings give another
					// value.
					grabHandleHeightResolved = StyleUtils.CachePropertyValue(this, 
											StyleUtils.CustomProperty.VerticalCaptionGrabHandleHeight, 
											this.verticalCaptionGrabHandleHeight, 
											0,
											3 );
				}

				return (int)grabHandleHeightResolved;
			}
		}

		#endregion //VerticalCaptionGrabHandleHeight
		
		#region HorizontalCaptionGrabHandleWidth

		/// <summary>
		/// Horizontal grab handle extent in pixels for resizing pane(s) within a horizontally docked dock area.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_HorizontalCaptionGrabHandleWidth")]
		[LocalizedCategory("LC_Layout")]
		[DefaultValue(0)]
		public int HorizontalCaptionGrabHandleWidth
		{
			get { return this.horizontalCaptionGrabHandleWidth; }
			set
			{
				if ( value != this.horizontalCaptionGrabHandleWidth )
				{
					if ( value < 0 )
						throw new ArgumentOutOfRangeException("value", value, SR.GetString("InvalidGrabHandleExtent"));

					this.horizontalCaptionGrabHandleWidth = value;

					if ( false == this.IsInitializing )
					{
						this.InvalidateAutoHideControl(true, false);
						this.InvalidatePaneControls(true, false, true);
					}

					this.NotifyPropChange(PropertyIds.HorizontalCaptionGrabHandleWidth);
				}
			}
		}

		/// <summary>
		/// Returns the resolved <see cref="HorizontalCaptionGrabHandleWidth"/> value. If, however, the <see cref="WindowStyleResolved"/> 
		/// is not <b>WindowStyle.VSNet</b> then the resolved value assumes <b>HorizontalCaptionGrabHandleWidth</b> to be zero because 
		/// the <b>WindowStyle</b> settings other than <b>VSNet</b> does not include a grab handle.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int HorizontalCaptionGrabHandleWidthResolved
		{
			get
			{
				object grabHandleWidthResolved;

				if ( false == StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.HorizontalCaptionGrabHandleWidth, out grabHandleWidthResolved) )
				{
					// As with the vertical handle, a zero width counts as unset and resolves to 3
					// pixels unless the style settings give another value.
					grabHandleWidthResolved = StyleUtils.CachePropertyValue(this, 
											StyleUtils.CustomProperty.HorizontalCaptionGrabHandleWidth, 
											this.horizontalCaptionGrabHandleWidth, 
											0,
											3 );
				}

				return (int)grabHandleWidthResolved;
			}
		}

		#endregion //HorizontalCaptionGrabHandleWidth

        #endregion Public Properties

        #region Internal Properties

		internal bool IsDesignMode
		{
			get { return this.DesignMode; }
		}

		internal DragManager DragManager
		{
			get
			{
				// The drag manager is created on first access and then reused for the life of this
				// component.
				if (this.dragManager == null)
					this.dragManager = new DragManager();

				return this.dragManager;
			}
		}

		internal bool HideFloatingWindowsAtDesignTime
		{
			get { return this.hideFloatingWindows; }
			set
			{
				// This setting can be changed only in design mode; at run time the setter returns
				// without storing the value. Floating window visibility is reset only when the
				// value actually changes.
				if (false == this.IsDesignMode)
					return;

				if (this.hideFloatingWindows == value)
					return;

				this.hideFloatingWindows = value;

				this.ResetFloatingWindowVisibility(!value);
			}
		}

		internal bool HideDockableWindowsNotInView
		{
			get
			{
				// At run time dockable windows that are not in view are always hidden; at design
				// time they never are.
				if (this.DesignMode)
					return false;

				return true;
			}
		}

		internal bool IsLoadingFromStream
		{
			get { return this.isLoadingFromStream; }
		}

		internal bool IsSerializing
		{
			get { return isSerializing; }
			set { this.isSerializing = value; }
		}

		internal bool IsTogglingMdiChildState
		{
			get { return this.isTogglingMdiChildState; }
		}

		#region CaptionStyle Related Code

		internal MicrosoftColorTable MSColors
		{
			get
			{
				switch ( this.WindowStyleResolved )
				{
					case WindowStyle.Office2003:
						return Infragistics.Win.Office2003ColorTable.Colors;
					case WindowStyle.VisualStudio2005:
						return Infragistics.Win.VisualStudio2005ColorTable.Colors;
				}

				// Window styles other than Office2003 and VisualStudio2005 use the Office2003
				// color table.
				return Infragistics.Win.Office2003ColorTable.Colors;
			}
		}

		internal MicrosoftColorTable MSColorsCaption
		{
			get
			{
				switch ( this.CaptionStyleResolved )
				{
					case CaptionStyle.Office2003:
						return Infragistics.Win.Office2003ColorTable.Colors;
					case CaptionStyle.VisualStudio2005:
						return Infragistics.Win.VisualStudio2005ColorTable.Colors;
				}

				// Caption styles other than Office2003 and VisualStudio2005 use the Office2003
				// color table.
				return Infragistics.Win.Office2003ColorTable.Colors;
			}
		}

		#endregion //CaptionStyle Related Code

        /// <summary>
        /// Returns true if the dragged pane should show a 3x3 grid of image buttons in drag window when dragging docking indicators
        /// </summary>
        internal bool ShowDockingIndicators
        {
            // Docking indicators are shown only for the two drag window styles that include them,
            // the outline and the layered-window variants.
            get { return this.DragWindowStyleResolved == DragWindowStyle.OutlineWithIndicators || this.DragWindowStyleResolved == DragWindowStyle.LayeredWindowWithIndicators; }
        }
        
        #endregion Internal Properties
        
        #region Protected Properties

        #region SubObjectPropChangeHandler

        /// <summary>
        /// Returns the SubObjectPropChangeEventHandler used when subscribing for property change notifications
        /// from objects contained by this ultra-component.
        /// </summary>
        protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler {
            get {
                // The handler is created once and cached, so the same delegate instance can be
                // used both to subscribe and to unsubscribe.
                if (null == this.subObjectPropChangeHandler) {
                    this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                }
                return this.subObjectPropChangeHandler;
            }
        }

        #endregion //SubObjectPropChangeHandler

        #endregion Protected Properties        
        
        #region Private Properties

		private bool IsHostControlVisible
		{
			get
			{
				// Both checks come before any native call. A control that is hidden, or whose
				// handle has not been created, is reported as not visible without walking the
				// window chain.
				if (false == this.HostControl.Visible)
					return false;

				// If the handle isn't created, don't do anything else since it won't help
				if ( false == this.HostControl.IsHandleCreated )
					return false;

				try
				{
					// Walks from the host's own window up through every native parent; if any
					// window in the chain is hidden, the host cannot be on screen even when its
					// own Visible flag is true. The loop ends when the parent lookup returns a
					// zero handle at the top of the chain.
					for ( IntPtr handle = this.HostControl.Handle; handle != IntPtr.Zero; handle = NativeWindowMethods.GetParentApi( handle ) )
					{
						if ( false == Utilities.IsWindowVisible( handle ) )
							return false;
					}

					return true;
				}
				catch ( SecurityException exc )
				{
					Debug.Assert( false, "security exception" );
				}

				// We could get a security exception here if the project's trust level isn't 'Full.'
				// We will check the TopLevelControl to see if they are both part of the same root window compnent.
				try
				{
					UIPermission permission = new UIPermission(UIPermissionWindow.AllWindows);
					permission.Assert();

					return this.HostControl.TopLevelControl != null;
				}
				catch
				{
					Debug.Assert(false);
				}

				// Reached only when the permission fallback itself throws, in which case the host
				// is treated as visible.
				return true;
			}
		}

		private bool IsWithinClosingNestedHostDesigner
		{
			get
			{
				// In the dock manager's own design mode this is never true. The check below
				// applies only at run time, when the host sits on a surface hosted by some
				// designer.
				if (this.IsDesignMode)
					return false;

				if ( null == this.HostControl )
					return false;

				try
				{
					UIPermission permission = new UIPermission( UIPermissionWindow.AllWindows );
					permission.Assert();

					Control ownerControl = this.HostControl;

                    // Climbs the parent chain to the first control that has a site in design mode,
                    // and only that control decides the result. If no ancestor is sited in design
                    // mode, the loop ends and the result is false.
                    while (ownerControl != null)
                    {
                        if (ownerControl.Site != null && ownerControl.Site.DesignMode)
                            {
                                IDesignerHost designerHost = ownerControl.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                                IDesignerEventService designerEventService = ownerControl.Site.GetService(typeof(IDesignerEventService)) as IDesignerEventService;
                                DesignerCollection designers = designerEventService == null ? null : designerEventService.Designers;
                                bool isDesignerHostFound = false;
                                // The owning designer host counts as closing when the designer
                                // event service no longer lists it. A missing service or an empty
                                // designer list therefore also returns true.
                                if (designers != null)
                                {
                                    foreach (IDesignerHost dh in designers)
                                    {
                                        if (dh == designerHost)
                                        {
                                            isDesignerHostFound = true;
                                            break;
                                        }
                                    }
                                }
                                return !isDesignerHostFound;
                            }
                        else
                            ownerControl = ownerControl.Parent;
                    }

                    return false;
				}
				catch (SecurityException exc)
				{
					Debug.Assert(false, "security exception");
				}

				return false;
			}
		}

        #endregion //Private Properties

        #region Methods

        #region Public Methods

        #region LoadFromBinary

        /// <summary>
		/// Loads the <see cref="UltraDockManager"/> settings from a stream that was saved via the <see cref="ISerializable"/> interface.
		/// </summary>
		/// <param name="stream">The stream to load the settings from.</param>
		/// <seealso cref="UltraDockManager.LoadFromXML(String)"/>
		public void LoadFromBinary(Stream stream)
		{
			// The second argument to Load selects the format; false reads the stream as binary.
			this.Load(stream, false);
		}

		#endregion LoadFromBinary

        #region LoadFromXML

        /// <summary>
		/// Loads the UltraDockManager settings from a file that was saved via the <see cref="ISerializable"/> interface.
		/// </summary>
		/// <param name="filename">The name of the file to load the settings from.</param>
        /// <seealso cref="LoadFromXML(String)"/>
		public void LoadFromBinary(string filename)
		{
			// The file is opened read-only and is closed when Load returns or throws. A missing
			// file makes the FileStream constructor throw before any loading begins.
			using ( FileStream file = new FileStream( filename, FileMode.Open, FileAccess.Read ) )
			{
				this.Load(file, false);
			}
		}

		/// <summary>
		/// Loads the UltraDockManager settings from a stream that was saved via the <see cref="WriteXml(XmlWriter)"/> method.
		/// </summary>
		/// <param name="stream">The stream to load the settings from.</param>
		/// <seealso cref="UltraDockManager.LoadFromBinary(String)"/>
		public void LoadFromXML(Stream stream)
		{
			// Passing true to Load reads the stream as XML.
			this.Load( stream, true );
		}

		/// <summary>
		/// Loads the UltraDockManager settings from a file that was saved via the <see cref="WriteXml(XmlWriter)"/> method.
		/// </summary>
		/// <param name="filename">The name of the file to load the settings from.</param>
		/// <seealso cref="UltraDockManager.LoadFromBinary(String)"/>
		public void LoadFromXML(string filename)
		{
			// The file is opened read-only and is closed when Load returns or throws. A missing
			// file makes the FileStream constructor throw before any loading begins.
			using ( FileStream file = new FileStream( filename, FileMode.Open, FileAccess.Read ) )
			{
				this.Load( file, true );
			}
		}
		
		#endregion LoadFromXML

		#endregion //Public Methods
        
        #endregion Methods		

    }
}
