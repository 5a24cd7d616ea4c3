/*
 * Implements the navigator window, a popup that lists the manager's control panes and, for an MDI
 * host, its visible MDI child forms, and activates the chosen item. A per-thread
 * MessageFilterManager watches for Ctrl+Tab key-downs and asks the first registered manager that
 * can show a navigator to do so through ShowNavigatorInternal. ShowNavigatorInternal fires
 * BeforeNavigatorDisplayed, then CreateNavigatorForm fills two value lists, fires
 * InitializeNavigatorItem for each entry and centres the form over the host within one screen.
 * When the form closes, its handlers are detached, the images gathered in IconImagesAndStreamsList
 * are disposed and AfterNavigatorClosed fires; an activated item is processed later through
 * BeginInvoke.
 */
#region Using directives

using Infragistics.Shared;
using Infragistics.Win;
using System;

using System.Drawing.Design;
using System.Security.Permissions;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;

using Infragistics.Win.UltraWinDock.Design;

#endregion Using directives

namespace Infragistics.Win.UltraWinDock
{
	public partial class UltraDockManager : UltraComponentControlManagerBase, IUltraLicensedComponent, ISupportInitialize, ISerializable, IDeserializationCallback, IImageListProvider
	{
        #region Class: MessageFilterManager

        private class MessageFilterManager : IMessageFilter
		{
			#region Variables

            /// <summary>
            /// Thread-static, so each thread lazily gets its own instance from Instance, with its
            /// own manager list and filter registration.
            /// </summary>
            [ThreadStatic]
            static private MessageFilterManager instance = null;

			private System.Collections.ArrayList	managerList				= null;
			private bool							isMessageFilterActive	= false;

			#endregion Variables

			#region Constructor

			private MessageFilterManager()
			{
			}
			#endregion Constructor
	
			#region Instance

			static private MessageFilterManager Instance
			{
				get
				{
                    if (instance == null)
                        instance = new MessageFilterManager();
					return instance;
				}
			}

			#endregion Instance
	
			#region Static Methods

			/// <summary>
			/// Static entry points that route to the current thread's instance.
			/// </summary>
			static internal void AddManager(UltraDockManager manager)
			{
                MessageFilterManager.Instance.AddDockManager(manager);
			}

			static internal void RemoveManager(UltraDockManager manager)
			{
				MessageFilterManager.Instance.RemoveDockManager(manager);
			}

			#endregion Static Methods
	
			#region Member Methods

			/// <summary>
			/// Adds the manager at most once and registers the filter on the first add; if
			/// registration throws, isMessageFilterActive stays false and the next add tries again.
			/// </summary>
			private void AddDockManager(UltraDockManager manager)
			{
				if (this.managerList == null)
					this.managerList = new System.Collections.ArrayList(3);

				// we disallow duplicates
				if (this.managerList.Contains(manager) == false)
					this.managerList.Add(manager);

				if (false == this.isMessageFilterActive)
				{
					try
					{
						SecurityPermission sp = new SecurityPermission(
							System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode );
						// Asserting unmanaged-code permission lets the registration pass a code
						// access security demand even when callers further up the stack lack it;
						// any exception is swallowed, with a Debug.Assert in debug builds.
						sp.Assert( );

						Infragistics.Win.Utilities.AddMessageFilter( this );
						this.isMessageFilterActive = true;
					}
					catch 
					{ 
						Debug.Assert( false );
					}
				}
			}

			/// <summary>
			/// The filter is unregistered only once the last manager is gone; removing a manager
			/// that was never added leaves both the count and the registration unchanged.
			/// </summary>
			private void RemoveDockManager(UltraDockManager manager)
			{
				if ( this.managerList == null || this.managerList.Count == 0 )
					return;

				this.managerList.Remove( manager );

				if ( this.isMessageFilterActive && this.managerList.Count == 0 )
				{
                    // Guard against security exceptions raised in a restricted environment.
                    try
                    {
                        SecurityPermission sp = new SecurityPermission(
                            System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                        sp.Assert();

                        Infragistics.Win.Utilities.RemoveMessageFilter(this);
                        this.isMessageFilterActive = false;
                    }
                    catch
                    {
                        Debug.Assert(false);
                    }
				}
			}
			#endregion Member Methods

			#region IMessageFilter Members

			/// <summary>
			/// Lets every message through except a Tab key-down with Ctrl held. If any registered
			/// manager is already showing its navigator, the key is left alone for that window.
			/// Otherwise the first manager in registration order whose CanShowNavigator is true
			/// opens its navigator, passing whether Shift is held, and the message is consumed by
			/// returning true.
			/// </summary>
			bool IMessageFilter.PreFilterMessage(ref Message msg)
			{
				if (this.managerList == null || this.managerList.Count == 0)
					return false;
				bool controlKeyDown = ((Control.ModifierKeys & Keys.Control) != 0);

				// WM_KEYDOWN
				if (0x100 == msg.Msg && (int)Keys.Tab == (int)msg.WParam)
				{
					if (controlKeyDown)
					{
						UltraDockManager manager = null;
						for (int i = 0; i < this.managerList.Count; i++)
						{
							manager = this.managerList[i] as UltraDockManager;
							if ( manager.isShowingNavigator )
								return false;
						}
						for (int i = 0; i < this.managerList.Count; i++)
						{
							manager = this.managerList[i] as UltraDockManager;
							if (manager.CanShowNavigator)
							{
								bool isShiftDown = ((Control.ModifierKeys & Keys.Shift) != 0);
								manager.ShowNavigatorInternal(true, isShiftDown);
								return true;
							}
						}
					}
				}
				return false;
			}

			#endregion
		}

		#endregion Class: MessageFilterManager

		#region Class: MdiTabStopHelper

		/// <summary>
		/// Turns off TabStop on every MDI child except the active one, keeping each old value keyed
		/// by form so Restore can put it back. PrepareTabStops returns null for a null or non-MDI
		/// form, so its result needs a null check.
		/// </summary>
		private class MdiTabStopHelper
		{
			private Form mdiForm;
			private Hashtable oldTabStops;

			private MdiTabStopHelper(Form mdiForm)
			{
				this.mdiForm = mdiForm;

				Form[] children = mdiForm.MdiChildren;
				this.oldTabStops = new Hashtable(children.Length);

				for (int i = 0; i < children.Length; i++)
				{
					Form child = children[i];
					if (child != mdiForm.ActiveMdiChild)
					{
						this.oldTabStops.Add(child, child.TabStop);
						child.TabStop = false;
					}
				}
			}

			internal static MdiTabStopHelper PrepareTabStops(Form mdiForm)
			{
				if (mdiForm != null && mdiForm.IsMdiContainer)
					return new MdiTabStopHelper(mdiForm);

				return null;
			}

			public void Restore()
			{
				IDictionaryEnumerator enumerator = this.oldTabStops.GetEnumerator();
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Key;
					bool tabStop = (bool)enumerator.Value;

					// Forms disposed since PrepareTabStops ran are skipped; the rest get their
					// saved TabStop back.
					if (!form.Disposing && !form.IsDisposed)
						form.TabStop = tabStop;
				}
			}
		}

		#endregion Class: MdiTabStopHelper

		#region MenuItemInfo

		private struct MenuItemInfo
		{
			public MenuItemAction action;
			public DockablePaneBase pane;

			internal MenuItemInfo(DockablePaneBase pane, MenuItemAction action)
			{
				this.action = action;
				this.pane = pane;
			}
		}

		#endregion // MenuItemInfo

		#region MenuItemAction

		private enum MenuItemAction
		{
			Hide = 0,
			Float = 1,
			AutoHide = 2,
			Activate = 3,
			MdiChild = 4,
		}

		#endregion // MenuItemAction

		#region Delegates

		private delegate bool DoesPaneMeetCriteria(DockablePaneBase pane, object criteria);

		internal delegate bool FindElementHandler(Control control, UIElement element, Point pt);

		#endregion // Delegates

		#region Internal Implementation

        #region CreateNavigatorForm

        /// <summary>
        /// Returns null when there is neither a navigable pane nor a visible MDI child, so callers
        /// must check the result before showing it. Pane items carry the pane as their data value
        /// and MDI items carry the form, each with a NavigatorItemDescriptionInfo tag built from
        /// its text and tooltip.
        /// </summary>
        private NavigatorForm CreateNavigatorForm( bool userRequested, bool isShiftKeyDown )
        {
            ArrayList appearancesWithNullImages = new ArrayList( );
            int maxImageSize = 0;

            ValueList paneList = new ValueList( );
			
			for ( int i = 0; i < this.ControlPanes.Count; i++ )
			{
				DockableControlPane pane = this.ControlPanes[i];

				if ( pane.ShowInNavigator == false )
					continue;

				ValueListItem item = paneList.ValueListItems.Add(pane, pane.Text);

				item.Tag = new NavigatorItemDescriptionInfo( pane.Text, pane.ToolTipCaption );

				Image image = this.GetTabImageFromPane( pane );
				item.Appearance.Image = image;
 
				// maxImageSize ends up as the width of the widest pane image, and imageless
				// appearances are collected for the padding step below.
				if ( null != image )
					maxImageSize = Math.Max( image.Width, maxImageSize );
				else
					appearancesWithNullImages.Add( item.Appearance );

				InitializeNavigatorItemEventArgs e = new InitializeNavigatorItemEventArgs( item, false );
				this.FireEvent( DockManagerEventIds.InitializeNavigatorItem, e );
			}
            
			// Create an empty image for the panes without an image so that all items have images
            // resulting in all items having label child element whose left is offsetted by the same amount.
            //
            if ( maxImageSize > 0 && appearancesWithNullImages.Count > 0 )
            {
                // A transparent bitmap as wide as the widest pane image and one pixel high; with
                // pane images 16 and 24 wide, each imageless pane gets a 24x1 placeholder. It is
                // added to IconImagesAndStreamsList so the close handler disposes it. Only pane
                // items are padded, not MDI items.
                Bitmap emptyImage = new Bitmap( maxImageSize, 1 );
                Graphics g = Graphics.FromImage( emptyImage );
                g.Clear( Color.Transparent );
                g.Dispose( );

                this.IconImagesAndStreamsList.Add( emptyImage );
                for ( int i = 0; i < appearancesWithNullImages.Count; i++ )
                {
                    Infragistics.Win.Appearance appearance = appearancesWithNullImages[i] as Infragistics.Win.Appearance;                    
                    appearance.Image = emptyImage;
                }
            }

            ValueList mdiChildList = null;

			if (this.HostControl is Form && ((Form)this.HostControl).IsMdiContainer)
			{
				mdiChildList = new ValueList( );

				MdiClient mdiClient = GetMdiClient(this.HostControl as Form);
				Win.UltraWinTabs.ITabbedMdiManager tabbedMdiManager = Win.UltraWinTabs.MdiParentManager.GetTabbedMdiManager(this.HostControl as Form);

				// A tabbed MDI manager that is disabled is treated as absent, so text and images
				// come from the child form or its pane instead.
				if (tabbedMdiManager != null && tabbedMdiManager.Enabled == false)
					tabbedMdiManager = null;

				// With no MdiClient the bound is zero and the loop does not run; hidden children
				// and non-form controls are skipped.
				for (int j = 0; j < (mdiClient == null ? 0 : mdiClient.Controls.Count); j++)
				{
					Form mdiChildForm = mdiClient.Controls[j] as Form;
					if (mdiChildForm != null
						&& mdiChildForm.Visible)
					{
						string formText = null;
						string formToolTipText = null;
						Image formImage = null;

						if (null != tabbedMdiManager)
						{
							formText = tabbedMdiManager.GetFormText(mdiChildForm);
							formToolTipText = tabbedMdiManager.GetFormToolTipText(mdiChildForm);
							formImage = tabbedMdiManager.GetFormImage(mdiChildForm);
						}
						else
						{
							// Without a tabbed MDI manager, a child that hosts a pane takes the
							// pane's text, tooltip and tab image; any other child uses its own
							// Text, no tooltip, and an image from CreateFormIconImage.
							MdiChildFormBase mdiChild = mdiChildForm as MdiChildFormBase;
							if (mdiChild != null && mdiChild.Pane != null)
							{
								formText = mdiChild.Pane.Text;
								formToolTipText = mdiChild.Pane.ToolTipCaption;
								formImage = GetTabImageFromPane(mdiChild.Pane);
							}
							else
							{
								formText = mdiChildForm.Text;
								formImage = CreateFormIconImage(mdiChildForm);
							}
						}
						ValueListItem item = mdiChildList.ValueListItems.Add(mdiChildForm, formText);
						item.Tag = new NavigatorItemDescriptionInfo(formText, formToolTipText);

						item.Appearance.Image = formImage;

						InitializeNavigatorItemEventArgs e = new InitializeNavigatorItemEventArgs(item, true);
						this.FireEvent(DockManagerEventIds.InitializeNavigatorItem, e);
					}
				}
			}

			// mdiChildList stays null for a host that is not an MDI container, so either a null
			// list or an empty one counts as having no MDI items.
			if (paneList.ValueListItems.Count == 0)
            {
                if ( mdiChildList == null || mdiChildList.ValueListItems.Count == 0 )
				    return null; 
            }

            UIElementButtonStyle btnStyle = UIElementButtonStyle.Default;
            WindowStyle windowStyle = this.WindowStyleResolved;
            // The Office2003, VisualStudio2005 and Office2007 window styles map to their
            // hot-button styles; every other style keeps Default.
            if ( windowStyle == WindowStyle.Office2003 )
                btnStyle = UIElementButtonStyle.Office2003HotButton;
            else if ( windowStyle == WindowStyle.VisualStudio2005 )
                btnStyle = UIElementButtonStyle.VisualStudio2005HotButton;
            else if ( windowStyle == WindowStyle.Office2007 )
                btnStyle = UIElementButtonStyle.Office2007HotButton;

            Form hostForm = this.HostControl as Form;
            Form activeMdiChild = null;
            if ( null != hostForm && hostForm.IsMdiContainer )
                activeMdiChild = hostForm.ActiveMdiChild;

            NavigatorForm result = new NavigatorForm( this, userRequested, paneList, mdiChildList, this.NavigatorSettings, (DockablePaneBase)this.ActivePane, activeMdiChild, btnStyle, isShiftKeyDown );
            result.Owner = this.FindHostForm( );
            result.Closed += new EventHandler(this.OnNavigatorFormClosed);
            result.SelectedIndexChanged += new EventHandler(this.OnNavigatorFormSelectedIndexChanged);
            result.SelectedItemActivated += new EventHandler(this.OnNavigatorFormSelectedItemActivated);


            if ( null != this.HostControl )
            {
                // The host rectangle starts from Location and Size; only a UserControl host has it
                // mapped with RectangleToScreen, and other hosts use it unchanged.
                Rectangle rect = new Rectangle( this.HostControl.Location, this.HostControl.Size );

                if ( this.HostControl is System.Windows.Forms.UserControl )
                {
                    rect = this.HostControl.RectangleToScreen( rect );
                }

                // If the host control spans multiple screens, use the screen that contains
                // the larger portion of the host control so that the form doesn't end up
                // spanning multiple screens.
                // 
                Screen scr = Infragistics.Win.Utilities.ScreenFromRectangle( rect );
                Rectangle visibleArea;
                // When the host lies wholly outside the screen's working area, the full screen
                // bounds are used instead.
                if ( Rectangle.Intersect( rect, scr.WorkingArea ).IsEmpty )
                    visibleArea = scr.Bounds;
                else
                    visibleArea = scr.WorkingArea;

                Rectangle intersectRect = Rectangle.Intersect( rect, visibleArea );

                // Centres the form over the visible part of the host, clamps it to the left and
                // top edges, then pushes it back from the right and bottom edges. Example: with a
                // visible area 0 to 1280 wide, the host portion centred at 1200 and a form 400
                // wide, left starts at 1000; the right edge at 1400 exceeds 1280 by 120, so left
                // becomes 880.
                int leftDelta = Math.Max( visibleArea.Left,
                    intersectRect.Left + intersectRect.Width / 2 - result.Width / 2 );

                if ( leftDelta + result.Width > visibleArea.Right )
                    leftDelta -= leftDelta + result.Width - visibleArea.Right;

                int topDelta = Math.Max( visibleArea.Top,
                    intersectRect.Top + intersectRect.Height / 2 - result.Height / 2 );

                if ( topDelta + result.Height > visibleArea.Bottom )
                    topDelta -= topDelta + result.Height - visibleArea.Bottom;

                result.Location = new Point( leftDelta, topDelta ); 
            }

            return result;
        }

        #endregion // CreateNavigatorForm
        
        #region DestroyNavigatorForm

        /// <summary>
        /// Detaches the three handlers before Dispose so nothing the form raises while being torn
        /// down reaches this manager, then clears the field; does nothing when no form exists.
        /// </summary>
        private void DestroyNavigatorForm( )
        {
            if ( null == this.navigatorForm )
                return;

            this.navigatorForm.Closed -= new EventHandler( this.OnNavigatorFormClosed );
            this.navigatorForm.SelectedIndexChanged -= new EventHandler(this.OnNavigatorFormSelectedIndexChanged);
            this.navigatorForm.SelectedItemActivated -= new EventHandler(this.OnNavigatorFormSelectedItemActivated);

            this.navigatorForm.Dispose( );
            this.navigatorForm = null;
        }

        #endregion // DestroyNavigatorForm

        #region DisposeFormIconImagesAndStreams

        private void DisposeFormIconImagesAndStreams( )
        {
            if ( null == this.iconImagesAndStreamsList )
                return;

            // Walks from the end so that removing each entry does not shift the ones still to
            // visit; images are disposed, streams closed, and anything else is just dropped.
            for ( int i = this.IconImagesAndStreamsList.Count - 1; i >= 0; i-- )
            {
                object o = this.IconImagesAndStreamsList[i];
                this.IconImagesAndStreamsList.Remove( o );

                Image image = o as Image;
                if ( null != image )
                {
                    image.Dispose( );
                }
                else
                {
                    Stream stream = o as Stream;
                    if ( null != stream )
                        stream.Close( );
                }

                o = null;
            }
        }

        #endregion // DisposeFormIconImagesAndStreams

		#region FindHostForm

		private System.Windows.Forms.Form FindHostForm( )
		{
			// A null host gives null, a Form host is its own host form, and any other host is
			// resolved through Utilities.FindForm.
			if ( null == this.HostControl || this.HostControl is System.Windows.Forms.Form )
				return this.HostControl as System.Windows.Forms.Form;

			return Utilities.FindForm( this.HostControl );
		}
		#endregion // FindHostForm

        #region GetMdiClient

        private static MdiClient GetMdiClient( Form form )
		{
			if ( null == form )
				return null;

			MdiClient result = null;
			// Returns the first MdiClient among the form's direct child controls, or null if it
			// has none.
			foreach ( Control f in form.Controls )
			{
				if ( f is MdiClient )
				{
					result = f as MdiClient;
                    break;
				}
			}

			return result;
		}

        #endregion // GetMdiClient

        #region GetTabImageFromPane

        private Image GetTabImageFromPane( DockablePaneBase pane )
        {
            if ( null == pane )
                return null;

            AppearanceData data = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.Image;

			// Only the Image property is requested, so the resolve fills just that part of the tab
			// appearance; the image is then looked up with this manager's ImageList.
			pane.SettingsResolved.ResolveTabAppearance(ref data, ref requestedProps);

			return data.GetImage( this.ImageList );
        }

        #endregion // GetTabImageFromPane

        #region IconImagesAndStreamsList

        private System.Collections.ArrayList IconImagesAndStreamsList
        {
            get
            {
                if ( null == this.iconImagesAndStreamsList )
                    this.iconImagesAndStreamsList = new System.Collections.ArrayList( );

                return this.iconImagesAndStreamsList;
            }
        }

        #endregion // IconImagesAndStreamsList

        #region NavigatorSettings
        
        /// <summary>
        /// Determines navigator form properties.
        /// </summary>
        [LocalizedDescription("LD_UltraDockManager_P_NavigatorSettings")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        public NavigatorSettings NavigatorSettings
        {
            get
            {
                // Created on first access, bound to this manager and hooked to
                // SubObjectPropChangeHandler, so HasNavigatorSettings returns true from then on.
                if ( null == this.navigatorSettings )
                {
                    this.navigatorSettings = new NavigatorSettings( );
                    this.navigatorSettings.InitControl( this );
                    this.navigatorSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.navigatorSettings;
            }
        }

        /// <summary>
        /// Indicates whether the settings object has been created and is not null.
        /// </summary>
        /// <remarks>
        /// <p class="body">A true return value indicates that accessing the Settings property will return a newly instantiated object as the object's properties have been altered.</p>
        /// </remarks>
        /// <seealso cref="NavigatorSettings"/>
        [Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasNavigatorSettings
        {
            get { return (null != this.navigatorSettings); }
        }

		#region ShouldSerializeNavigatorSettings

		/// <summary>
		/// ShouldSerialize method for the NavigatorSettings property
		/// </summary>
		protected bool ShouldSerializeNavigatorSettings( )
		{
			// Reading NavigatorSettings here creates the settings object when none exists yet.
			return this.NavigatorSettings.ShouldSerialize( );
		}
		#endregion //ShouldSerializeNavigatorSettings
		
		#region ResetNavigatorSettings

		/// <summary>
		/// Resets the NavigatorSettings property to it's default values. For boolean properties, the default is
		/// false, and for value type properties (enumerations), the default is the zero value.  For any
		/// properties that return objects, the object's reset method will be invoked.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNavigatorSettings( )
		{
			// Without settings there is nothing to reset, so no object is created.
			if ( this.HasNavigatorSettings )
				this.navigatorSettings.Reset( );
		}
		#endregion //ResetNavigatorSettings
		
		#endregion  // NavigatorSettings
		
		#region OnNavigatorFormClosed

		/// <summary>
		/// Clears isShowingNavigator first so the message filter and ShowNavigatorInternal accept
		/// the next request, disposes the form and only then the images and streams it displayed,
		/// and finally fires AfterNavigatorClosed.
		/// </summary>
		private void OnNavigatorFormClosed( object sender, System.EventArgs e )
        {
            this.isShowingNavigator = false;
            this.DestroyNavigatorForm( );
            this.DisposeFormIconImagesAndStreams( );

            this.FireEvent( DockManagerEventIds.AfterNavigatorClosed, AfterNavigatorClosedEventArgs.Instance );
        }
        
		#endregion //OnNavigatorFormClosed

        #region OnNavigatorFormSelectedIndexChanged

        private void OnNavigatorFormSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ValueListItem selItem = this.navigatorForm.SelectedItem;
            if ( null == selItem )
                return;

            NavigatorItemDescriptionInfo descrInfo = selItem.Tag as NavigatorItemDescriptionInfo;
            if ( null == descrInfo )
                return;

            // The description event fires at most once per item per navigator form, and only while
            // the description area is shown; its second argument is true for MDI child items.
            // Setting HasFinalValues stops repeat firings on later selections.
            if ( false == descrInfo.HasFinalValues && this.NavigatorSettings.ShowDescriptionArea)
            {
                InitializeNavigatorItemDescriptionEventArgs e2 =
                    new InitializeNavigatorItemDescriptionEventArgs( selItem, false == this.navigatorForm.IsSelectedItemInPaneList );

                this.FireEvent( DockManagerEventIds.InitializeNavigatorItemDescription, e2 );
                descrInfo.HasFinalValues = true;
            }
        }
        #endregion // OnNavigatorFormSelectedIndexChanged
        
        #region OnNavigatorFormSelectedItemActivated

        private void OnNavigatorFormSelectedItemActivated(object sender, System.EventArgs e)
        {
            // The selection is read before Close because closing runs OnNavigatorFormClosed, which
            // disposes the form and nulls navigatorForm.
            ValueListItem selItem = this.navigatorForm.SelectedItem;

            bool selItemInPaneList = this.navigatorForm.IsSelectedItemInPaneList;

            if ( null != this.navigatorForm )
                this.navigatorForm.Close( );

            // BeginInvoke defers activation until the close has finished and the host's message
            // queue reaches the call; with no host handle, the selection is dropped.
            if ( null != this.HostControl && this.HostControl.IsHandleCreated )
				this.HostControl.BeginInvoke( new ProcessNavigatorItemActivationHandler( this.ProcessNavigatorItemActivationAsync ), new object[] {
					selItem,
					selItemInPaneList	} );
        }

        #endregion // OnNavigatorFormSelectedItemActivated

		#region ProcessNavigatorItemActivationAsync

		delegate void ProcessNavigatorItemActivationHandler( ValueListItem selectedItem, bool isSelectedItemInPaneList );
		private void ProcessNavigatorItemActivationAsync( ValueListItem selectedItem, bool isSelectedItemInPaneList )
        {
            if ( null != selectedItem )
            {
                if ( isSelectedItemInPaneList )
                {
                    DockablePaneBase pane = selectedItem.DataValue as DockablePaneBase;

                    // The pane is activated only if it still belongs to ControlPanes when the
                    // deferred call runs.
                    if ( this.ControlPanes.Contains( pane ) )
						pane.Activate( );
                }
                else
                {
                    Form form = selectedItem.DataValue as Form;

					MdiClient mdiClient = GetMdiClient( this.HostControl as Form );
					// Likewise, the form must still be a child of the MdiClient at that point.
					if ( mdiClient != null && mdiClient.Controls.Contains( form ) )
					{
						// If the form was not visible, then we must first activate it so it becomes 
						// the active form. Not doing so can lead to a situation where the form will
						// be made active but may fail at being the active mdi child.
						// 
						Utilities.ActivateForm( form );

						// We need to make sure that we reset the keyboard events for this control.
						// otherwise, we won't get the keypress events.
						Form hostForm = this.HostControl as Form;
						if (hostForm != null)
							Utilities.SetActiveControl(hostForm, form);
					}
                }
            }
        }

        #endregion // ProcessNavigatorItemActivationAsync

		#region RemoveMessageFilter

		private void RemoveMessageFilter()
		{
			// Exceptions from removal are swallowed, leaving messageFilterActive true.
			if (this.messageFilterActive)
			{
				try
				{
					MessageFilterManager.RemoveManager(this);
					this.messageFilterActive = false;
				}
				catch { }
			}
		}

		#endregion RemoveMessageFilter

		#region ShowNavigator

		/// <summary>
		/// Displays navigator dialog wnich enables the user to navigate between different panes.
		/// </summary>
		public void ShowNavigator( )
		{
			this.ShowNavigatorInternal(false, false);
		}

        private void ShowNavigatorInternal(bool userRequested, bool isShiftKeyDown)
        {
            // Does nothing while a navigator is showing, and destroys any leftover form first.
            // Handlers of BeforeNavigatorDisplayed may cancel, and if CreateNavigatorForm finds
            // nothing to list, no form is shown and isShowingNavigator stays false.
            if ( true == this.isShowingNavigator )
                return;

            if ( null != this.navigatorForm )
                this.DestroyNavigatorForm( );

            BeforeNavigatorDisplayedEventArgs e = new BeforeNavigatorDisplayedEventArgs( );

            this.FireEvent( DockManagerEventIds.BeforeNavigatorDisplayed, e );

            if ( e.Cancel )
                return;

            this.navigatorForm = this.CreateNavigatorForm( userRequested, isShiftKeyDown );

            if ( null == this.navigatorForm )
                return;

            this.navigatorForm.Show( );
            this.isShowingNavigator = true;
        }

		#endregion // ShowNavigator


        #endregion // Internal Implementation


    }
}
