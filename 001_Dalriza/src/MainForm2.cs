using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dalriza.Common.Win32;
using Commands = Dalriza.Achieve.Commands;
using DocumentViewContainerId = Dalriza.Achieve.Model.DocumentViewContainerId;
using GridCellNotificationImages = Dalriza.Achieve.MainForm.GridCellNotificationImages;

/// <summary>
/// This class is the main interface window. It is a MDI parent.
/// </summary>
public partial class MainForm2 : Assessment, IReminderTaskDisplay, IFindObjectSelector
{
	#region Construction & Destruction

	/// <summary>
	/// The command context used by default.
	/// </summary>
	[Browsable(false)]
	protected override long DefaultCommandContext
	{
		get
		{
			return 1L;
		}
	}

	/// <summary>
	/// Default constructor required for designer support.
	/// </summary>
	public MainForm2():base()
	{
		model = null;
		hideFormsBecauseMinimized = false;
		closing = false;
		lastWindowState = FormWindowState.Maximized;
		activePanel = null;
		layoutOffset = 0;
		ViewContext context = new ViewContext();
		CommonInitialization( context );
	}

	/// <summary>
	/// Constructor that accepts a view context to attach.
	/// </summary>
	public MainForm2( ViewContext context ):base()
	{
		model = null;
		hideFormsBecauseMinimized = false;
		closing = false;
		lastWindowState = FormWindowState.Maximized;
		activePanel = null;
		layoutOffset = 0;
		SyncItemRecord.Initialize();
		CommonInitialization( context );
	}

	/// <summary>
	/// Overridden to bring the window to the front before opening a window.
	/// </summary>
	/// <param name="item"></param>
	/// <returns></returns>
	public override Form DisplayViewContainer ( object item )
	{
		if ( this.Visible == false )
		{
			// Bring the app to the front
			GetRecord();
			if ( this.Visible == false )
				return null;
		}
		return base.DisplayViewContainer (item);
	}

	/// <summary>
	/// Sets the layout, limited to the range 0 to 9.
	/// </summary>
	/// <param name="layout"></param>
	public override void SetLayout ( int layout )
	{
		layoutOffset = Math.Max( 0, Math.Min( layout, 9 ) );
	}

	/// <summary>
	/// Shows the project in the tasks window.
	/// </summary>
	/// <param name="project"></param>
	public void ShowItem ( Project3 project )
	{
		MainToolbarForm frm = DisplayViewContainer( (int) DocumentViewContainerId.Tasks ) as MainToolbarForm;
		if ( frm != null )
			frm.GetChildView().SelectProject( project );
	}

	/// <summary>
	/// Returns the state reported by the week schedule window.
	/// </summary>
	/// <returns></returns>
	public bool GetRecordInformationForm()
	{
		WeekScheduleView view = DisplayViewContainer( (int) DocumentViewContainerId.WeekSchedule ) as WeekScheduleView;
		return view != null && view.IsScheduleActive();
	}

	/// <summary>
	/// Shows the project with the given id in the tasks window.
	/// </summary>
	/// <param name="id"></param>
	public void ShowItemById ( Guid id )
	{
		if ( RecordBase.IsValidId( id ) )
		{
			Project3 project = ((DataSetBase) GetModel().GetDataStore()).GetCache().GetProjects().Find( (object) id );
			ShowItem( project );
			return;
		}
		ShowItem( null );
	}

	/// <summary>
	/// Shows the item with the given id in the result areas window.
	/// </summary>
	/// <param name="id"></param>
	public void ShowResultAreaItem ( Guid id )
	{
		WishViewHost frm = DisplayViewContainer( (int) DocumentViewContainerId.ResultAreas ) as WishViewHost;
		if ( frm != null )
			frm.GetGridView().SelectById( id );
	}

	/// <summary>
	/// Shows the item with the given id in the projects window.
	/// </summary>
	/// <param name="id"></param>
	public void ShowProjectItem ( Guid id )
	{
		ToolbarHostForm2 frm = DisplayViewContainer( (int) DocumentViewContainerId.Projects ) as ToolbarHostForm2;
		if ( frm != null )
			frm.GetHostedView().SelectById( id );
	}

	/// <summary>
	/// Shows the item with the given id in the tasks window.
	/// </summary>
	/// <param name="id"></param>
	public void ShowTaskItemById ( Guid id )
	{
		MainToolbarForm frm = DisplayViewContainer( (int) DocumentViewContainerId.Tasks ) as MainToolbarForm;
		if ( frm != null )
			frm.GetChildView().SelectById( id );
	}

	/// <summary>
	/// Shows the project in the week schedule window.
	/// </summary>
	/// <param name="project"></param>
	public void ShowWeekScheduleItem ( Project3 project )
	{
		WeekScheduleView view = DisplayViewContainer( (int) DocumentViewContainerId.WeekSchedule ) as WeekScheduleView;
		if ( view != null )
			view.ShowScheduleItem( project, null );
	}

	/// <summary>
	/// Shows the task in the week schedule window.
	/// </summary>
	/// <param name="task"></param>
	public void ShowWeekScheduleTask ( TaskRecord task )
	{
		WeekScheduleView view = DisplayViewContainer( (int) DocumentViewContainerId.WeekSchedule ) as WeekScheduleView;
		if ( view != null )
			view.ShowScheduleItem( null, task );
	}

	/// <summary>
	/// Selects the given task in Achieve.
	/// </summary>
	/// <param name="id"></param>
	public virtual void DisplayReminderTasks ( object id )
	{
		if ( RecordBase.IsValidId ( id ) )
		{
			Project3 project = ((DataSetBase) model.GetDataStore()).GetCache().GetProjects().Find( id );
			if ( project != null )
			{
				this.ShowItem ( project );
			}
		}
	}

	/// <summary>
	/// Returns the image shown in grid cells for the notification.
	/// </summary>
	/// <param name="image"></param>
	/// <returns></returns>
	public Image GetGridCellImage ( GridCellNotificationImages image )
	{
		switch ( image )
		{
			case GridCellNotificationImages.Attachment:
				return notificationImageList.Images[0];
			case GridCellNotificationImages.Recurrence:
				return notificationImageList.Images[1];
			case GridCellNotificationImages.Notes:
				return notificationImageList.Images[2];
			case GridCellNotificationImages.Email:
				return notificationImageList.Images[3];
			case GridCellNotificationImages.Goal:
				return notificationImageList.Images[4];
			case GridCellNotificationImages.Dream:
				return notificationImageList.Images[5];
			default:
				return null;
		}
	}

	/// <summary>
	/// Shows the record in the master outline window.
	/// </summary>
	/// <param name="record"></param>
	public void ShowMasterOutlineObject ( RecordBase record )
	{
		ObjectFinderContainer container = DisplayViewContainer( (int) DocumentViewContainerId.MasterOutline ) as ObjectFinderContainer;
		if ( container != null )
			container.FinderView().ShowRecord( record );
	}

	/// <summary>
	/// Closes the window, storing whether the close is forced.
	/// </summary>
	/// <param name="force"></param>
	public override void Close ( bool force )
	{
		closing = force;
		base.Close( force );
	}

	/// <summary>
	/// Hides the window to the system tray.
	/// </summary>
	public void GetRecordId()
	{
		notifyIcon.Visible = true;
		Hide();
	}

	/// <summary>
	/// Shows the window in the foreground.
	/// </summary>
	public void GetRecord()
	{
		if ( GetModel().IsSessionLocked() )
			GetModel().UnlockSession();
		if ( !GetModel().IsSessionLocked() )
		{
			Visible = true;
			Activate();
			User32.SetForegroundWindow( this.Handle );
			if ( WindowState == FormWindowState.Minimized )
				WindowState = lastWindowState;
		}
	}

	/// <summary>
	/// Opens the window bound to the primary hot key and brings it to the front.
	/// </summary>
	public void GetDetailRecordCriteria()
	{
		if ( GetModel() != null )
		{
			if ( GetModel().IsSessionLocked() )
				GetModel().UnlockSession();
			if ( !GetModel().IsSessionLocked() )
			{
				OptionsForm2 of = new OptionsForm2 ( this, GetModel() );
				of.Show();
				User32.SetForegroundWindow( of.Handle );
				if ( primaryHotKey != null )
					primaryHotKey.Register( this );
			}
		}
	}

	/// <summary>
	/// Shows or hides today's time.
	/// </summary>
	public void GetMainDatabase()
	{
		if ( GetModel() != null )
		{
			if ( GetModel().IsSessionLocked() )
				GetModel().UnlockSession();
			if ( !GetModel().IsSessionLocked() )
			{
				GetModel().ShowHideTodaysTime();
				if ( secondaryHotKey != null )
					secondaryHotKey.Register( this );
			}
		}
	}

	/// <summary>
	/// Select and show the object, or the object that owns it if possible.
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="obj"></param>
	public void SelectFindObject ( object parent, object obj )
	{
		bool ok = false;
		IInformationFormHost annotation;
		annotation = obj as IInformationFormHost;
		if ( annotation == null )
			annotation = parent as IInformationFormHost;
		if ( annotation != null && annotation.CanDisplayInMainForm )
		{
			IFindObjectDisplay ivc = DisplayViewContainer ( annotation.FindDisplayViewContainerId ) as IFindObjectDisplay;
			if ( ivc != null )
			{
				ok = ivc.ShowFindObject ( annotation );
			}
			TaskRecord task = (object) annotation as TaskRecord;
			if ( ok == false && task != null )
			{
				ShowTaskItemById ( task.TaskId );
				ok = true;
			}
		}
		if ( ok == false )
		{
			SyncItemRecord.ShowMessage ( TextFormatter.Format( StringDecoder.DecodeString ( "\u0017;34\u001C5(7\u0005\u000F4;86?\u000E5\u001E3)*6;#\u001C34>\u001580?9." ), StringDecoder.DecodeString ( "" ) ), TextFormatter.Format( StringDecoder.DecodeString ( "" ), StringDecoder.DecodeString ( "" ) ), MessageBoxButtons.OK, MessageBoxIcon.Error );
		}
	}

	/// <summary>
	/// Opens the information form for the object.
	/// </summary>
	public void OpenFindObject ( object parent, object obj )
	{
		bool ok = false;
		IInformationFormHost annotation;
		annotation = obj as IInformationFormHost;
		if ( annotation == null )
			annotation = parent as IInformationFormHost;
		if ( annotation != null && annotation.CanOpenInformationForm )
		{
			object primaryKey;
			int InformationFormDetails;
			Type InformationFormType;
			annotation.GetInformationFormDetails ( out primaryKey, out InformationFormDetails, out InformationFormType );
			AppearanceStyles.OpenOrActivateForm ( GetModel(), InformationFormDetails, primaryKey, InformationFormType, false );
			ok = true;
		}
		if ( ok == false )
		{
			SyncItemRecord.ShowMessage ( TextFormatter.Format( StringDecoder.DecodeString ( "" ), StringDecoder.DecodeString ( "" ) ), TextFormatter.Format( StringDecoder.DecodeString ( "" ), StringDecoder.DecodeString ( "" ) ), MessageBoxButtons.OK, MessageBoxIcon.Error );
		}
	}

	/// <summary>
	/// Adds the window to the list of open windows.
	/// </summary>
	/// <param name="form"></param>
	protected static void RegisterInstance ( MainForm2 form )
	{
		if ( !openChildren.Contains( form ) )
			openChildren.Add( form );
	}

	/// <summary>
	/// Returns the layout name by command.
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	protected string GetCommandText ( Commands id )
	{
		return AppearanceStyles.GetLayoutName( id );
	}

	/// <summary>
	/// Overridden to set the plan of the day and show the quotes when shown.
	/// </summary>
	/// <param name="value"></param>
	protected override void SetVisibleCore (bool value)
	{
		base.SetVisibleCore (value);
		if ( value )
		{
			if ( GetModel().IsDefaultModel )
			{
				if ( GetModel().IsPlanOfTheDayActive() == false )
					GetModel().PlanOfTheDaySet ( ActiveMdiChild );
			}
			if ( InterfaceMode.GetInstance().ShowQuotesOnStartup() )
			{
				QuoteViewerForm qs = new QuoteViewerForm();
				qs.Show();
				qs.Activate();
			}
		}
	}

	/// <summary>
	/// Overridden to hide the window to the system tray instead of closing, or else to ask first
	/// whether to save unsaved changes, as File > Exit does.
	/// </summary>
	/// <param name="index"></param>
	protected override void OnClosing ( System.ComponentModel.CancelEventArgs index )
	{
		if ( closing == false )
		{
			if ((model != null) && (model.MinimizeToTrayOnClose() ))
			{
				GetRecordId();
				index.Cancel = true;
			}
			else if ((model != null) && !SaveChangesFirst())
				index.Cancel = true;
		}
		closing = false;
		base.OnClosing (index);
	}

	/// <summary>
	/// Overridden to lock the session on minimize and be smart about the state when restored.
	/// </summary>
	/// <param name="index"></param>
	protected override void OnSizeChanged (EventArgs index)
	{
		base.OnSizeChanged (index);
		if ( WindowState == FormWindowState.Minimized )
		{
			hideFormsBecauseMinimized = true;
			if ( GetModel() != null && GetModel().CanLockSession() )
				GetModel().LockSession();
		}
		else
		{
			lastWindowState = WindowState;
			if ((hideFormsBecauseMinimized) && ( GetModel() != null ) && ( GetModel().IsSessionLocked() ) )
			{
				Visible = false;
				hideFormsBecauseMinimized = false;
				if (GetModel().UnlockSession())
					Visible = true;
			}
			else
				hideFormsBecauseMinimized = false;
		}
	}

	/// <summary>
	/// Overridden to add managed windows if CreateViewContainerForm returns null.
	/// </summary>
	/// <param name="key"></param>
	/// <param name="allowCurrentListClose"></param>
	/// <param name="allowCreate"></param>
	/// <returns></returns>
	protected override Form CreateViewContainerForm ( object key, bool allowCurrentListClose, bool allowCreate )
	{
		// Check that we have not exceeded a set layout restiction on the number of allowable open windows
		if ( allowCurrentListClose )
		{
			bool ok = true;
			int max = GetModel().GetMaximumOpenWindows();
			if ( max != 0 )
			{
				ok = false;
				if ( max == 1 )
				{
					switch ( (DocumentViewContainerId) key )
					{
						case DocumentViewContainerId.WeekSchedule:
						case DocumentViewContainerId.TaskChooser:
						case DocumentViewContainerId.MasterOutline:
						case DocumentViewContainerId.HomeOverview:
							ok = true;
							break;
					}
				}
				else if ( max == 2 )
				{
					switch ( (DocumentViewContainerId) key )
					{
						case DocumentViewContainerId.Projects:
						case DocumentViewContainerId.Tasks:
						case DocumentViewContainerId.WeekSchedule:
						case DocumentViewContainerId.HomeOverview:
							// Dashboard and associated list windows can open
							ok = true;
							break;
					}
				}
				else if ( max == 3 )
				{
					switch ( (DocumentViewContainerId) key )
					{
						case DocumentViewContainerId.WeekSchedule:
						case DocumentViewContainerId.MasterOutline:
						case DocumentViewContainerId.HomeOverview:
							ok = true;
							break;
					}
				}
				else
				{
					ok = true;
				}

				if ( ok == false )
					return null;
			}
		}
		bool pre, post, adv;
		InterfaceMode msm = InterfaceMode.GetInstance();
		pre = msm.ShowPreAffirmations();
		post = msm.ShowPostAffirmations();
		adv = msm.IsAdvancedMode();
		allowCreate = false;
		Form frm = null;

		if ( key is int )
		{
			switch ( (DocumentViewContainerId) key )
			{
				case DocumentViewContainerId.WeekSchedule:
					if ( pre )
						frm = new WeekScheduleView( model );
					break;
				case DocumentViewContainerId.Projects:
					if ( pre )
						frm = new ToolbarHostForm2( model, allowCreate );
					break;
				case DocumentViewContainerId.Tasks:
					if ( pre )
						frm = new MainToolbarForm( model, allowCreate );
					break;
				case DocumentViewContainerId.ResultAreas:
					if ( post || adv )
						frm = new WishViewHost( model, allowCreate );
					break;
				case DocumentViewContainerId.WishList:
					if ( adv )
						frm = new ToolbarHostView( model, allowCreate );
					else
						InterfaceMode.ShowNoAdvancedModeError();
					break;
				case DocumentViewContainerId.Goals:
					if ( adv )
						frm = new ProjectViewContainer( GetModel(), allowCreate );
					else
						InterfaceMode.ShowNoAdvancedModeError();
					break;
				case DocumentViewContainerId.Contacts:
					if ( post )
						frm = new ContactsView( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.Resources:
					if ( post )
						frm = new ResourcesView( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.TimeCharts:
					if ( pre )
						frm = new ToolbarContainerForm( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.FileOrganizer:
					if ( post )
						frm = new ReviewItemWorkspace( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.Notes:
					if ( post || adv )
						frm = new ToolbarContainerView( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.Metrics:
					if ( adv )
						frm = new ToolbarHostForm( GetModel(), allowCreate );
					else
						InterfaceMode.ShowNoAdvancedModeError();
					break;
				case DocumentViewContainerId.TaskChooser:
					if ( post )
						frm = new DockedToolbarForm( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.MasterOutline:
					if ( post )
						frm = new ObjectFinderContainer( GetModel(), allowCreate );
					break;
				case DocumentViewContainerId.LifePlan:
					if ( adv )
						frm = new DocumentViewForm( GetModel(), allowCreate );
					else
						InterfaceMode.ShowNoAdvancedModeError();
					break;
				case DocumentViewContainerId.HomeOverview:
					frm = new GenericViewContainer( GetModel(), this );
					break;
			}
		}
		return frm;
	}

	/// <summary>
	/// Create the requested child layout.
	/// </summary>
	protected override void CreateDefaultChildLayout()
	{
		Form frmToActivate = null;
		Form frm = null;

		frm = LoadDocumentViewContainer( (int) DocumentViewContainerId.HomeOverview, false );
		if ( frm != null )
			frm.Show();

		frm = LoadDocumentViewContainer( (int) DocumentViewContainerId.MasterOutline, false );
		if ( frm != null )
		{
			frm.Show();
			frmToActivate = frm;
		}

		frm = LoadDocumentViewContainer( (int) DocumentViewContainerId.Projects, false );
		if ( frm != null )
			frm.Show();

		frm = LoadDocumentViewContainer( (int) DocumentViewContainerId.Tasks, false );
		if ( frm != null )
			frm.Show();

		frm = LoadDocumentViewContainer( (int) DocumentViewContainerId.WeekSchedule, false );
		if ( frm != null )
			frm.Show();

		if ( frmToActivate != null )
			frmToActivate.Activate();
	}

	/// <summary>
	/// Do any cleanup needed.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose( bool disposing )
	{
		if (disposing)
		{
			if ( model != null )
			{
				model.GetDataStore().RemoveDataChangedHandler( new EventHandler( OnToolbarRefresh ) );
				model.RemoveSettingsChangedHandler( new EventHandler( UpdateHotKeys ) );
			}
			model = null;

			if ( modelTypeRegistry != null )
			{
				((IDisposable) modelTypeRegistry).Dispose();
			}
			if ( primaryHotKey != null )
			{
				primaryHotKey.Unregister( this );
				primaryHotKey = null;
			}
			if ( secondaryHotKey != null )
			{
				secondaryHotKey.Unregister( this );
				secondaryHotKey = null;
			}
			if ( stateManager != null )
			{
				stateManager.RemoveDataChangedHandler( new EventHandler( CloseMatchingChildren ) );
				stateManager = null;
			}
			if ( components != null )
			{
				components.Dispose();
			}
			// Mono's tray icon joins no container; left to the finalizer, it hangs the exit.
			notifyIcon.Dispose();
		}
		base.Dispose( disposing );

		UnregisterInstance ( this );
	}

	/// <summary>
	/// Update the status bar.
	/// </summary>
	protected void GetClonedDatabase()
	{
		if ( stateManager.ShowStatusBar() )
			this.StatusBarUpdate( StringDecoder.DecodeString( "z\u0001" ) + InterfaceMode.GetInstance().GetStatusText() + StringDecoder.DecodeString( "\u0007" ) );
	}

	/// <summary>
	/// Update the upper-bar panels.
	/// </summary>
	protected void GetDocument()
	{
		// Configure the toolbars
		GetModel().GetDataStore().AddDockingManager( toolbarsManager );
		if ( TabbedMdiManager != null )
			GetModel().GetDataStore().AddDockingManager( TabbedMdiManager );
	}

	/// <summary>
	/// Handles session end and registered hot key messages.
	/// </summary>
	/// <param name="index"></param>
	protected override void WndProc( ref Message index )
	{
		if ( index.Msg == 0x11 )
			closing = true;

		base.WndProc( ref index );

		if ( index.Msg == 0x312 )
		{
			// Called upon registered hot keys
			int index2 = index.WParam.ToInt32();
			if ( primaryHotKey != null && primaryHotKey.GetAtomId() == index2 )
			{
				GetDetailRecordCriteria();
			}
			else if ( secondaryHotKey != null && secondaryHotKey.GetAtomId() == index2 )
			{
				GetMainDatabase();
			}
		}
	}

	/// <summary>
	/// Overridden to fixup the text in the taskbar.
	/// </summary>
	/// <param name="index"></param>
	protected override void OnTextChanged( EventArgs index )
	{
		base.OnTextChanged( index );
		string prefix = this.Text;
		try
		{
			if ( prefix.Length > 55 )
				notifyIcon.Text = prefix.Substring( 0, 55 ) + StringDecoder.DecodeString( "ttt" );
			else
				notifyIcon.Text = this.Text;
		}
		catch ( Exception )
		{
		}
	}

	/// <summary>
	/// Registers hot key handler.
	/// </summary>
	protected void RegisterHotKeys()
	{
		// Register the hotkey atom
		if ( model != null )
		{
			int augthotkey = model.GetHotKey();
			if ( augthotkey != 0 )
			{
				if ( primaryHotKey == null )
				{
					primaryHotKey = new HotKey(
						primaryHotKeyId,
						(Keys) augthotkey,
						(HotKey.HotKeyModifiers) model.GetHotKeyModifiers() );
					primaryHotKeyId++;
				}
				primaryHotKey.Register( this );
			}
			int augclockKey = model.GetDataStore().GetClockKey();
			if ( augclockKey != 0 )
			{
				if ( secondaryHotKey == null )
				{
					secondaryHotKey = new HotKey(
						secondaryHotKeyId,
						(Keys) augclockKey,
						(HotKey.HotKeyModifiers) model.GetDataStore().GetClockKeyModifiers() );
					secondaryHotKeyId++;
				}
				secondaryHotKey.Register ( this );
			}
		}
	}

	#endregion

	#region Command Menu specific functions

	/// <summary>
	/// Update control with data for activating/deactivating layouts.
	/// </summary>
	/// <param name="index"></param>
	[CommandId(3253L)]
	protected void CheckLayoutSingle ( CommandEventArgs index )
	{
		if ( index.ValueControl != null && !index.Handled )
		{
			index.Handled = true;
			index.ValueControl.Checked = (this.layoutOffset == 0);
		}
	}

	/// <summary>
	/// Update control with data for activating/deactivating layouts.
	/// </summary>
	/// <param name="index"></param>
	[CommandId(3254L)]
	protected void CheckLayoutDouble ( CommandEventArgs index )
	{
		if ( index.ValueControl != null && !index.Handled )
		{
			index.Handled = true;
			index.ValueControl.Checked = ( this.layoutOffset == 1 );
		}
	}

	/// <summary>
	/// Update control with data for activating/deactivating layouts.
	/// </summary>
	/// <param name="index"></param>
	[CommandId(3255L)]
	protected void CheckLayoutTriple ( CommandEventArgs index )
	{
		if ( index.ValueControl != null && !index.Handled )
		{
			index.Handled = true;
			index.ValueControl.Checked = ( this.layoutOffset == 2 );
		}
	}

	/// <summary>
	/// Update control with data for activating/deactivating layouts.
	/// </summary>
	/// <param name="index"></param>
	[CommandId(3256L)]
	protected void CheckLayoutQuad ( CommandEventArgs index )
	{
		if ( index.ValueControl != null && !index.Handled )
		{
			index.Handled = true;
			index.ValueControl.Checked = ( this.layoutOffset == 3 );
		}
	}

	/// <summary>
	/// Update control with data for the maximized tab group.
	/// </summary>
	/// <param name="index"></param>
	[CommandId(3257L)]
	protected void CheckTabbedMaximized ( CommandEventArgs index )
	{
		if ( index.ValueControl != null && !index.Handled )
		{
			index.Handled = true;
			index.ValueControl.Enabled = true;
			index.ValueControl.Checked = TabbedMdiManager != null ? TabbedMdiManager.IsActiveTabGroupMaximized : false;
		}
	}
	#endregion

}
