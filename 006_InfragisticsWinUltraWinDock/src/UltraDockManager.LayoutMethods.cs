#region Using directives


using System;
using System.Text;
using Infragistics.Shared;

using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock.Design;
using System.Drawing;
using System.Collections.Generic;

#endregion Using directives


namespace Infragistics.Win.UltraWinDock
{
    /// <summary>
    /// UltraDockManager component
    /// </summary>
	public partial class UltraDockManager : UltraComponentControlManagerBase, IUltraLicensedComponent, System.ComponentModel.ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider
	{



		#region Load

		private void Load(System.IO.Stream stream, bool xml)
		{
			// check the ActiveFlyout property of the auto-hide control that 
			// keeps track of the currently displayed flyout pane...
			// 
            // don't slide because it may cause an error if the stream is 
            // opened from disk since the file will be locked
			if (this.AutoHideControl != null && this.AutoHideControl.FlyoutPane != null)			
				this.AutoHideControl.HideFlyoutPane(false);


			IncrementPanesCollectionVersion();
			
			System.Runtime.Serialization.IFormatter formatter = this.GetFormatter(xml);
			formatter.Binder = new Serialization.Binder();

			

			// get the object stored in the stream
			// 
			UltraDockManager source = formatter.Deserialize(stream) as UltraDockManager;


			this.isLoadingFromStream = true;

			
			// Temporarily disable drawing the host control while we are initializing the 
			// state
			// 
			bool resetRedraw = false;
			if ( !this.IsDesignMode && null != this.HostControl 
				&& this.HostControl.IsHandleCreated )
				resetRedraw = NativeWindowMethods.SetRedraw( this.HostControl, false, false );

			int tmp__layoutSuspendCount = this.layoutSuspendCount;
			this.layoutSuspendCount = 0;

			try
			{
				// set the values of this object's persistable properties
				// to the values of the source control's properties
				// 
				this.SuspendIsInViewEvents( );
				this.InitializeFrom(source);

				#region Invalidate Areas

				

				// need to call this after the deserialization which assigns new dock areas
				// 
				StyleUtils.DirtyCachedPropertyVals( this );

				if ( null != this.HostControl )
				{
					this.InvalidateAutoHideControl( true, false );

					// just invalidate all the tab areas so they can recreate their tabs and
					// buttons.
					//
					this.InvalidateUnpinnedTabAreas( true, false );

					this.InvalidatePaneControls( true, false, true );
				}

				#endregion //Invalidate Areas

				// sort the tab infos
				// 
				if ( null != this.HostControl )
				{
					// build TabGroups collection and sort the serialized TabInfos
					//
					if ( null != this.serializedUnpinnedInfo )
					{
						foreach ( UnpinnedTabAreaInfo unpinnedInfo in this.serializedUnpinnedInfo )
						{
							if ( null != unpinnedInfo )
							{
								UnpinnedTabArea tabArea = this.GetTabArea( unpinnedInfo.TabAreaSide );
								if ( null != tabArea ) 
									tabArea.TabGroups.SortGroupsAndItems( unpinnedInfo );
							}
						}

						// the info only applies to one set of infos
						//
						this.serializedUnpinnedInfo = null;
					}
				}

				foreach ( DockAreaPane area in this.DockAreas )
					area.VerifyTabInfoCollection( );

				// Make sure that there is a fill pane if there should be one.
				//
				this.VerifyFillPane( true );

				this.CheckDragDropAllowed();

				this.InvalidateUnpinnedTabAreas( true, true );

				this.ControlPanes.SortSerializedControlPanes( );
			}
			finally
			{
				// Reset the flag
				// 
				this.isLoadingFromStream = false;

				// Notify rendering engines of change...need to do this after event has fired
				//
				this.NotifyDesignEnvironmentOfChange(  );

				// ------------------------------------------------------------------------
				foreach ( DockAreaPane area in this.DockAreas )
				{
					if ( area.IsVisible && null != area.Container )
						area.Container.SynchronizePaneDisplaySize( );
				}
				// ------------------------------------------------------------------------

				this.layoutSuspendCount = tmp__layoutSuspendCount;
				this.ResumeIsInViewEvents( true );
			}

			// If the host form is the currently active form and the host form is maximized or
			// in an mdi parent, then we need to bring the host form to front.
			//
			if ( ! this.IsDesignMode && this.isHostFormActive && null != this.hookedHostControlForm )
			{
				if ( this.hookedHostControlForm.IsMdiChild )
				{
					if ( null != this.hookedHostFormParent )
						if ( this.hookedHostFormParent.ActiveMdiChild
							== this.hookedHostControlForm )
						{
							if ( this.hookedHostControlForm.CanSelect )
							{
								// when doing this, make the parent active first
								this.hookedHostFormParent.BringToFront();
							}
						}
				}
				else
				{
					if ( this.hookedHostControlForm.CanSelect )
						this.hookedHostControlForm.BringToFront();
				}
			}

			// Re-enable drawing of the host control
			// 
			if ( resetRedraw )
				NativeWindowMethods.SetRedraw( this.HostControl, true, true );
		}
		#region Private Code

		private System.Runtime.Serialization.IFormatter GetFormatter(bool xml)
		{
			// create a new soap formatter
			// 
			if (xml)
				return 
                    new System.Runtime.Serialization.Formatters.Soap.SoapFormatter()
					{ 
						AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple 
					};
 

			// create a new binary formatter
			// 
			return 
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter()
				{ 
					AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple 
				};
		}

		#endregion //Private Code
		#endregion // Load

		#region InitializeFrom

		protected virtual void InitializeFrom( UltraDockManager source )
		{
			// Dispose all objects first
			//
			this.UninitializeComponent();

			// Set flag to indicate manager is initializing until it is fully initialized
			//
			this.initializing = true;

			#region Copy Reference Objects

			// Appearances collection
			//
			if (this.appearances != null)
				this.appearances.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			if (source.appearances != null)
				source.appearances.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(source.SubObjectPropChangeHandler);

			this.appearances = source.appearances;

			if (this.appearances != null)
			{
				this.appearances.Initialize( this );
				this.appearances.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
			}

            // ControlPanes collection
            //
            if (this.controlPanes != null)
                this.controlPanes.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

            if (source.controlPanes != null)
                source.controlPanes.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(source.SubObjectPropChangeHandler);

			this.controlPanes = source.controlPanes;

            if (this.controlPanes != null)
                this.controlPanes.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			// DefaultPaneSettings object
			// 
			if ( this.ShouldSerializeDefaultPaneSettings() || source.ShouldSerializeDefaultPaneSettings() )
				this.DefaultPaneSettings.InitializeFrom( source.defaultPaneSettings );
			
			// DefaultGroupSettings object
			// 
			if ( this.ShouldSerializeDefaultGroupSettings() || source.ShouldSerializeDefaultGroupSettings() )
				this.DefaultGroupSettings.InitializeFrom( source.defaultGroupSettings );

			// DockAreas collection
			//
			if (this.dockAreas != null)
				this.dockAreas.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			if (source.dockAreas != null)
				source.dockAreas.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(source.SubObjectPropChangeHandler);

			this.dockAreas = source.dockAreas;

			if (this.dockAreas != null)
				this.dockAreas.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			// NavigatorSettings object
			// 
			if ( this.ShouldSerializeNavigatorSettings() || source.ShouldSerializeNavigatorSettings() )
				this.NavigatorSettings.InitializeFrom( source.navigatorSettings );
			
			// SplitterBar appearance holder
			//
			if (this.splitterBarAppearanceHolder != null)
				this.splitterBarAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			if (source.splitterBarAppearanceHolder != null)
				source.splitterBarAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(source.SubObjectPropChangeHandler);

			this.splitterBarAppearanceHolder = source.splitterBarAppearanceHolder;

			if (this.splitterBarAppearanceHolder != null)
				this.splitterBarAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			// UnpinnedTabAreaAppearance holder
			//
			if (this.unpinnedTabAreaAppearanceHolder != null)
				this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			if (source.unpinnedTabAreaAppearanceHolder != null)
				source.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(source.SubObjectPropChangeHandler);

			this.unpinnedTabAreaAppearanceHolder = source.unpinnedTabAreaAppearanceHolder;

			if (this.unpinnedTabAreaAppearanceHolder != null)
				this.unpinnedTabAreaAppearanceHolder.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);

			#endregion Copy Reference Objects

			#region Copy Value Based Objects

			this.autoHideDelay				= source.autoHideDelay;
			this.borderStyleSplitterBars	= source.borderStyleSplitterBars;
			this.borderStyleUnpinnedTabArea = source.borderStyleUnpinnedTabArea;
			this.dragWindowStyle			= source.dragWindowStyle;
			this.imageSizeCaption			= source.imageSizeCaption;
			this.imageSizeTab				= source.imageSizeTab;
			this.scaleImages				= source.scaleImages;
			this.showPinButton				= source.showPinButton;
			this.showCloseButton			= source.showCloseButton;
			this.showMaximizeButton			= source.showMaximizeButton;
			this.showMinimizeButton			= source.showMinimizeButton;
			this.showFloatingWindows		= source.showFloatingWindows;
			this.showToolTips				= source.showToolTips;
			this.showUnpinnedTabAreas		= source.showUnpinnedTabAreas;
			this.splitterBarWidth			= source.splitterBarWidth;
			this.useDefaultContextMenus		= source.useDefaultContextMenus;
			this.captionButtonStyle			= source.captionButtonStyle;
			this.hotTracking				= source.hotTracking;
			this.dragWindowColor			= source.dragWindowColor;
			this.dragWindowOpacity			= source.dragWindowOpacity;
			this.captionButtonAlignment		= source.captionButtonAlignment;
			this.showDisabledButtons		= source.showDisabledButtons;
			this.animationEnabled			= source.animationEnabled;
			this.animationSpeed				= source.animationSpeed;
			this.windowStyle				= source.windowStyle;
			this.captionStyle				= source.captionStyle;
			this.imageTransparentColor		= source.imageTransparentColor;
			this.allowDrop					= source.allowDrop;

			// Temporarily set this flag to true because setting the UseFlatMode flag causes
			// us to set the style sheet which reinitializes every appearance object which
			// is time consuming
			bool tmp_initializing			= this.initializing;
			this.initializing				= true;

			// Set UseOsThemes along with all the other extended properties from the
			// base class.
			// 
			this.UseOsThemes				= source.UseOsThemes;
			this.AlphaBlendMode				= source.AlphaBlendMode;
			this.UseFlatMode				= source.UseFlatMode;
			this.Cursor						= source.Cursor;

			this.compressUnpinnedTabs		= source.compressUnpinnedTabs;
			this.unpinnedTabStyle			= source.unpinnedTabStyle;
			this.unpinnedTabHoverAction		= source.unpinnedTabHoverAction;

			this.layoutStyle				= source.layoutStyle;
			this.serializedUnpinnedInfo		= source.serializedUnpinnedInfo;

			this.showMenuButton				= source.showMenuButton;
			this.verticalCaptionGrabHandleHeight = source.verticalCaptionGrabHandleHeight;
			this.horizontalCaptionGrabHandleWidth = source.horizontalCaptionGrabHandleWidth;

			#endregion Copy Value Based Objects
 
			this.initializing				= tmp_initializing;

			// Initialize the new component
			//
			this.InitializeComponent();
		}

		#endregion // InitializeFrom

		#region SaveAsBinary

		///<summary>
		///Saves UltraDockManager binary representation to a specified stream in a persistent format.
		///</summary>
		///<param name="stream">The stream into which to serialize the instance</param>
		public void SaveAsBinary(System.IO.Stream stream)
		{
			this.Save(stream, false);
		}

		///<summary>
		///Saves UltraDockManager binary representation to a specified file in a persistent format.
		///</summary>
		///<param name="filename">The name of the file to be created</param>
		public void SaveAsBinary(String filename)
		{
			System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);

			try
			{
				this.Save(stream, false);	
			}
			finally
			{
				stream.Close();
			}
		}

		#endregion SaveAsBinary

		#region Save

		private void Save(System.IO.Stream stream, bool xml)
		{
			if (stream == null)
				throw new ArgumentNullException( SR.GetString("LE_V2_Exception_44") );
			
			// create a new formatter
			System.Runtime.Serialization.IFormatter formatter = this.GetFormatter(xml);

			formatter.Serialize(stream, this);
		}
		#endregion //Save

		#region SaveAsXML

		///<summary>
		///Saves the UltraDockManager instance to a specified stream in a persistent XML format.
		///</summary>
		///<param name="stream">The stream into which to serialize the instance</param>
		public void SaveAsXML(System.IO.Stream stream)
		{
			this.Save(stream, true);
		}

		///<summary>
		///Saves the UltraDockManager instance to a specified file in a persistent XML format.
		///</summary>
		///<param name="filename">The name of the file to be created</param>
		public void SaveAsXML(System.String filename)
		{
			System.IO.FileStream stream = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);

			try
			{
				this.Save(stream, true);	
			}
			finally
			{
				stream.Close();
			}
		}
		#endregion //SaveAsXML

		#region PaneFromControl
		
        /// <summary>
        /// Retrieves the <see cref="DockableControlPane"/> instance that contains the specified control.
        /// </summary>
        /// <param name="control">Control to retrieve <see cref="DockableControlPane"/> for.</param>
        /// <returns>Instance of DockableControlPane that hosts the specified Control.</returns>
        /// <seealso cref="DockableControlPanesCollection"/>
		public DockableControlPane PaneFromControl(System.Windows.Forms.Control control)
		{
			// Iterate over the ControlPanes collection.
			// 
			foreach ( DockableControlPane pane in this.ControlPanes )
				if ( pane.Control == control )
					return pane;

			return null;
		}

		#endregion // PaneFromControl

		#region PaneFromKey

		/// <summary>
		/// Returns the pane whose key matches the key specified. Returns null if the pane with specified key is not found.
		/// </summary>
		/// <param name="key">The pane of this key will be returned.</param>
		/// <returns>Pane whose Key matches the specified key.  Returns null if the Pane is not found.</returns>
		/// <seealso cref="DockablePaneBase.Key"/>
        public DockablePaneBase PaneFromKey(string key)
        {
            return this.FindPaneWithCriteria(key, new DoesPaneMeetCriteria(this.DoesPaneKeyMatch));
        }

		#endregion //PaneFromKey

		#region PaneFromPosition

		/// <summary>
		/// Returns the pane at the specified position or null if there is no pane at the location.
		/// </summary>
		/// <param name="x">The X coordinate of the point</param>
		/// <param name="y">The Y coordinate of the point</param>
		/// <param name="ignoreFloatingWindows">True if pane at floating windows are to be ignored and not considered.</param>
        /// <returns>The <see cref="DockablePaneBase"/> instance occupying the specified position.  Null if there is no pane at the specified position.</returns>
        /// <seealso cref="PaneFromKey"/>
        /// <seealso cref="PaneFromControl"/>
        /// <seealso cref="PaneFromId"/>
        /// <seealso cref="PaneFromPosition(System.Drawing.Point,bool)"/>
		public DockablePaneBase PaneFromPosition(int x, int y, bool ignoreFloatingWindows)
		{
			return this.PaneFromPosition( new System.Drawing.Point(x,y), ignoreFloatingWindows );
		}

		/// <summary>
		/// Returns the pane at the specified position or null if there is no pane at the location.
		/// </summary>
		/// <param name="pt">The location to check for a window at.</param>
		/// <param name="ignoreFloatingWindows">True if pane at floating windows are to be ignored and not considered.</param>
        /// <returns>The <see cref="DockablePaneBase"/> instance occupying the specified position.  Null if there is no pane at the specified position.</returns>
        /// <seealso cref="PaneFromKey"/>
        /// <seealso cref="PaneFromControl"/>
        /// <seealso cref="PaneFromId"/>
        /// <seealso cref="PaneFromPosition(int,int,bool)"/>
		public DockablePaneBase PaneFromPosition(System.Drawing.Point pt, bool ignoreFloatingWindows)
		{
			return this.PaneFromPosition( pt, ignoreFloatingWindows, false, false );
		}

		internal DockablePaneBase PaneFromPosition( Point pt, bool ignoreFloatingWindows, 
			bool ignoreControlPane, bool ignoreAutoHideControl )
		{
			return this.PaneFromPosition( pt, ignoreFloatingWindows, ignoreControlPane, ignoreAutoHideControl, null );
		}

		/// <summary>
		/// Returns the pane at the specified position or null if there is no pane at the location.
		/// </summary>
		/// <param name="pt">The location to check for a window at.</param>
		/// <param name="ignoreFloatingWindows">True if pane at floating windows are to be ignored and not considered.</param>
		/// <param name="ignoreControlPane">True if window or control inside the pane is to be ignored.</param>
		/// <param name="ignoreAutoHideControl">True if auto hide tabs and slided out window is to be ignored.</param>
		/// <param name="dockingAreaToIgnore">Docking area that is not to be considered.</param>
		/// <returns>Returns the <see cref="DockablePaneBase"/> located at the specified point.</returns>
		internal DockablePaneBase PaneFromPosition( Point pt, bool ignoreFloatingWindows,
			bool ignoreControlPane, bool ignoreAutoHideControl, WindowDockingArea dockingAreaToIgnore )
		{
			// first check the floating windows
			//
			if ( !ignoreFloatingWindows )
			{
				foreach ( FloatingWindowContainer floatingWindow in this.FloatingWindows )
				{
					// Skip the docking area to ignore.
					//
					WindowDockingArea area = floatingWindow.DockingArea;
					if ( area == dockingAreaToIgnore )
						continue;

					System.Drawing.Rectangle r1 = area.RectangleToScreen(area.ClientRectangle);

					if ( floatingWindow.Visible && r1.Contains(pt) )
						return PaneFromPosition( pt, area, ignoreControlPane );
				}
			}

			if ( !ignoreAutoHideControl && null != this.AutoHideControl && this.AutoHideControl.Visible )
			{
				DockableControlPane pane = this.AutoHideControl.FlyoutPane;
				if ( null != pane )
				{
					Rectangle r = pane.Container.RectangleToScreen( pane.Container.DisplayRectangle );
					if ( r.Contains( pt ) )
						return pane;
				}
			}

			// then check the window docking areas
			//
			foreach ( WindowDockingArea area in this.WindowDockingAreas )
			{
				if ( area.Visible && DockedState.None != area.DockAreaPane.DockedState 
					&& area != dockingAreaToIgnore )
				{
					System.Drawing.Rectangle r1 = area.RectangleToScreen(area.ClientRectangle);

					if ( r1.Contains(pt) )
						return PaneFromPosition( pt, area, ignoreControlPane );
				}
			}
			
			return null;
		}

        private DockablePaneBase PaneFromPosition(System.Drawing.Point pt, Control container, bool ignoreChildControls)
		{
			if ( null == container || container.IsDisposed || container.Disposing )
				return null;

            Point clientPt = container.PointToClient(pt);

			// first check if the container has a child control
			//
			if ( !ignoreChildControls )
			{
                Control child = container.GetChildAtPoint(clientPt);

				if ( child is DockableWindow )
					return ((DockableWindow)child).ControlPane;
			}

			if ( !( container is WindowDockingArea ))
				return null;

            ControlUIElementBase ctrl = ((IUltraControlElement)container).MainUIElement;

			if ( null != ctrl )
			{
				UIElement element = ctrl.ElementFromPoint( clientPt, false );

				if ( null != element )
					return element.GetContext(typeof(DockablePaneBase), true) as DockablePaneBase;
			}
            

			return null;
		}
		#endregion //PaneFromPosition

		#region SuspendLayout

		/// <summary>
		/// Suspends layout until the next time ResumeLayout is called.
		/// </summary>
		public bool SuspendLayout( )
		{
			if ( this.isResuming )
				return false;

			bool ret = this.IsLayoutSuspended;

			this.layoutSuspendCount++;

			return ret;
		}

		#region IsResumingLayout

		internal bool IsResumingLayout
		{
			get
			{
				return this.isResuming;
			}
		}

		#endregion // IsResumingLayout

		#endregion //SuspendLayout

		#region ResumeLayout

		/// <summary>
		/// Resumes layout suspended by a previous call to SuspendLayout.
		/// </summary>
        /// <seealso cref="SuspendLayout"/>
        /// <seealso cref="IsLayoutSuspended"/>
		public void ResumeLayout( )
		{
			if ( !this.IsLayoutSuspended || this.isResuming )
				return;

			this.layoutSuspendCount--;

			if ( this.IsLayoutSuspended )
				return;

			this.isResuming = true;

			try
			{
				// Increment the collections version because we need to obsolete
				// the version when panes are moved around.
				//
				this.IncrementPanesCollectionVersion();

				this.UpdatePanesCollection();

				// Remove unreferenced dock areas if any.
				//
				this.RemoveUnreferencedDockAreas( );

				// ResumeLayout of dock areas must be called. To relayout all
				// the panes.
				//
				foreach ( DockAreaPane dockArea in this.DockAreas )
				{
					dockArea.ResumeLayout( );

					// Need to call VerifyPaneControlElements since that makes sure that the container
					// is visible if atleast one of the pane is visible.
					// 
					this.VerifyPaneControlElements( dockArea.Container );
				}

				// Since some dock area may be put into floating windows and their
				// visibility may need to be set, call ResetFloatingWindowVisibility
				//
				if ( null != this.HostControl && ! this.HostControl.Disposing
					&& ! this.HostControl.IsDisposed && ! this.IsDisposing )
				{
					this.ResetFloatingWindowVisibility( this.IsHostControlVisible );
				}

				// Get the controls to reflect the tab order in the 
				// DockAreaPanes collection after the layout has been resumed.
				//
				this.SetTabOrder( );
			}
			finally
			{
				this.isResuming = false;
			}
		}

		#endregion //ResumeLayout

		#region ShowAll

		/// <summary>
		/// Shows all hidden panes.
		/// </summary>
		public void ShowAll( )
		{
			this.ShowAll( false );
		}

		/// <summary>
		/// Shows all hidden panes.
		/// </summary>
        /// <param name="pinUnpinnedPanes">Whether to pin unpinned panes to make them visible or keep them unpinned.</param>
		public void ShowAll( bool pinUnpinnedPanes )
		{
			try
			{
				this.SuspendIsInViewEvents( );

				// Remove unreferenced dock areas if any.
				//
				this.RemoveUnreferencedDockAreas( );

				foreach( DockAreaPane dockArea in this.DockAreas )
				{
					dockArea.ShowChildPanes( pinUnpinnedPanes );
				}
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}
		#endregion //ShowAll

		#region HideAll
		/// <summary>
		/// Hides all panes
		/// </summary>
		public void HideAll( )
		{
			try
			{
				this.SuspendIsInViewEvents( );

				// Remove unreferenced dock areas if any.
				//
				this.RemoveUnreferencedDockAreas( );

				foreach ( DockAreaPane dockArea in this.DockAreas )
				{
					dockArea.Close( true );
				}
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}
		#endregion //HideAll
		
		#region PinAll
		/// <summary>
		/// Pins all the window docking panes
		/// </summary>
		public void PinAll( )
		{
			try
			{
				this.SuspendIsInViewEvents( );

				// Remove unreferenced dock areas if any.
				//
				this.RemoveUnreferencedDockAreas( );

				foreach( DockAreaPane dockArea in this.DockAreas )
				{
					if ( DockedState.None != dockArea.DockedState )
					{
						dockArea.Pin( );
					}
				}
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}
		#endregion //PinAll

		#region UnpinAll
		/// <summary>
		/// Unpins all the window docking panes
		/// </summary>
		public void UnpinAll( )
		{
			try
			{
				this.SuspendIsInViewEvents( );

				// Remove unreferenced dock areas if any.
				//
				this.RemoveUnreferencedDockAreas( );

				foreach( DockAreaPane dockArea in this.DockAreas )
				{
					if ( DockedState.None != dockArea.DockedState )
					{
						dockArea.Unpin( );
					}
				}
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}
		#endregion //UnpinAll

		#region ElementFromPoint

		/// <summary>
		/// Returns the topmost UIElement at the specified points. Returns null if there is no UIElement at the location or the point specified is not contained within the host control.
		/// </summary>
		/// <param name="pt">The location to check for a UIElement</param>
        /// <returns>The UIElement at the specified position.  Null if there is no UIElement at the specified position or the specified point is outside the host conrol.</returns>
        /// <seealso cref="UIElement"/>
		public UIElement ElementFromPoint(System.Drawing.Point pt)
		{
			this.elementFromPoint = null;

			this.ElementFromPoint(pt, new FindElementHandler( this.DefaultFindElement ) );

			return this.elementFromPoint;
		}

		#region ElementFromPoint

		internal void ElementFromPoint(System.Drawing.Point pt, FindElementHandler handler)
		{
			// Floating windows
			//
			foreach ( FloatingWindowContainer floatingWindow in this.floatingWindows )
			{
				if ( this.InvokeProcessElement( pt, handler, floatingWindow ) )
					return;
			}

			// Auto hide control
			//
			if ( null != this.AutoHideControl && this.InvokeProcessElement( pt, handler, this.AutoHideControl ) )
				return;

			// window docking areas
			//
			foreach ( WindowDockingArea windowArea in this.WindowDockingAreas )
			{
				if ( DockedState.None != windowArea.DockAreaPane.DockedState
					&& this.InvokeProcessElement( pt, handler, windowArea ) )
					return;
			}

			// unpinned tab areas
			//
			foreach ( UnpinnedTabArea area in this.UnpinnedTabAreas )
			{
				if ( this.InvokeProcessElement( pt, handler, area ) )
					return;
			}
		}

		private bool InvokeProcessElement(System.Drawing.Point pt, FindElementHandler handler, System.Windows.Forms.Control control)
		{
			if ( null == control )
				return false;

			if ( !control.Visible )
				return false;

			// Don't process controls that have already been disposed
			//
			if ( control.IsDisposed )
				return false;

			Point pt2 = control.PointToClient(pt);

			// invoke the handler on the control
			//
            Control child = null;
            child = control.GetChildAtPoint(pt2);

            if (child is DockControlBase)
            {
                DockControlBase baseChild = child as DockControlBase;
                
                // Ignore controls that belong to another manager.
                //
                if (baseChild.Owner != this)
                    return false;
                
            }

			if ( this.InvokeProcessElement( pt, handler, child ))
				return true;

			Infragistics.Win.IUltraControlElement ctrl = control as Infragistics.Win.IUltraControlElement;

			if ( null == ctrl )
				return false;

			UIElement uiElement = ctrl.MainUIElement;

			if ( null == uiElement )
				return false;

			UIElement element = uiElement.ElementFromPoint( pt2 );

			return this.InvokeHandler( element, handler, control, pt );
		}

		private bool InvokeHandler( UIElement element, FindElementHandler handler, System.Windows.Forms.Control control, System.Drawing.Point pt )
		{
			if ( null == element )
				return false;

			if ( handler( control, element, pt ) )
				return true;

			return InvokeHandler( element.Parent, handler, control, pt );
		}

		private bool DefaultFindElement( System.Windows.Forms.Control control, UIElement element, System.Drawing.Point pt )
		{
			if ( null != control && !( control is FloatingWindowContainer ) && !( control is DockControlBase ) )
				return false;

            

			this.elementFromPoint = element;

			return true;
		}
		#endregion // ElementFromPoint

		internal UIElement elementFromPoint = null;

		#endregion //ElementFromPoint

		#region FlyIn

		/// <summary>
		/// Hides any flyout pane that is currently displayed
		/// </summary>
		public void FlyIn( )
		{
			this.FlyIn( this.AnimationEnabled );
		}

		/// <summary>
		/// Hides any flyout pane that is currently displayed
		/// </summary>
        /// <param name="slide">If false, hides the flyout pane immedietely.  Otherwise the pane is slided out over the <see cref="AnimationSpeed"/> and <see cref="AnimationEnabled"/> determines whether or not animation should be used.</param>
		public void FlyIn( bool slide )
		{
			if ( null != this.AutoHideControl )
				this.AutoHideControl.HideFlyoutPane( slide, true );
		}

		#endregion //FlyIn

		#region Designtime APIs

		#region DockControls

		

        /// <summary>
		/// Creates a new <see cref="DockAreaPane"/> instance with the controls specified.
        /// </summary>
        /// <param name="controls">An array of controls.</param>
        /// <param name="location">Indicates where the new <see cref="DockAreaPane"/> should be positioned at when displayed.</param>
        /// <param name="paneStyle">Indicates how the panes are displayed when the <see cref="UltraDockManager"/> control is active.</param>
        /// <returns>Instance of newly created <see cref="DockAreaPane"/>.</returns>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">Thrown if specified location or pane style is not defined.</exception>
        /// <exception cref="InvalidOperationException">Thrown if there is no host control.</exception>
        /// <exception cref="NotSupportedException">Thrown if either one of the controls is already docked.</exception>
		/// <remarks>Use this method to create a new <see cref="DockAreaPane"/> with a set of controls that have not been docked yet.</remarks>
		public DockAreaPane DockControls( System.Windows.Forms.Control[] controls, DockedLocation location, ChildPaneStyle paneStyle )
		{
			if ( null == controls || 0 == controls.Length )
				return null;

			if ( null == this.HostControl )
				throw new System.InvalidOperationException( "Controls cannot be docked if the 'HostControl' has not been assigned." );

			if( ! System.Enum.IsDefined( typeof(ChildPaneStyle), paneStyle ))
				throw new System.ComponentModel.InvalidEnumArgumentException("paneStyle", (int)paneStyle, typeof(ChildPaneStyle));

			if( ! System.Enum.IsDefined( typeof(DockedLocation), location ))
				throw new System.ComponentModel.InvalidEnumArgumentException("location", (int)location, typeof(DockedLocation));

			// Check the number of valid controls inside the array
			//
			int validControlCount = 0;
			foreach ( System.Windows.Forms.Control control in controls )
			{
				if ( null == control )
					continue;

				if ( this.ControlPanes.Contains(control) )
					throw new System.NotSupportedException( "The 'CreateDockArea' method is only used with controls that are not already docked." );

				validControlCount++;
			}

			// Null entries are ignored
			if ( 0 == validControlCount )
				return null;

			int nTmp = 0;
			DockableControlPane[] panes = new DockableControlPane[validControlCount];
			foreach ( System.Windows.Forms.Control control in controls )
			{
				if ( null == control )
					continue;

				panes[ nTmp++ ] = new DockableControlPane( null, control.Name, control );
			}
            

			DockAreaPane area = new DockAreaPane( location );
			area.ChildPaneStyle = paneStyle;
			area.Panes.AddRange( panes );
			this.DockAreas.Add( area );

			return area;
		}

		internal DockablePaneBase PaneFromId(System.Guid id)
		{
            return this.FindPaneWithCriteria(id.ToString(), new DoesPaneMeetCriteria(this.DoesPaneIdMatch));
		}

		internal void PaneAdded( DockablePaneBase pane )
		{
			// do nothing if initializing
			if ( this.IsInitializing )
				return;

			// Don't do anything if we are simply rearranging the panels in a design host
			if ( pane.IsBeingRepositioned )
				return;

			this.UpdatePanesCollection();

			// Also call BeginUpdate to be on the safe side.
			// 
			bool resetBeginUpdate = this.IsUpdating;
			if ( ! resetBeginUpdate )
				this.BeginUpdate( );

			// eat up the paints we may cause
			this.SuspendIsInViewEvents( );

			try
			{
				// suspend the host control layout so we don't get a paint transition
				// while the pane control is being set up.
				//
				this.SuspendHostControlLayout();

				this.SetupPaneControl( pane );

				this.ResumeHostControlLayout();
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}

			if ( ! resetBeginUpdate )
				this.EndUpdate( );

			this.EnsurePaneContainerHasActiveControl( pane );
		}

		private void EnsurePaneContainerHasActiveControl( DockablePaneBase pane )
		{
			Control containingControl = pane.ContainingControl;
			if ( null == containingControl )
				return;

			try
			{
				UIPermission perm = new UIPermission( UIPermissionWindow.AllWindows );
				perm.Assert( );
				
				Form parentForm = containingControl.FindForm( );
                
				IContainerControl containerControl = containingControl.GetContainerControl( );

				if ( null != containerControl && parentForm == Form.ActiveForm && null == containerControl.ActiveControl )
				{
					CodeAccessPermission.RevertAssert( );
					pane.Activate( );
				}
			}
			catch ( SecurityException )
			{
			}
		}

		internal void PaneRemoved( DockablePaneBase pane )
		{
			// do nothing if initializing
			if ( this.IsInitializing )
				return;

			// Don't do anything if we are simply rearranging the panels in a design host
			if ( pane.IsBeingRepositioned )
				return;

			this.UpdatePanesCollection();

			// call an optional internal function which removes windows (but not controls/panes)
			//
			this.InternalPaneRemoved( pane );

			// Call InitControl on the pane which will remove the reference that the control may
			// have, then reinitialize the references of the control panes.
			//
			if ( !( pane is DockableControlPane ) || !this.ControlPanes.Contains(pane) )
			{
				pane.InitControl(null);
				this.ResetControlPaneManager();
			}
		}

		private void ResetControlPaneManager()
		{
			foreach ( DockableControlPane pane in this.ControlPanes )
				pane.InitControl( this );
		}

		private void RemoveDockAreaContainer( DockAreaPane dockArea )
		{
			WindowDockingArea area = dockArea.Container;

			if ( null != area )
			{
				FloatingWindowContainer parent = Utilities.GetParent( area ) as FloatingWindowContainer;

				area.DockAreaPane = null;
				dockArea.Container = null;

				this.RemoveContextMenu( area );

                this.WindowDockingAreas.Remove(area);

				this.DestroyControl( area );

				if ( null != parent )
				{
					this.FloatingWindows.Remove(parent);
					parent.Dispose( );
				}
			}
		}


		private void InternalPaneRemoved( DockablePaneBase pane )
		{
			if ( pane is DockableGroupPane )
			{
				DockableGroupPane group = (DockableGroupPane)pane;

				foreach ( DockablePaneBase childPane in group.Panes )
				{
					// Reset the flag in the DockablePaneBase class
					//
					if ( DockedState.None == pane.DockedState )
						childPane.SetParentFloating( null );
					else
						childPane.SetParentDocked( null );

					// Remove the child dock areas from the Container.
					// 
					this.InternalPaneRemoved( childPane );
				}

				bool resetIsBeingRepositioned = group.IsBeingRepositioned;
				group.IsBeingRepositioned = true;
				group.Panes.Clear();
				group.IsBeingRepositioned = resetIsBeingRepositioned;

				if ( pane is DockAreaPane )
				{
                	this.RemoveDockAreaContainer( (DockAreaPane)pane );
					this.VerifyFillPane( false );
				}
			}
			else if ( pane is DockableControlPane )
			{
				// Get rid of the dockablecontrolpanes container
				//
				DockableControlPane controlPane = (DockableControlPane)pane;

				if ( null != controlPane.Container )
				{
					// Reparenting the control adds the control back to the form immedietely so
					// set the Visible flag to false after that.
					//
					this.ReparentControl( controlPane.Container, this.AutoHideControl );
					controlPane.Container.Visible = false;
				}
			} 
		}

        // Used when the pane is removed from this manager while the control
        // itself may remain, like in the case of mdi child forms where the form
        // gets removed from the DockableControlPanes collection but remains open.
        //
		internal void ControlPaneRemoved( DockableControlPane pane )
		{
			// do nothing if initializing
			if ( this.IsInitializing )
				return;

			if ( this.initializingCollections )
				return;

            if ( pane.IsUnpinned )
                pane.Pin( );

            // Turn off MdiChildEnabled flag if the pane is an mdi child.
            // 
            if ( pane.IsMdiChild )
                pane.IsMdiChild = false;

			// Remove the pane off the tree as well.
			//
			if ( null != pane.Parent )
				pane.Parent.Panes.Remove( pane );

			this.RemoveControlPaneContainer( pane );

				pane.SetParentDocked( null );
				pane.SetParentFloating( null );
                
			pane.InitControl( null );
		}

		private void RemoveControlPaneContainer( DockableControlPane pane )
		{
			DockableWindow container = pane.Container;

			// Clean up the container even if it was never added to the
			// DockableWindows collection.
			// 
			if ( null != container )
			{
				this.RemoveContextMenu(container);
				this.DockableWindows.Remove( container );
				pane.Container = null;
				this.DestroyControl( container );
			}
		}

		internal void ShowFlyoutPane( DockableControlPane pane, bool forceFocus, bool slide, DefaultableBoolean honorActiveState )
		{
			// Check for null pane
			//
			if ( null == pane )
				throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_17") );

			UnpinnedTabArea tabArea = this.GetUnpinnedAreaForPane( pane );
			
			this.AutoHideControl.ShowFlyoutPane( pane, tabArea, slide && this.AnimationEnabled, honorActiveState );

			if ( forceFocus && this.IsFlyoutPane(pane) )
				// Simply activate the pane to ensure that the pane is activated in the tree
				// etc...
				pane.Activate( );
		}

		internal void ShowFlyoutPane( DockableControlPane pane, bool forceFocus, bool slide )
		{
			// Pass in a value for honorActiveState depending on whether forceFocus is true.
			//
			DefaultableBoolean honorActiveState = forceFocus ? 
				DefaultableBoolean.True 
				: ( pane.IsUnpinned && pane.IsActive ? DefaultableBoolean.False : DefaultableBoolean.Default );
			this.ShowFlyoutPane( pane, forceFocus, slide, honorActiveState );
		}

		internal bool IsFlyoutPane( DockableControlPane pane )
		{
			if ( null == this.AutoHideControl )
				return false;

			return this.AutoHideControl.IsPaneDisplayed( pane );
		}

		internal void HideFlyoutPane( bool slide )
		{
			if ( null != this.AutoHideControl )
				this.AutoHideControl.HideFlyoutPane( slide && this.AnimationEnabled );
		}

		#endregion // DockControls

		#endregion // Designtime APIs
	}
}
