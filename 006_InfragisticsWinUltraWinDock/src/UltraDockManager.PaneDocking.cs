/*
 * Moves panes around the dock manager. It pins and unpins panes to and from auto-hide tab areas,
 * floats or docks panes into new dock areas, and moves pane trees between parents. It also picks
 * caption button images and style roles, and fills in default colors for splitter bars and
 * unpinned tab areas. Floating and docking build an automatically generated DockAreaPane, fill it
 * through MovePanes, add it to DockAreas, then call RemoveUnreferencedDockAreas. Group pin and
 * unpin calls come in Begin/End pairs that set the fields PinPane and UnpinPane read, and they
 * hold host layout suspended until the matching End call.
 */
namespace Infragistics.Win.UltraWinDock
{
    #region Using directives
    using System;

    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Reflection;
    using System.Security.Permissions;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Resources;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDock.Design;
    using System.Windows.Forms.Design;
    using System.Windows.Forms;
    #endregion // Using directives

    public partial class UltraDockManager : UltraComponentControlManagerBase, IUltraLicensedComponent, ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider
    {
        #region Pin/Unpin

        /// <summary>
        /// Moves an unpinned pane out of the auto-hide area and back into its parent's containing
        /// control. Calling it on a pane that is already pinned does nothing.
        /// </summary>
        internal void PinPane( DockableControlPane pane )
        {
            if ( !pane.IsUnpinned )
                return;

            // isPinning stays true only for the duration of the reparenting and tab-area removal.
            // The finally block resets it even if one of those steps throws.
            this.isPinning = true;
            // The helper is built from the host form before any control is reparented, and it is
            // restored in finally. A null helper, for example when the host is not a Form, is
            // simply skipped.
            MdiTabStopHelper tabStopHelper = MdiTabStopHelper.PrepareTabStops( this.HostControl as Form );

            try
            {
                // The flyout is hidden before the container is reparented, so the pane's control
                // is not still shown as a flyout when it moves.
                this.HideFlyoutPane( false );
                this.ReparentControl( pane.Container, pane.Parent.ContainingControl );

                if ( pane.Container != null )
                {
                    // Auto-hide hosting may have given the container a Dock style, so docking is
                    // cleared before the pinned layout positions it. Visibility then follows the
                    // pane's own IsVisible rather than the flyout state.
                    pane.Container.Dock = DockStyle.None;
                    pane.Container.Visible = pane.IsVisible;
                }

                // The pane leaves its unpinned tab area last, after its control is already back in
                // the docked layout.
                UnpinnedTabArea tabArea = this.GetUnpinnedAreaForPane( pane );
                tabArea.RemoveUnpinnedPane( pane );
            }
            finally
            {
                this.isPinning = false;

                if ( tabStopHelper != null )
                    tabStopHelper.Restore( );
            }
        }

        /// <summary>
        /// Moves a pinned, docked pane's container into AutoHideControl and adds a tab for it in
        /// the unpinned tab area. It decides whether this pane becomes the visible flyout. A pane
        /// that is already unpinned is left alone, and a floating pane throws.
        /// </summary>
        internal void UnpinPane( DockableControlPane pane )
        {
            if ( pane.IsUnpinned )
                return;

            // Floating panes can't be unpinned.
            if ( pane.DockedState == DockedState.Floating )
                throw new NotSupportedException( SR.GetString( "LE_V2_Exception_45" ) );

            // isUnpinning and the pane's own IsUnpinning flag are both raised only during this
            // call.
            this.isUnpinning = true;
            MdiTabStopHelper tabStopHelper = MdiTabStopHelper.PrepareTabStops( this.HostControl as Form );

            // The previous IsUnpinning value is saved and put back in finally instead of being
            // forced to false. This way a call made while the pane is already unpinning does not
            // clear the flag too early.
            bool wasUnpinning = pane.IsUnpinning;
            pane.IsUnpinning = true;

            try
            {
                // The tab is added before the container is hidden and reparented, so the tab area
                // already knows the pane when the flyout logic below runs.
                UnpinnedTabArea tabArea = this.GetUnpinnedAreaForPane( pane );
                tabArea.AddUnpinnedPane( pane );

                if ( pane.Container != null )
                {
                    // The container is hidden before it is reparented into AutoHideControl. It
                    // should only appear again through ShowFlyoutPane.
                    pane.Container.Visible = false;
                    this.ReparentControl( pane.Container, this.AutoHideControl );

                    if ( !pane.Closed )
                    {
                        // During a group unpin, BeginGroupUnpin sets unpinnedPaneToDisplay, and
                        // only that pane is shown as the flyout. For example, if a group holds A
                        // and B and A is chosen, unpinning A shows it. Unpinning B then hides the
                        // flyout only if the flyout is not already A. With no group unpin in
                        // progress the field is null, so every unpinned pane is shown.
                        if ( pane == this.unpinnedPaneToDisplay || this.unpinnedPaneToDisplay == null )
                            this.ShowFlyoutPane( pane, false, false );
                        else if ( this.FlyoutPane != this.unpinnedPaneToDisplay )
                            this.HideFlyoutPane( false );
                    }
                }
            }
            finally
            {
                pane.IsUnpinning = wasUnpinning;
                this.isUnpinning = false;

                if ( tabStopHelper != null )
                    tabStopHelper.Restore( );
            }
        }

        /// <summary>
        /// Starts a group unpin by suspending host layout and choosing the pane to show once the
        /// group is unpinned. If another group unpin is already in progress, the call does nothing,
        /// so only the outermost group is tracked.
        /// </summary>
        internal void BeginGroupUnpin( DockableGroupPane group )
        {
            if ( this.groupBeingUnpinned != null )
                return;

            this.SuspendHostControlLayout( );
            // groupBeingUnpinned is both the nesting guard and the key EndGroupUnpin checks.
            // Layout is suspended only here, so it is resumed only by the End call for this same
            // group.
            this.groupBeingUnpinned = group;

            if ( group.IsActive )
            {
                // If the group holds the active pane, that active pane is the one shown after
                // unpinning.
                this.unpinnedPaneToDisplay = this.ActivePane;
                return;
            }

            // Find the innermost selected tab pane.
            DockablePaneBase selectedPane = group.SelectedTabPane;
            // Nested groups are followed through their SelectedTabPane until a non-group pane is
            // reached. For example, a tab group whose selected tab is another group whose selected
            // tab is control pane C gives C.
            while ( selectedPane is DockableGroupPane )
                selectedPane = ( (DockableGroupPane)selectedPane ).SelectedTabPane;

            // The as-cast leaves the field null if the innermost selection is not a control pane.
            // In that case UnpinPane falls back to showing every pane.
            this.unpinnedPaneToDisplay = selectedPane as DockableControlPane;
        }

        /// <summary>
        /// Ends the group unpin started for this exact group. A different group is ignored, so
        /// nested Begin/End pairs never resume layout early.
        /// </summary>
        internal void EndGroupUnpin( DockableGroupPane group )
        {
            if ( this.groupBeingUnpinned != group )
                return;

            // The chosen pane is made the selected tab in its unpinned area before the bookkeeping
            // fields are cleared and layout resumes.
            UnpinnedTabArea tabArea = this.GetUnpinnedAreaForPane( this.unpinnedPaneToDisplay );
            if ( tabArea != null )
                tabArea.VerifyPaneIsSelected( this.unpinnedPaneToDisplay );

            this.groupBeingUnpinned = null;
            this.unpinnedPaneToDisplay = null;

            this.ResumeHostControlLayout( );
        }

        /// <summary>
        /// Starts a group pin by suspending host layout and IsInView events. It remembers the
        /// current flyout pane so it can be activated once the group is docked again. A nested call
        /// while a group pin is running does nothing.
        /// </summary>
        internal void BeginGroupPin( DockableGroupPane group )
        {
            if ( this.groupBeingPinned != null )
                return;

            this.SuspendHostControlLayout( );
            this.groupBeingPinned = group;
            this.pinnedPaneToDisplay = this.FlyoutPane;

            this.SuspendIsInViewEvents( );
        }

        /// <summary>
        /// Ends the pin started for this group, and ignores any other group. The remembered flyout
        /// pane is activated only if it is visible after pinning.
        /// </summary>
        internal void EndGroupPin( DockableGroupPane group )
        {
            if ( this.groupBeingPinned != group )
                return;

            if ( this.pinnedPaneToDisplay != null && this.pinnedPaneToDisplay.IsVisible )
                this.pinnedPaneToDisplay.Activate( );

            this.groupBeingPinned = null;
            this.pinnedPaneToDisplay = null;

            // Host layout is resumed before IsInView events. Both undo the suspensions made in
            // BeginGroupPin.
            this.ResumeHostControlLayout( );
            this.ResumeIsInViewEvents( true );
        }

        #endregion // Pin/Unpin

        #region GetPaneUIElement

        /// <summary>
        /// Returns the <see cref="PaneUIElement"/> that represents the specified pane or null if there is none.
        /// </summary>
        /// <param name="pane">The pane whose element to find.</param>
        /// <param name="ignoreControlPaneContainer">True to search the dock area's control even for a control pane.</param>
        internal PaneUIElement GetPaneUIElement( DockablePaneBase pane, bool ignoreControlPaneContainer )
        {
            // A null pane is rejected with ArgumentNullException. Everything below reads
            // properties of the pane.
            if ( pane == null )
                throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_46" ) );

            PaneUIElement paneElement = null;
            IUltraControlElement controlElement = null;

            // A control pane is searched for inside its own containing control unless
            // ignoreControlPaneContainer is set. Group panes, and control panes when the flag is
            // set, are searched for in their dock area's control instead.
            if ( pane is DockableControlPane && !ignoreControlPaneContainer )
            {
                controlElement = pane.ContainingControl;
            }
            else
            {
                DockAreaPane dockArea = pane.DockAreaPane;
                if ( dockArea != null )
                    controlElement = dockArea.ContainingControl;
            }

            if ( controlElement != null )
            {
                ControlUIElementBase mainElement;

                // Don't force the creation of the main element.
                if ( controlElement is DockControlBase && !( (DockControlBase)controlElement ).HasControlUIElement )
                    mainElement = null;
                else
                    mainElement = controlElement.MainUIElement;

                if ( mainElement != null )
                    paneElement = this.CustomGetDescendant( mainElement, typeof( PaneUIElement ), pane ) as PaneUIElement;
            }

            return paneElement;
        }

        /// <summary>
        /// Depth-first search in pre-order. It returns the first element, this element or any
        /// descendant, whose type is the requested type or a subclass of it and that reports the
        /// given context. Children are visited in collection order, and null means nothing matched.
        /// </summary>
        private UIElement CustomGetDescendant( UIElement element, Type type, object context )
        {
            Type elementType = element.GetType( );

            // Type equality is checked first because IsSubclassOf is false when the two types are
            // the same.
            if ( type == elementType || elementType.IsSubclassOf( type ) )
            {
                if ( element.HasContext( context, false ) )
                    return element;
            }

            for ( int i = 0; i < element.ChildElements.Count; i++ )
            {
                UIElement descendant = this.CustomGetDescendant( element.ChildElements[i], type, context );
                if ( descendant != null )
                    return descendant;
            }

            return null;
        }

        #endregion // GetPaneUIElement

        #region PaneAutoHideControl

        /// <summary>
        /// Maps a caption button and its pane's state to a PaneButtonImage slot and an embedded
        /// icon resource. It loads each slot once and caches it in paneButtonImages. Several slots
        /// share one icon file, and the slot decides how the loaded image is rotated or flipped.
        /// </summary>
        internal System.Drawing.Image GetPaneButtonImage( PaneButton button, DockablePaneBase pane )
        {
            PaneButtonImage imageEnum;
            string resource;

            switch ( button )
            {
                case PaneButton.Maximize:
                    // For Maximize, a maximized pane shows Restore, or the VC expand arrow
                    // pointing down or right. A pane that is not maximized shows Maximize, or the
                    // arrow pointing up or left. Vertical captions use the left/right pair.
                    if ( pane.MaximizedResolved )
                    {
                        if ( this.IsVCStyleCaption )
                        {
                            resource = "ExpandButtonVC.ico";
                            if ( pane.HasVerticalCaption )
                                imageEnum = PaneButtonImage.VCExpandRight;
                            else
                                imageEnum = PaneButtonImage.VCExpandDown;
                        }
                        else
                        {
                            imageEnum = PaneButtonImage.Restore;
                            resource = "RestoreButton.ico";
                        }
                    }
                    else
                    {
                        if ( this.IsVCStyleCaption )
                        {
                            resource = "ExpandButtonVC.ico";
                            if ( pane.HasVerticalCaption )
                                imageEnum = PaneButtonImage.VCExpandLeft;
                            else
                                imageEnum = PaneButtonImage.VCExpandUp;
                        }
                        else
                        {
                            imageEnum = PaneButtonImage.Maximize;
                            resource = "MaximizeButton.ico";
                        }
                    }
                    break;
                case PaneButton.Minimize:
                    // In VC caption style, Minimize always uses the up or left expand arrow,
                    // whatever the minimized state. Otherwise it switches between Minimize and
                    // Restore.
                    if ( this.IsVCStyleCaption )
                    {
                        resource = "ExpandButtonVC.ico";
                        if ( pane.HasVerticalCaption )
                            imageEnum = PaneButtonImage.VCExpandLeft;
                        else
                            imageEnum = PaneButtonImage.VCExpandUp;
                    }
                    else
                    {
                        if ( pane.Minimized )
                        {
                            imageEnum = PaneButtonImage.Restore;
                            resource = "RestoreButton.ico";
                        }
                        else
                        {
                            imageEnum = PaneButtonImage.Minimize;
                            resource = "MinimizeButton.ico";
                        }
                    }
                    break;
                case PaneButton.Pin:
                    // An unpinned pane shows the Unpin image and a pinned one shows the Pin image.
                    if ( pane.IsUnpinned )
                    {
                        imageEnum = PaneButtonImage.Unpin;
                        resource = "UnpinButton.ico";
                    }
                    else
                    {
                        imageEnum = PaneButtonImage.Pin;
                        resource = "PinButton.ico";
                    }
                    break;
                // Any button not handled by a named case, including Close, falls into this branch.
                // The XP close icon is used only when the isXP flag is set and XP themes are
                // supported, applied to app controls, and active.
                default:
                    if ( this.IsVCStyleCaption )
                    {
                        imageEnum = PaneButtonImage.VCClose;
                        resource = "CloseButtonVC.ico";
                    }
                    else
                    {
                        imageEnum = PaneButtonImage.Close;
                        if ( isXP && Infragistics.Win.XPThemes.ThemesSupported && Infragistics.Win.XPThemes.AppControlsThemeThemed
                            && Infragistics.Win.XPThemes.IsThemeActive )
                        {
                            resource = "CloseButtonXP.ico";
                        }
                        else
                        {
                            resource = "CloseButton.ico";
                        }
                    }                    
                    break;
                case PaneButton.Menu:
                    imageEnum = PaneButtonImage.Menu;
                    resource = "MenuButton.ico";
                    break;
            }

            // The enum value is used directly as the array index, so the cache array has one slot
            // per PaneButtonImage value.
            int index = (int)imageEnum;

            if ( this.paneButtonImages == null )
            {
                // Both arrays are created together on first use, sized to the number of
                // PaneButtonImage values, so any image index is within range of each array.
                int length = Enum.GetValues( typeof( PaneButtonImage ) ).Length;
                this.paneButtonImages = new Image[ length ];
				this.paneButtonImageStreams = new System.IO.Stream[length];
            }

            if ( this.paneButtonImages[ index ] == null )
            {
                System.IO.Stream stream = typeof( UltraDockManager ).Module.Assembly.GetManifestResourceStream( typeof( UltraDockManager ), resource );
                // The stream is kept alongside the image because an Image created with
                // Image.FromStream needs its source stream to stay open for as long as the image
                // is used.
                this.paneButtonImageStreams[index] = stream;
                this.paneButtonImages[ index ] = Image.FromStream(stream);

                // The VC expand slots all load ExpandButtonVC.ico, and the arrow in that file is
                // used as is for up. Down flips it vertically, and left and right rotate it 90
                // degrees, with left also flipped horizontally. The rotation happens once, when
                // the slot is first filled.
                switch ( imageEnum )
                {
                    case PaneButtonImage.VCExpandUp:
                        break;
                    case PaneButtonImage.VCExpandDown:
                        this.paneButtonImages[index].RotateFlip(RotateFlipType.RotateNoneFlipY);
                        break;
                    case PaneButtonImage.VCExpandLeft:
                        this.paneButtonImages[index].RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case PaneButtonImage.VCExpandRight:
                        this.paneButtonImages[index].RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                }
            }

            return this.paneButtonImages[ index ];
        }

        /// <summary>
        /// Picks the style role for a caption button the same way the image is picked, but without
        /// the VC caption variants. Restore is shared by a maximized pane's Maximize button and a
        /// minimized pane's Minimize button, and any button not matched falls back to the Close
        /// role.
        /// </summary>
        internal Infragistics.Win.AppStyling.UIRole GetPaneButtonRole( PaneButton button, DockablePaneBase pane )
        {
            StyleUtils.Role role;
            switch ( button )
            {
                case PaneButton.Maximize:
                    if ( pane.MaximizedResolved )
                        role = StyleUtils.Role.PaneCaptionButtonRestore;
                    else
                        role = StyleUtils.Role.PaneCaptionButtonMax;
                    break;
                case PaneButton.Minimize:
                    if ( pane.Minimized )
                        role = StyleUtils.Role.PaneCaptionButtonRestore;
                    else
                        role = StyleUtils.Role.PaneCaptionButtonMin;
                    break;
                case PaneButton.Pin:
                    if ( pane.IsUnpinned )
                        role = StyleUtils.Role.PaneCaptionButtonUnpin;
                    else
                        role = StyleUtils.Role.PaneCaptionButtonPin;
                    break;
                default:
                    role = StyleUtils.Role.PaneCaptionButtonClose;
                    break;
                case PaneButton.Menu:
                    role = StyleUtils.Role.PaneCaptionButtonMenu;
                    break;
            }
            return StyleUtils.GetRole( this, role );
        }

		/// <summary>
        /// Resolves the appearance and merges any appearance setting given by the logical group appearance.
        /// </summary>
        /// <param name="appearance">The AppearanceData instance the LogicalGroup appearance object will use to merge its properties on top of.</param>
        /// <param name="requestedProps">The property flag determining what properties in the appearance object must be resolved.</param>
        /// <param name="orientation">The orientation whose appearance needs to be resolved.</param>
        /// <param name="roleId">The splitter role whose style appearance is used.</param>
        internal void ResolveSplitterBarAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Orientation orientation, StyleUtils.SplitterRole roleId )
        {
            // The right appearance is also determined by the window style. 
            WindowStyle windowStyle = this.WindowStyleResolved;
            bool isOffice2003 = windowStyle == WindowStyle.Office2003;
			bool isVSLook = windowStyle == WindowStyle.VisualStudio2005;
            bool isOffice2007 = windowStyle == WindowStyle.Office2007;

            // ----------------------------------------------------------------------------------------
            AppStyling.ResolutionOrderInfo resolveOrder;
            AppStyling.UIRole uiRole = StyleUtils.GetRole( this, roleId, out resolveOrder );
            if ( resolveOrder.UseStyleBefore )
                uiRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );

            if ( resolveOrder.UseControlInfo && this.HasSplitterBarAppearance )
                this.SplitterBarAppearance.MergeData( ref appearance, ref requestedProps );

            if ( resolveOrder.UseStyleAfter )
                uiRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );

            // Do the merge appearance before setting default colors below.
            // 
			if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) && 0 != ( requestedProps & AppearancePropFlags.BackColor ) )
			{
				if ( isOffice2003 )
					appearance.BackColor = this.MSColors.OutlookNavPaneLabelItemGradientLight;
                else if ( isOffice2007 )
                    appearance.BackColor = Office2007ColorTable.Colors.TabBorderColor;
				else
					appearance.BackColor = SystemColors.Control;

				requestedProps &= ~AppearancePropFlags.BackColor;
			}

            if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) && 0 != ( requestedProps & AppearancePropFlags.BorderColor ) )
            {
                // Only the VisualStudio2005, Office2003 and Office2007 styles supply a default
                // border color. In any other style the BorderColor flag stays requested for
                // whatever the caller resolves next.
                if ( isVSLook || isOffice2003 )
                {
                    appearance.BorderColor = this.MSColors.ToolBorder;
                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }
                else if ( isOffice2007 )
                {
                    // The Office2007 border is derived from the back color, which is why BackColor
                    // is resolved first in this method.
                    appearance.BorderColor = DrawUtility.Dark( appearance.BackColor );
                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }
            }

            if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) && 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ) )
            {
                // The 3D border base follows the final back color, whether that came from styling,
                // the control appearance or a default above.
                appearance.BorderColor3DBase = appearance.BackColor;
                requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
            }

            // ----------------------------------------------------------------------------------------
		}
		
	
		/// <summary>
        /// Resolves and merges the TabAreaAppearance appearance.
        /// </summary>
        /// <param name="appearance">The AppearanceData instance the CaptionAppearance will use to merge its properties on top of.</param>
        /// <param name="requestedProps">The property flag determining what properties on the UltraDockManager.TabAreaAppearance must be resolved.</param>
        /// <param name="tabArea">The <see cref="UnpinnedTabArea"/> whose appearance to resolve.</param>
        internal void ResolveUnpinnedTabAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UnpinnedTabArea tabArea )
        {
            // Consolidated external appearance to the styling.
            // 
            if ( true )
            {
                AppStyling.ResolutionOrderInfo resolveOrder;
                // The style role comes from the tab area itself. It is merged before and/or after
                // the UnpinnedTabAreaAppearance, following the role's resolution order.
                AppStyling.UIRole uiRole = StyleUtils.GetRole( tabArea, out resolveOrder );

                if ( resolveOrder.UseStyleBefore )
                    uiRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );

                if ( resolveOrder.UseControlInfo && this.HasUnpinnedTabAreaAppearance )
                    this.UnpinnedTabAreaAppearance.MergeData( ref appearance, ref requestedProps );

                if ( resolveOrder.UseStyleAfter )
                    uiRole.ResolveAppearance( ref appearance, ref requestedProps, AppStyling.RoleState.Normal );

                if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) && 0 != ( requestedProps & AppearancePropFlags.BackColor ) )
                {
                    // The default back color is SystemColors.Control made brighter by scaling its
                    // brightness, capped at 1, with hue and saturation kept. For example, a
                    // brightness of 0.8 becomes about 0.850, while 0.95 would reach about 1.010
                    // and is capped to 1.
                    Color bgColor = SystemColors.Control;
                    float v = (float)Math.Min( bgColor.GetBrightness( ) * 1.0627451f, 1 );
                    appearance.BackColor = XPItemColor.ColorFromHLS( bgColor.GetHue( ), v, bgColor.GetSaturation( ) );
                    requestedProps &= ~AppearancePropFlags.BackColor;
                }

                if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) && 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ) )
                {
                    appearance.BorderColor3DBase = appearance.BackColor;
                    requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
                }

                // Under the Office2003 window style, an unset but requested gradient style is set
                // to None.
                if ( this.windowStyle == WindowStyle.Office2003
                    && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackGradientStyle )
                    && 0 != ( requestedProps & AppearancePropFlags.BackGradientStyle ) )
                {
                    appearance.BackGradientStyle = GradientStyle.None;
                }
            }

			return;
		}

		#endregion // PaneAutoHideControl

		#region RepositionPane

        /// <summary>
        /// Moves a pane under newParent at the given index. An unflattened DockAreaPane is not
        /// inserted itself: a group pane copying its properties takes its place, and its children
        /// are moved into that copy. When removeUnused is set, dock areas left without references
        /// are removed afterwards.
        /// </summary>
        internal void RepositionPane( DockablePaneBase paneToReposition, DockableGroupPane newParent, int index, bool flatten, bool removeUnused )
        {
            if ( paneToReposition is DockAreaPane && !flatten )
            {
                DockableGroupPane groupClone = new DockableGroupPane( );
                groupClone.InitializeFrom( paneToReposition, PropertyCategories.All );
                DockAreaPane dockArea = (DockAreaPane)paneToReposition;

                // The clone is inserted first so each child below has a parent that is already in
                // the tree.
                newParent.Panes.Insert( groupClone, index );

                // Go in the reverse order.
                // 
                for ( int i = dockArea.Panes.Count - 1; i >= 0; i-- )
                {
                    // Walking backwards and inserting each child at index 0 keeps the original
                    // order. Children A, B, C are moved as C giving [C], then B giving [B, C],
                    // then A giving [A, B, C].
                    DockablePaneBase pane = dockArea.Panes[i];
                    this.MovePanes(pane, groupClone, 0, flatten);
                }
            }
            else
            {
                // Any other pane, or a dock area when flatten is set, goes straight through
                // MovePanes, which dissolves groups into newParent when flatten is true.
                this.MovePanes( paneToReposition, newParent, index, flatten );
            }

            if ( removeUnused )
                this.RemoveUnreferencedDockAreas( );
        }
        #endregion // RepositionPane

        #region MovePanes
        /// <summary>
        /// Moves the panes. Clones the supplied pane and all it's descendent panes into the supplied parent and then navigates all of it's children and removes them from their parent and places them in the same indexed spot in the cloned panes.
        /// </summary>
        /// <param name="pane">The pane to move</param>
        /// <param name="newParent">The new parent of the pane</param>
        /// <param name="index">The index to put the pane into the parent collection</param>
        /// <param name="flatten">Remove group panes that would otherwise be repositioned</param>
        internal void MovePanes(DockablePaneBase pane, DockableGroupPane newParent, int index, bool flatten)
        {
            // Pass in false.
            // 
            this.MovePanes( pane, newParent, index, flatten, false );
        }

        // Overload that optionally moves hidden panes as well.
        // 
        private void MovePanes( DockablePaneBase pane, DockableGroupPane newParent, int index, bool flatten, bool includeHiddenPanes )
        {
            // Ignore closed and unpinned panes unless hidden panes are to be included.
            // 
            if ( ! includeHiddenPanes )
            {
                // Closed and unpinned panes stay where they are unless hidden panes are included.
                // The public overload always excludes them.
                if ( pane.Closed || pane.IsUnpinned )
                    return;
            }
            
            // Ignore MDI children unless hidden panes are to be included.
            // 
            if ( ! includeHiddenPanes )
            {
                // MDI child control panes are skipped the same way, so they remain with the MDI
                // layout.
                if ( pane is DockableControlPane && ( (DockableControlPane)pane ).IsMdiChild )
                    return;
            }

			// Only control panes are detached here. Group panes stay in their old parent and are
			// emptied child by child below, and RemoveUnreferencedDockAreas is relied on elsewhere
			// to discard what is left.
			if (pane.Parent != null && pane is DockableControlPane)
            {
                // Set the IsBeingRepositioned flag while removing the child pane temporarily prior
                // to being re-inserted.
                pane.IsBeingRepositioned = true;

                // An index of -1 means keep the pane's current position. The position is read
                // before the pane is removed, so it refers to the old parent's collection.
                if (index == -1)
                    index = pane.Parent.Panes.IndexOf(pane);

                pane.Parent.Panes.Remove(pane);
                
                // IsBeingRepositioned is raised only around Remove, so code reacting to the
                // removal can tell a temporary detach from a real one.
                pane.IsBeingRepositioned = false;
            }

			// With no old parent to take a position from, -1 falls back to the front of the new
			// parent.
			if (index == -1)
				index = 0;

			if (pane is DockableControlPane)
			{
				newParent.Panes.Insert(pane, index);
				return;
			}

			
			// A group with no control pane anywhere below it is dropped silently. Moving it would
			// only produce an empty group.
			if (pane is DockableGroupPane && ((DockableGroupPane)pane).HasChildControlPane(true))
			{
				DockableGroupPane sourcePane;
				DockableGroupPane newPane;

				// With flatten set, the group itself vanishes and its control panes go directly
				// into newParent. Each lands at index 0 there, not at the requested index.
				if (flatten)
				{
					sourcePane = (DockableGroupPane)pane;
					newPane = newParent;
				}
				else
				{

					sourcePane = (DockableGroupPane)pane;

					// Use the ICloneable's Clone method instead of MemberwiseClone.
					//
					newPane = ((ICloneable)pane).Clone() as DockableGroupPane;

					// The copied group is marked as automatically generated and inserted at the
					// requested index before its children are moved into it.
					newPane.AutomaticallyGenerated = true;
					newParent.Panes.Insert(newPane, index);
				}
				
				// We must go in the reverse order.
				//
				for (int i = sourcePane.Panes.Count - 1; i >= 0; i--)
				{
					DockablePaneBase paneToMove = sourcePane.Panes[i];
					this.MovePanes(paneToMove, newPane, 0, flatten);
				}
			}
		}
		#endregion // MovePanes

		#region TogglePanes
		/// <summary>
		/// Sends a pane back to the floating or docked parent it last had, using ParentFloating or
		/// ParentDocked and the matching stored index. Groups are handled by toggling each child.
		/// Closed and unpinned panes are left alone.
		/// </summary>
		private void TogglePanes(DockablePaneBase pane, bool floatPane)
		{
			
			if (pane.Closed)
				return;
			
			if (pane.IsUnpinned)
				return;

			// Only suspend and resume the layout if it is not already suspended.
			bool wasLayoutSuspended = this.IsLayoutSuspended;
			// Layout is suspended only if this call is the one that suspends it, so nested toggles
			// of child groups do not resume layout from inside the outer call.
			if (!wasLayoutSuspended)
				this.SuspendLayout();

            this.SuspendIsInViewEvents();

			try
			{
				DockableGroupPane groupPane = pane as DockableGroupPane;

				if (groupPane != null)
				{
					// A group is walked only if some control pane below it has a parent on the
					// requested side to return to.
					if ((floatPane && groupPane.HasControlPaneWithDockedParent) ||
						(!floatPane && groupPane.HasControlPaneWithFloatingParent))
					{
						// counter is the slot being read, while i only controls how many children
						// are visited. A control pane that moves back leaves this collection, so
						// the next child shifts into the same slot. A group child stays behind, so
						// counter steps past it.
						int counter = 0;
						for (int i = groupPane.Panes.Count - 1; i >= 0; i--)
						{
							DockablePaneBase child = groupPane.Panes[counter];
							if (child is DockableGroupPane)
								counter++;

							this.TogglePanes(child, floatPane);
						}
					}
				}
				else if (pane is DockableControlPane)
				{
					// A control pane is moved only if it has a remembered parent for the target
					// state. Otherwise it stays where it is.
					if (floatPane && pane.ParentFloating != null)
						this.MovePanes(pane, pane.ParentFloating, pane.ParentFloatingIndex, false);
					else if (!floatPane && pane.ParentDocked != null)
						this.MovePanes(pane, pane.ParentDocked, pane.ParentDockedIndex, false);
				}

				if (!wasLayoutSuspended)
					this.ResumeLayout();
			}
			finally
			{
				// IsInView events are always resumed, even if a move throws. Layout is resumed
				// only on the normal path inside try.
				this.ResumeIsInViewEvents( true );
			}
		}

		#endregion //TogglePanes

		#region DoesPaneHaveFloatingParent
		/// <summary>
		/// Returns true when paneToCheck is a different pane from pane and both have the same
		/// ParentFloating. The same object gives false. pane must be a DockablePaneBase for the
		/// cast to succeed.
		/// </summary>
		private bool DoesPaneHaveFloatingParent(DockablePaneBase paneToCheck, Object pane)
		{
			if ((object)paneToCheck == pane)
				return false;

			if (paneToCheck.ParentFloating == ((DockablePaneBase)pane).ParentFloating)
				return true;

			return false;
		}
		#endregion //DoesPaneHaveFloatingParent

		#region FloatPane
		
		/// <summary>
		/// Floats the supplied pane.
		/// </summary>
		/// <param name="pane">The pane to float</param>
		/// <param name="toggleState">Attempt to return to the previous floating state</param>
		/// <param name="bounds">The new bounds of the floating area</param>
		internal void FloatPane(DockablePaneBase pane, bool toggleState, Rectangle bounds)
		{
            // Unpinned and closed panes can't be floated.
			if (pane.Closed)
				return;
			// Closed and unpinned panes are ignored rather than rejected, so callers get no
			// exception for them.
			if (pane.IsUnpinned)
				return;

			// Make sure the dockable control pane is not an active MDI child.
			//
			if ( pane is DockableControlPane && ((DockableControlPane)pane).IsMdiChild )
				((DockableControlPane)pane).IsMdiChild = false;

			DockableGroupPane groupPane = pane as DockableGroupPane;

			// Store the current index of the pane in its parent
			pane.StoreCurrentIndexes();

			// If the group pane doesn't contain any control panes throw an exception.
			//
			if ( null != groupPane && ! groupPane.HasChildControlPane( true ) )
				throw new NotSupportedException( SR.GetString( "LE_V2_Exception_47" ) );
            
            // Calculate the toggleState
			if (toggleState && groupPane != null && !groupPane.HasControlPaneWithFloatingParent)
				toggleState = false;
			if (pane is DockableControlPane && ((DockableControlPane)pane).ParentFloating == null)
				toggleState = false;
			
            this.SuspendIsInViewEvents();

			try
			{
				// The toggle runs first. Afterwards a new floating dock area is built only if
				// toggling was not possible, or if the group still holds control panes that had no
				// floating parent to return to.
				if (toggleState)
					this.TogglePanes(pane, true);

                if ( !toggleState || ( groupPane != null && groupPane.HasControlPaneWithoutFloatingParent ) )
				{
					DockAreaPane dockArea;
					if ( groupPane != null )
					{
                        dockArea = new DockAreaPane( DockedLocation.Floating );
                        
                        // A floated group becomes the new dock area, which copies the group's
                        // properties, and the group's children are moved into it in original
                        // order.
                        dockArea.InitializeFrom( pane, PropertyCategories.All );
                        
                        dockArea.AutomaticallyGenerated = true;
						
						// Navigate in the reverse order.
						// 
						for (int i = groupPane.Panes.Count - 1; i >= 0; i--)
						{
							DockablePaneBase paneToMove = groupPane.Panes[i];
							this.MovePanes(paneToMove, (DockableGroupPane)dockArea, 0, false);
						}
					}
					else
					{
                        dockArea = new DockAreaPane( DockedLocation.Floating );
                        
                        dockArea.AutomaticallyGenerated = true;

                        // A single pane takes its new area's properties from its current parent
                        // when it has one. It is moved in at index 0, which is the only slot in an
                        // empty area.
                        if ( null != pane.Parent )
                            dockArea.InitializeFrom( pane.Parent, PropertyCategories.All );

						this.MovePanes(pane, (DockableGroupPane)dockArea, 0, false);
					}

					// Only the bounds' location and size are used, for the new area's floating
					// position and size. When toggling alone handled the pane, bounds are ignored.
					dockArea.FloatingLocation = bounds.Location;
					dockArea.Size = bounds.Size;

					this.DockAreas.Add(dockArea);
				}

				// Runs in every case, toggled or not, to discard dock areas left empty by the
				// moves.
				this.RemoveUnreferencedDockAreas();
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}
		#endregion //FloatPane
   
		#region DockPane

		/// <summary>
		/// Docks a pane into a new dock area on the given side. index is the position of the new
		/// area in DockAreas. Unlike the overload below, it neither skips closed or unpinned panes
		/// nor records the pane's current indexes first.
		/// </summary>
		internal void DockPane(DockablePaneBase pane, DockedSide side, int index, Size size)
		{
			DockAreaPane newDockArea = null;
			DockableGroupPane groupPane = pane as DockableGroupPane;
			DockedLocation location = DockAreaPane.DockedSideToDockedLocation(side);

			this.SuspendIsInViewEvents();

			try
			{
				if ( null != groupPane )
				{
					newDockArea = new DockAreaPane( location );

					newDockArea.InitializeFrom( pane, PropertyCategories.All );

					newDockArea.AutomaticallyGenerated = true;

					// A group's children are moved into the new area from last to first at index
					// 0, so they keep their order.
					for ( int i = groupPane.Panes.Count - 1; i >= 0; i-- )
					{
						DockablePaneBase paneToMove = groupPane.Panes[i];
						this.MovePanes(paneToMove, (DockableGroupPane)newDockArea, 0, false);
					}
				}
				else
				{
					newDockArea = new DockAreaPane( location );

					newDockArea.AutomaticallyGenerated = true;

					// A single pane's new area copies the properties of the pane's current parent,
					// if there is one, before the pane is moved in.
					if ( null != pane.Parent )
						newDockArea.InitializeFrom( pane.Parent, PropertyCategories.All );

					this.MovePanes(pane, (DockableGroupPane)newDockArea, index, false);
				}

				newDockArea.Size = size;
				// The new area is inserted at the requested index instead of being appended.
				this.DockAreas.Insert(newDockArea, index);

				this.RemoveUnreferencedDockAreas();
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}
		}

		/// <summary>
		/// Docks a pane on the given side and returns the dock area created for it. It returns null
		/// if the pane is closed or unpinned, or if toggling returned every pane to a previous
		/// docked parent and no new area was needed.
		/// </summary>
		internal DockAreaPane DockPane(DockablePaneBase pane, bool toggleState, DockedSide side, Size size)
		{
            // Unpinned and closed panes can't be docked.
            // 
			if (pane.Closed)
				return null;
            if (pane.IsUnpinned)
                return null;

			// Indexes are recorded before anything moves, as in FloatPane.
			pane.StoreCurrentIndexes();

            // If the supplied has no control pane child panes, then throw an exception.
            // 
			DockableGroupPane groupPane = pane as DockableGroupPane;
            if (null != groupPane && !groupPane.HasChildControlPane(true))
                throw new NotSupportedException(SR.GetString("LE_V2_Exception_47"));
            
            // Check if toggling the pane state is possible.
            // 
			if (toggleState && groupPane != null && !groupPane.HasControlPaneWithDockedParent)
				toggleState = false;
			if (pane is DockableControlPane && ((DockableControlPane)pane).ParentDocked == null)
				toggleState = false;
			
            this.SuspendIsInViewEvents();

			DockAreaPane newDockArea = null;
			try
			{
				if (toggleState)
					this.TogglePanes(pane, false);

				// After a toggle, a new area is still created if the group contains control panes
				// that had no docked parent to return to. Those panes end up in it.
				if (!toggleState || (groupPane != null && groupPane.HasControlPaneWithoutDockedParent))
				{
					// Create a dock area to contain the supplied pane at the supplied side.
					DockedLocation location = DockAreaPane.DockedSideToDockedLocation(side);
					if ( null != groupPane )
					{
                        newDockArea = new DockAreaPane( location );
                        
                        newDockArea.InitializeFrom( pane, PropertyCategories.All );
                        
                        newDockArea.AutomaticallyGenerated = true;
						
						// Navigate in the reverse order.
						// 
						for ( int i = groupPane.Panes.Count - 1; i >= 0; i-- )
						{
							DockablePaneBase paneToMove = groupPane.Panes[i];
							this.MovePanes(paneToMove, (DockableGroupPane)newDockArea, 0, false);
						}
					}
					else
					{
                        newDockArea = new DockAreaPane( location );
                        
                        newDockArea.AutomaticallyGenerated = true;

                        if ( null != pane.Parent )
                            newDockArea.InitializeFrom( pane.Parent, PropertyCategories.All );

						this.MovePanes(pane, (DockableGroupPane)newDockArea, 0, false);
					}
					
					// The new area is appended to DockAreas. The other overload inserts it at a
					// given index instead.
					newDockArea.Size = size;
					this.DockAreas.Add(newDockArea);
				}
				
				this.RemoveUnreferencedDockAreas();
			}
			finally
			{
				this.ResumeIsInViewEvents( true );
			}

			// newDockArea stays null when only the toggle ran, so callers must handle a null
			// result.
			return newDockArea;
		}
		#endregion DockPane
    }
}
