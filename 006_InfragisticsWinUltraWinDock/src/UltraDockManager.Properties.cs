using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared.Serialization;
using System.Security.Permissions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms.Design;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Text;

namespace Infragistics.Win.UltraWinDock 
{
	/// <summary>
	/// A control that provides dockable and floating panes within a ContainerControl.
	/// </summary>
	public partial class UltraDockManager : Infragistics.Win.UltraComponentControlManagerBase,
		ISerializable,
		IDeserializationCallback,
		IUltraLicensedComponent,
		ISupportInitialize,
		IImageListProvider
	{
		#region Class Methods

			#region Serializable

		/// <summary>
		/// Resolves the border style for one splitter role. The cached value is looked up first,
		/// and on a miss it is computed from the role, the explicit splitterBars setting and a
		/// per-role default. The result is then passed through flat-mode adjustment. Roles not
		/// listed below fall back to BorderStyleSplitterBarsResolved and skip the cache.
		/// </summary>
		internal UIElementBorderStyle GetBorderStyleSplitterResolved( StyleUtils.SplitterRole roleId )
		{
			StyleUtils.CachedProperty prop;
			StyleUtils.Role role;
			UIElementBorderStyle defaultVal;

			switch ( roleId )
			{
				case StyleUtils.SplitterRole.DockAreaSplitterVert:
				case StyleUtils.SplitterRole.DockAreaSplitterHorz:
					prop = StyleUtils.CachedProperty.BorderDockAreaSplitter;
					break;
				case StyleUtils.SplitterRole.FlyoutPaneSplitterVert:
				case StyleUtils.SplitterRole.FlyoutPaneSplitterHorz:
					prop = StyleUtils.CachedProperty.BorderFlyoutSplitter;
					break;
				case StyleUtils.SplitterRole.GroupPaneSplitterVert:
				case StyleUtils.SplitterRole.GroupPaneSplitterHorz:
					prop = StyleUtils.CachedProperty.BorderGroupPaneSplitter;
					break;
				default:
					return this.BorderStyleSplitterBarsResolved;
			}

			object borderStyleObj;

			// The cache is keyed by property, not by role, so the vertical and horizontal variants
			// of a splitter share one cached value.
			if ( ! StyleUtils.GetCachedPropertyVal( this, prop, out borderStyleObj ) )
			{
				switch( roleId )
				{
					case StyleUtils.SplitterRole.FlyoutPaneSplitterVert:
					case StyleUtils.SplitterRole.FlyoutPaneSplitterHorz:
						role = StyleUtils.Role.FlyoutPaneSplitter;
						// Flyout splitters default to Raised, while dock area and group pane
						// splitters use BorderStyleSplitterDefault. Changing this default only
						// changes the value computed on a cache miss.
						defaultVal = UIElementBorderStyle.Raised;
						break;
					case StyleUtils.SplitterRole.GroupPaneSplitterVert:
					case StyleUtils.SplitterRole.GroupPaneSplitterHorz:
						role = StyleUtils.Role.GroupPaneSplitter;
						defaultVal = this.BorderStyleSplitterDefault;
						break;
					// Only the dock area splitter roles can reach this branch, because the first
					// switch already returned for any other unknown role.
					default:
						role = StyleUtils.Role.DockAreaSplitter;
						defaultVal = this.BorderStyleSplitterDefault;
						break;
				}

				borderStyleObj = StyleUtils.CacheBorderStylePropertyValue( this, 
					prop, 
					role,
					this.borderStyleSplitterBars,
					defaultVal );
			}

			// Flat-mode adjustment runs on every call, including cache hits, so toggling
			// UseFlatModeResolved takes effect without clearing the cache.
			return DrawUtility.AdjustBorderStyle( (UIElementBorderStyle)borderStyleObj, this.UseFlatModeResolved );
		}

				#region ControlPanes

		/// <summary>
		/// Returns the collection of dockable control panes managed by the component.
		/// </summary>
		[LocalizedCategory("LC_Collection")]
		[LocalizedDescription("LD_UltraDockManager_P_ControlPanes")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DockableControlPanesCollection ControlPanes
		{
			get
			{
				// The collection is created lazily. It is bound to the control only after
				// initialization, because panes created earlier are bound later.
				if ( null == this.controlPanes )
				{
					this.controlPanes = new DockableControlPanesCollection( );
					if ( this.IsInitialized )
						this.controlPanes.InitControl( this );

					this.controlPanes.SubObjectPropChanged += this.subObjectPropChangeHandler;
				}

				return this.controlPanes;
			}
		}

		/// <summary>
		/// Returns true if there are panes to be serialized.
		/// </summary>
		protected bool ShouldSerializeControlPanes()
		{
			// Only panes the collection counts as serializable matter, so a collection that holds
			// only non-serializable panes is not written out.
			return null != this.controlPanes && this.controlPanes.SerializablePaneCount > 0;
		}

		/// <summary>
		/// Clears the ControlPanes collection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetControlPanes()
		{
			// A collection that was never created is left uncreated.
			if ( null != this.controlPanes )
				this.controlPanes.Clear();
		}

				#endregion ControlPanes

				#region DefaultPaneSettings

		/// <summary>
		/// Default settings for panes.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_DefaultPaneSettings")]
		public PaneSettings DefaultPaneSettings
		{
			get
			{
				if ( this.defaultPaneSettings == null )
				{
					this.defaultPaneSettings = new PaneSettings();
					this.defaultPaneSettings.InitControl( this );
					this.defaultPaneSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.defaultPaneSettings;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool HasDefaultPaneSettings
		{
			get { return this.defaultPaneSettings != null; }
		}

		/// <summary>
		/// Used by the property serialization engine to determine if the DefaultPaneSettings property
		/// should be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDefaultPaneSettings()
		{
			// The property getter is used first so the settings object exists before its
			// ForceSerialization flag is read through the field.
			return this.DefaultPaneSettings.ShouldSerialize() || this.defaultPaneSettings.ForceSerialization;
		}

		/// <summary>
		/// Resets the DefaultPaneSettings to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDefaultPaneSettings()
		{
			// Resetting does not allocate the settings object when it was never created.
			if ( this.HasDefaultPaneSettings )
				this.defaultPaneSettings.Reset();
		}

				#endregion DefaultPaneSettings

				#region DefaultGroupSettings

		/// <summary>
		/// Default settings for group panes.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_DefaultGroupSettings")]
		public GroupSettings DefaultGroupSettings
		{
			get
			{
				if ( this.defaultGroupSettings == null )
				{
					this.defaultGroupSettings = new GroupSettings();
					this.defaultGroupSettings.InitControl( this );
					this.defaultGroupSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.defaultGroupSettings;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool HasDefaultGroupSettings
		{
			get { return this.defaultGroupSettings != null; }
		}

		/// <summary>
		/// Used by the property serialization engine to determine if the DefaultGroupSettings property
		/// should be serialized.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDefaultGroupSettings()
		{
			// The property getter creates the settings object, so the field access after || cannot
			// be null.
			return this.DefaultGroupSettings.ShouldSerialize() || this.defaultGroupSettings.ForceSerialization;
		}

		/// <summary>
		/// Resets the DefaultGroupSettings to their default values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDefaultGroupSettings()
		{
			if ( this.HasDefaultGroupSettings )
				this.defaultGroupSettings.Reset();
		}

				#endregion DefaultGroupSettings

				#region DragWindowStyle

		/// <summary>
		/// Determines how to draw drag rectangle while dragging a pane.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_DragWindowStyle")]
		[DefaultValue(DragWindowStyle.Outline)]
		public DragWindowStyle DragWindowStyle 
		{
			get { return this.dragWindowStyle; }
			set 
			{
				if (this.dragWindowStyle == value)
					return;

				// Undefined enum values are rejected after the equality check, so the stored value
				// is never invalid.
				if (!Enum.IsDefined(typeof(DragWindowStyle), value))
					throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(DragWindowStyle));

				this.dragWindowStyle = value;

				this.NotifyPropChange( PropertyIds.DragWindowStyle );
			}
		}

		/// <summary>
		/// Resolved property. Returns the DragWindowStyle enumerator value that 
		/// indicates how to draw drag rectangle while dragging a pane.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        ]
		[Browsable(false)]
		public DragWindowStyle DragWindowStyleResolved
		{
			get
			{
				// Layered drag styles are mapped to their outline equivalents when layered windows
				// are unsupported. For example, LayeredWindowWithIndicators resolves to
				// OutlineWithIndicators, which keeps the indicators. The stored value is left
				// unchanged, so it still serializes as set.
				if ( !UltraDockManager.areLayeredWindowsSupported )
				{
					switch ( this.dragWindowStyle )
					{
						case DragWindowStyle.LayeredWindow:
							return DragWindowStyle.Outline;
						case DragWindowStyle.LayeredWindowWithIndicators:
							return DragWindowStyle.OutlineWithIndicators;
					}
				}

				return this.dragWindowStyle;
			}
		}

				#endregion DragWindowStyle

				#region ImageList

		/// <summary>
		/// Gets/sets the imagelist from which images are retrieved.
		/// </summary>
		[LocalizedCategory( "LC_Appearance" )]
		[LocalizedDescription( "LD_UltraDockManager_P_ImageList" )]
		[DefaultValue(null)]
		public System.Windows.Forms.ImageList ImageList
		{
			get { return this.imageList; }
			set
			{
				if (imageList != value)
				{
					this.imageList = value; 

					this.DirtyChildElements();
					
					
					// Tab managers are not dirtied during initialization. Child elements are still
					// dirtied and the change is still reported.
					if ( !this.IsInitializing )
						this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.ImageList ) );

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ImageList );
				}
			}
		}

		/// <summary>
		/// Size of caption icons.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ImageSizeCaption")]
		[LocalizedCategory("LC_Appearance")]
		public Size ImageSizeCaption
		{
			get { return this.imageSizeCaption; }
			set 
			{
				if (imageSizeCaption != value)
				{
					// Each dimension is checked on its own, so a size that is too small in either
					// width or height is rejected, and the stored value stays unchanged.
					if ( value.Width < UltraDockManager.MinimumImageSize.Width
						||
						 value.Height < UltraDockManager.MinimumImageSize.Height )
					{
						throw new ArgumentOutOfRangeException( string.Format( SR.GetString("LE_V2_Exception_42"), MinimumImageSize.ToString() ) );
					}


					this.imageSizeCaption = value;

					this.InvalidateAutoHideControl( true, true );

					this.InvalidatePaneControls( true, false, true );

					this.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ImageSizeCaption );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeImageSizeCaption()
		{
			// Only a size different from DefaultImageSize is serialized.
			return this.imageSizeCaption != DefaultImageSize;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetImageSizeCaption()
		{
			// This goes through the setter, so it triggers the same invalidation and notifications
			// as an explicit set.
			this.ImageSizeCaption = DefaultImageSize;
		}

		/// <summary>
		/// Resolved property. Returns the actual size of caption images to be displayed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        ]
		[Browsable(false)]
		public Size ImageSizeCaptionResolved
		{
			get 
			{ 
				// A size equal to DefaultImageSize acts as "not set" and resolves to
				// DefaultImageSizeCaption. Explicitly assigning the DefaultImageSize value
				// therefore also yields the resolved default.
				if ( DefaultImageSize == this.imageSizeCaption )
				{
					return UltraDockManager.DefaultImageSizeCaption;
				}
				else
					return this.imageSizeCaption; 
			}
		}

		/// <summary>
		/// Size of tab images.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ImageSizeTab")]
		[LocalizedCategory("LC_Appearance")]
		public System.Drawing.Size ImageSizeTab
		{
			get { return this.imageSizeTab; }
			set 
			{
				if (imageSizeTab != value)
				{
					// Each dimension is checked on its own against MinimumImageSize, and the field
					// is left untouched when the check fails.
					if ( value.Width < UltraDockManager.MinimumImageSize.Width
						||
						value.Height < UltraDockManager.MinimumImageSize.Height )
					{
						throw new ArgumentOutOfRangeException( string.Format( SR.GetString("LE_V2_Exception_43"), MinimumImageSize.ToString() ) );
					}


					this.imageSizeTab = value;

					// Tab areas, pane controls and tab managers are refreshed only after
					// initialization. During initialization only the field and the child elements
					// are marked dirty.
					if ( !this.IsInitializing )
					{
						this.InvalidateUnpinnedTabAreas( true, true );

						this.InvalidatePaneControls( true, false, true );

						this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.ImageSizeTab ) );
					}

					this.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ImageSizeTab );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeImageSizeTab()
		{
			return this.imageSizeTab != DefaultImageSize;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetImageSizeTab()
		{
			this.ImageSizeTab = DefaultImageSize;
		}

		/// <summary>
		/// Resolved property. Returns the actual size of tab images to be displayed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        ]
		[Browsable(false)]
		public Size ImageSizeTabResolved
		{
			get 
			{ 
				// As with the caption size, DefaultImageSize means "not set" and resolves to
				// DefaultResolvedImageSize.
				if ( DefaultImageSize == this.imageSizeTab )
				{
					return DefaultResolvedImageSize;
				}
				else
					return this.imageSizeTab;  
			}
		}

				#endregion ImageList

				#region DockAreas

		/// <summary>
		/// Returns the collection of DockArea objects.
		/// </summary>
		[LocalizedCategory("LC_Collection")] 
		[LocalizedDescription("LD_UltraDockManager_P_DockAreas")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]		
		public DockAreasCollection DockAreas
		{
			get
			{				
				if (null == this.dockAreas)
				{
					this.dockAreas = new DockAreasCollection( );
					// The collection is bound to the control only once the component is
					// initialized. Before that, InitControl is deferred.
					if (this.IsInitialized)
						this.dockAreas.InitControl(this);

					// hook in the property changes...
					//
					this.dockAreas.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
	
				return this.dockAreas;
			}
		}

		/// <summary>
		/// Returns true if the DockAreas collection has any elements. This
		/// method is looked up dynamically by the designer.
		/// </summary>
		protected bool ShouldSerializeDockAreas() 
		{
			// An empty or never-created collection is not serialized.
			return null != this.dockAreas && this.dockAreas.Count > 0;  
		}

				#endregion DockAreas

				#region ScaleImages

		/// <summary>
		/// Indicates if images are to scaled to fit into the caption/tab-image area.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_ScaleImages")]
		[DefaultValue(ScaleImage.OnlyWhenNeeded)]
		public ScaleImage ScaleImages
		{
			get { return this.scaleImages; }
			set 
			{
				if (scaleImages != value)
				{
					if ( !Enum.IsDefined( typeof( ScaleImage ), value ) )
						throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(ScaleImage));

					this.scaleImages = value;

					// The visual refresh is deferred while the component is initializing.
					if ( !this.IsInitializing )
					{
						this.InvalidateUnpinnedTabAreas( true, true );

						this.InvalidatePaneControls( true, false, true );

						this.InvalidateAutoHideControl( true, true );

						this.DirtyTabManagers( Utilities.GetTabChangeType( PropertyIds.ScaleImages ) );
					}

					this.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ScaleImages );
				}
			}
		}

				#endregion ScaleImages

				#region ShowPinButton

		/// <summary>
		/// Sets/Gets a value indicating whether the pin button is displayed in the title bar of panes. 
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowPinButton")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool ShowPinButton
		{
			get { return this.showPinButton; }
			set 
			{
				if (value != this.showPinButton)
				{
					this.showPinButton = value;

					// Unpinned tab area visibility can be derived from this flag through
					// ShowUnpinnedTabAreasResolved, so it must be recalculated here.
					this.ResetUnpinnedTabAreaVisibility();

					this.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ShowPinButton );
				}
			}
		}

				#endregion ShowPinButton

				#region ShowMaximizeButton

		/// <summary>
		/// Specifies whether or not to show the Close button of the pane.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowCloseButton")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		public bool ShowCloseButton
		{
			get { return this.showCloseButton; }
			set
			{
				if ( this.showCloseButton == value )
					return;

				this.showCloseButton = value;

				this.DirtyChildElements();

				this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ShowCloseButton );
			}
		}

		/// <summary>
		/// Specifies whether or not to show the Maximize button of the pane.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowMaximizeButton")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		public bool ShowMaximizeButton
		{
			get { return this.showMaximizeButton; }
			set
			{
				if ( this.showMaximizeButton == value )
					return;

				this.showMaximizeButton = value;

				this.DirtyChildElements();

				this.NotifyPropChange( PropertyIds.ShowMaximizeButton );
			}
		}

				#endregion ShowMaximizeButton

				#region ShowMenuButton

		/// <summary>
		/// Sets/Gets a value indicating whether pane menu button is displayed in the title bar of panes. 
		/// </summary>
		/// <seealso cref="WindowStyle"/>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_ShowMenuButton")]
		[DefaultValue(DefaultableBoolean.Default)]
		public Infragistics.Win.DefaultableBoolean ShowMenuButton
		{
			get { return this.showMenuButton; }
			set 
			{
				if (showMenuButton != value)
				{
					this.showMenuButton = value;

					this.DirtyChildElements();

					this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ShowMenuButton );
				}
			}
		}

		/// <summary>
		/// Specifies whether or not to show the Minimize button of the pane.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowMinimizeButton")]
		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		public bool ShowMinimizeButton
		{
			get { return this.showMinimizeButton; }
			set
			{
				if ( this.showMinimizeButton == value )
					return;

				this.showMinimizeButton = value;

				this.DirtyChildElements();

				this.NotifyPropChange( Infragistics.Win.UltraWinDock.PropertyIds.ShowMinimizeButton );
			}
		}

		/// <summary>
		/// Specifies whether menu button should be visible or not based on values of ShowMenuButton and WindowStyle properties.
		/// </summary>
		/// <seealso cref="ShowMenuButton"/>
		/// <seealso cref="WindowStyle"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public bool ShowMenuButtonResolved
		{
			get 
			{ 
				// An explicit True or False wins. When the value is Default, the menu button is
				// shown only for the VisualStudio2005 window style.
				return DefaultableBoolean.Default != this.ShowMenuButton
					? DefaultableBoolean.True == this.ShowMenuButton
					: WindowStyle.VisualStudio2005 == this.WindowStyleResolved;
			}
		}

				#endregion ShowMenuButton

				#region ShowFloatingWindows

		/// <summary>
		/// Specifies whether or not to show all floating windows.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowFloatingWindows")]
		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		[Browsable(false)]
		public bool ShowFloatingWindows
		{
			get { return this.showFloatingWindows; }
			set
			{
				if ( this.showFloatingWindows == value )
					return;

				this.showFloatingWindows = value;

				// Floating windows are shown or hidden immediately to match the new value.
				this.ResetFloatingWindowVisibility( value );

				this.NotifyPropChange( PropertyIds.ShowFloatingWindows );
			}
		}

				#endregion ShowFloatingWindows

				#region ShowToolTips

		/// <summary>
		/// Sets/<b>Gets</b> a value indicating whether tabs display ToolTips.
		/// </summary>
		/// <value>
		/// <p class="body">Boolean (true or false). Determines whether tabs can display a ToolTip. The default is true.</p>
		/// </value>
		[LocalizedDescription("LD_UltraDockManager_P_ShowToolTips")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool ShowToolTips
		{
			get { return this.showToolTips; }
			set
			{
				if ( this.showToolTips == value )
					return;

				this.showToolTips = value;
				this.NotifyPropChange( PropertyIds.ShowToolTips );
			}
		}

				#endregion ShowToolTips

				#region ShowUnpinnedTabAreas

		/// <summary>
		/// Determines whether unpinned tab areas are displayed at the edges on the ContainerControl. Default value of this property is DefaultableBoolean.Default in which case the value of the ShowPinButton property is used.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_ShowUnpinnedTabAreas")]
		[DefaultValue(DefaultableBoolean.Default)]
		[LocalizedCategory("LC_Appearance")]
		public Infragistics.Win.DefaultableBoolean ShowUnpinnedTabAreas
		{ 
			get 
			{
				return this.showUnpinnedTabAreas; 
			}
			set
			{
				if ( this.showUnpinnedTabAreas == value )
					return;

				// Values outside the DefaultableBoolean members throw, and the stored value is
				// kept.
				if ( !Enum.IsDefined( typeof( Infragistics.Win.DefaultableBoolean ), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException( "value", (int)value, typeof( Infragistics.Win.DefaultableBoolean ) );

				this.showUnpinnedTabAreas = value;

				this.ResetUnpinnedTabAreaVisibility();

				this.NotifyPropChange( PropertyIds.ShowUnpinnedTabAreas );
			}
		}

		/// <summary>
		/// Resolved value of ShowUnpinnedTabAreas property.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public DefaultableBoolean ShowUnpinnedTabAreasResolved
		{
			get 
			{
				if ( DefaultableBoolean.Default != this.ShowUnpinnedTabAreas )
					return this.ShowUnpinnedTabAreas;
			
				// When ShowUnpinnedTabAreas is Default, the result follows ShowPinButton. That is
				// why the ShowPinButton setter also recalculates unpinned tab area visibility.
				return this.ShowPinButton ? DefaultableBoolean.True : DefaultableBoolean.False;
			}
		}

				#endregion ShowUnpinnedTabAreas

				#region SplitterBarAppearance

		/// <summary>
		/// The appearance of splitter bars that are between the dock areas.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_SplitterBarAppearance")]
		public AppearanceBase SplitterBarAppearance
		{
			get 
			{
				if ( this.splitterBarAppearanceHolder == null )
				{
					this.splitterBarAppearanceHolder = new AppearanceHolder();
					this.splitterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				
				// The holder's collection is reassigned on every get, so it always points at the
				// current Appearances collection.
				this.splitterBarAppearanceHolder.Collection = this.Appearances;

				return this.splitterBarAppearanceHolder.Appearance; 
			}
			set 
			{
				// The set runs when there is no holder, when the holder has no appearance yet, or
				// when the value differs. This lets an initial assignment allocate the appearance
				// even if it compares equal.
				if ( null == this.splitterBarAppearanceHolder || 
					   ! this.splitterBarAppearanceHolder.HasAppearance ||
					   value != this.splitterBarAppearanceHolder.Appearance )
				{
					if ( null == this.splitterBarAppearanceHolder )
					{
						this.splitterBarAppearanceHolder = new AppearanceHolder();
						this.splitterBarAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.splitterBarAppearanceHolder.Collection = this.Appearances;
					this.splitterBarAppearanceHolder.Appearance = value;					

					this.InvalidateControls();

					this.NotifyPropChange( PropertyIds.SplitterBarAppearance );
				}
			}
		}

		/// <summary>
		/// Indicates if the splitter bar appearance has been allocated
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        ]
		public bool HasSplitterBarAppearance
		{
			get{ return this.splitterBarAppearanceHolder != null && this.splitterBarAppearanceHolder.HasAppearance;}
		}

		/// <summary>
		/// Returns true if the splitter bar appearance should be serialized.
		/// </summary>
		protected bool ShouldSerializeSplitterBarAppearance() 
		{ 
			return this.HasSplitterBarAppearance && this.splitterBarAppearanceHolder.ShouldSerialize();  
		}

		/// <summary>
		/// Resets the Appearance back to its default settings.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSplitterBarAppearance ()
		{ 
			// Nothing is reset or invalidated when no appearance has been allocated.
			if ( this.HasSplitterBarAppearance ) 
			{
				this.splitterBarAppearanceHolder.Reset();
				this.InvalidateControls();

				this.NotifyPropChange( PropertyIds.SplitterBarAppearance );
			}
		}

				#endregion SplitterBarAppearance

				#region SplitterBarWidth

		/// <summary>
		/// width of the spliiter bars that are between dock areas.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_SplitterBarWidth")]
		[DefaultValue(5)]
		public int SplitterBarWidth
		{
			get { return this.splitterBarWidth; }
			set 
			{
				if (splitterBarWidth != value)
				{
					// Negative widths are clamped to 0, so setting -3 stores 0. The equality check
					// compares against the raw value, so setting -3 twice runs the notification
					// twice.
					this.splitterBarWidth = Math.Max( 0, value );

					this.DirtyChildElements();

					this.NotifyPropChange( PropertyIds.SplitterBarWidth );
				}
			}
		}

				#endregion SplitterBarWidth

				#region UnpinnedTabAreaAppearance

		/// <summary>
		/// Indicates if the unpinned tab area appearance has been allocated
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)        ]
		public bool HasUnpinnedTabAreaAppearance
		{
			get{ return this.unpinnedTabAreaAppearanceHolder != null && this.unpinnedTabAreaAppearanceHolder.HasAppearance;}
		}

		/// <summary>
		/// Returns true if the Appearance object should be serialized.
		/// </summary>
		protected bool ShouldSerializeUnpinnedTabAreaAppearance() 
		{ 			
			return this.HasUnpinnedTabAreaAppearance && this.unpinnedTabAreaAppearanceHolder.ShouldSerialize(); 
		}

		
		/// <summary>
		/// Resets the Appearance back to its default settings.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetUnpinnedTabAreaAppearance ()
		{ 
			// Only existing appearances are reset, and no holder is created.
			if ( this.HasUnpinnedTabAreaAppearance ) 
			{
				this.unpinnedTabAreaAppearanceHolder.Reset();
				this.InvalidateUnpinnedTabAreas( true, false );

				this.NotifyPropChange( PropertyIds.UnpinnedTabAreaAppearance );
			}
		}

		/// <summary>
		/// The appearance of unpinned tab areas at the edges of the ancestor control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_UnpinnedTabAreaAppearance")]
		public AppearanceBase UnpinnedTabAreaAppearance
		{
			get 
			{
				if ( this.unpinnedTabAreaAppearanceHolder == null )
				{
					this.unpinnedTabAreaAppearanceHolder = new AppearanceHolder();
					this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The collection is reassigned on every get to track the current Appearances
				// collection.
				this.unpinnedTabAreaAppearanceHolder.Collection = this.Appearances;

				return this.unpinnedTabAreaAppearanceHolder.Appearance; 
			}
			set 
			{
				// The set proceeds whenever no appearance has been allocated yet, even if the
				// value compares equal.
				if ( null == this.unpinnedTabAreaAppearanceHolder || 
					 ! this.unpinnedTabAreaAppearanceHolder.HasAppearance ||
					 value != this.unpinnedTabAreaAppearanceHolder.Appearance )
				{
					if ( null == this.unpinnedTabAreaAppearanceHolder )
					{
						this.unpinnedTabAreaAppearanceHolder = new AppearanceHolder();
						this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.unpinnedTabAreaAppearanceHolder.Collection = this.Appearances;
					this.unpinnedTabAreaAppearanceHolder.Appearance = value;

					this.InvalidateUnpinnedTabAreas( true, false );

					this.NotifyPropChange( PropertyIds.UnpinnedTabAreaAppearance );
				}
			}
		}

				#endregion UnpinnedTabAreaAppearance

				#region UseDefaultContextMenus

		/// <summary>
		/// Determines if the control is to use its default context menus.
		/// </summary>
		[LocalizedDescription("LD_UltraDockManager_P_UseDefaultContextMenus")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool UseDefaultContextMenus
		{
			get { return this.useDefaultContextMenus; }
			set
			{
				if ( this.useDefaultContextMenus == value )
					return;

				this.useDefaultContextMenus = value;

				// Context menus are rebuilt only after initialization. Before that, only the flag
				// is stored.
				if ( this.IsInitialized )
				{
					this.InitializeContextMenus();
				}

				this.NotifyPropChange( PropertyIds.UseDefaultContextMenus );
			}
		}

		/// <summary>
		/// Exposes event management.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DockEventManager EventManager
		{
			get
			{
				// The event manager is created on first access.
				if (this.eventManager == null)
					this.eventManager = new DockEventManager(this);

				return this.eventManager;
			}
		}

		/// <summary>
		/// Returns or sets the ContainerControl that is associated with this dock manager.
		/// </summary>
		/// <value>A ContainerControl that has been associated with this dock manager.</value>
		[DefaultValue( null ), Browsable( false )]
		public ContainerControl HostControl
		{
			get { return this.hostControl; }
			set
			{
				if ( value == this.hostControl )
					return;

				// The order of these steps matters. The component is uninitialized and the old
				// host is unregistered while hostControl still refers to the old control, and only
				// then is the field replaced.
				this.UninitializeComponent();

				if ( null != this.hostControl )
					DockingAreaManager.UnregisterDockingAreaParent( this.hostControl );

				this.RemoveMessageFilter();

				this.hostControl = value;

				if ( null != this.hostControl )
				{
					// The new host is registered before InitializeComponent so initialization can
					// rely on the registration. Initialization is skipped while the component has
					// not finished initializing.
					DockingAreaManager.RegisterDockingAreaParent( this.hostControl );

					if ( this.IsInitialized )
						this.InitializeComponent();

					// A message filter is added only when the host is a Form. Any other
					// ContainerControl is hosted without one, although RemoveMessageFilter above
					// is always called.
					if ( this.hostControl is Form )
						this.AddMessageFilter();
				}
			}
		}

				#endregion UseDefaultContextMenus

				#region CaptionButtonStyle

		/// <summary>
		/// Gets/sets the button style for caption buttons.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraDockManager_P_CaptionButtonStyle")]
		[DefaultValue (UIElementButtonStyle.Default)]
		public UIElementButtonStyle CaptionButtonStyle
		{
			get { return this.captionButtonStyle; }
			set	
			{
				if (value != this.captionButtonStyle )
				{	
					if (!Enum.IsDefined(typeof(UIElementButtonStyle), value))
						throw new InvalidEnumArgumentException("value", (int)value, typeof(UIElementButtonStyle));

					this.captionButtonStyle = value;
                            
					this.DirtyChildElements();				
								
					this.NotifyPropChange( PropertyIds.CaptionButtonStyle );
				}
			}
		}

				#endregion CaptionButtonStyle

			#endregion Serializable

		#endregion Class Methods
	} // UltraDockManager
} // Infragistics.Win.UltraWinDock
