#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dalriza.Common.Layout;
using Dalriza.Record;

#endregion

public class StrategyPage : GoalDetailForm.RecordPageBase
{
	#region Members

	private NoteItemView _metricsGrid;
	private Label _strategyLabel;
	private ActionTrackingBase _strategyEdit;
	private string _loadedStrategy;
	private Container _components;
	private ActionCollection _actions;

	#endregion

	#region Constructor

	/// <summary>Constructor</summary>
	public StrategyPage()
	{
		_components = null;

		InitializeComponent();
	}

	#endregion

	#region Overrides

	/// <summary>Perform initial control initialization</summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid( _metricsGrid );
	}

	/// <summary>Load record data</summary>
	/// <param name="on">True to load the detail records</param>
	protected override void LoadData( bool on )
	{
		base.LoadData( on );

		Project3 project = GetProjectRecord();

		_strategyEdit.Text = project.Strategy;
		_loadedStrategy = _strategyEdit.Text;

		if ( on )
		{
			this.GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalActionsTable).CopyFrom(
				this.GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.GoalActionsTable),
				this.GetDetailRecordCriteria() );
			RegisterRecordTable( this.GetClonedDatabase().TableOf(DataSetBase.RecordType.GoalActionsTable) );

			// Create the action collection
			_actions = new ActionCollection( this.GetClonedDatabase(), this.GetDetailRecordCriteria() );
			_actions.FilterOnGoalId( this.GetContextId() );

			// Attach the actions to the grid
			_metricsGrid.Bind( _actions );

			// Sync the grid with the available fields
			DropTarget criteria = this.GetDocument().GetRecordView( 520L );
			_metricsGrid.SyncFields( criteria );
		}
	}

	/// <summary>Save record data</summary>
	protected override void SaveData()
	{
		base.SaveData();

		Project3 project = GetProjectRecord();

		// The Steps tab, saved before, edits the strategy too: only a change made here replaces it.
		if ( _strategyEdit.Text != _loadedStrategy )
			project.Strategy = _strategyEdit.Text;

		// Force any deferred grid updates to be written to the underlying table
		this._metricsGrid.UpdateData();
	}

	/// <summary>Validate data</summary>
	/// <returns>True:success False:data validation error condition</returns>
	protected override bool ValidateData()
	{
		if ( !base.ValidateData() )
			return false;

		return true;
	}

	/// <summary>Open grid row processing</summary>
	/// <param name="grid">Grid</param>
	/// <param name="row">Row</param>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if ( grid == this._metricsGrid )
		{
			GoalAction record = (GoalAction)this._metricsGrid.GetRow( row );
			if ( record != null )
			{
				using ( StrategyEditDialog definition = new StrategyEditDialog() )
				{
					definition.LoadMetricDefinition( record );

					if ( DialogResult.OK == DialogHelper.ShowDialog( definition, null ) )
					{
						definition.UpdateMetricDefinition( record );
						this._metricsGrid.Refresh();
					}
				}
			}
		}
	}

	/// <summary>Perform resource cleanup</summary>
	/// <param name="on">True:Dispose all allocated resources. False:Dispose only unmanaged resources</param>
	protected override void Dispose( bool on )
	{
		// Dispose of all disposable resources
		if ( on )
		{
			if ( _components != null )
			{
				_components.Dispose();
			}
		}

		// Call the base class for proper disposal
		base.Dispose( on );
	}

	#endregion

	#region Designer

	private void InitializeComponent()
	{
		_metricsGrid = new NoteItemView();
		_strategyLabel = new Label();
		_strategyEdit = new ActionTrackingBase();
		((ISupportInitialize)_metricsGrid).BeginInit();
		((ISupportInitialize)_strategyEdit).BeginInit();
		SuspendLayout();
		_metricsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_metricsGrid.SetAllowAddNew( true );
		_metricsGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		_metricsGrid.SetLayoutKey( StringDecoder.DecodeString( "" ) );
		_metricsGrid.Location = new Point( 8, 160 );
		_metricsGrid.Name = StringDecoder.DecodeString( "7\u001B9.354)\u001D(3>" );
		_metricsGrid.SetCaption( StringDecoder.DecodeString( "\u001B9.354)" ) );
		_metricsGrid.SetAllowExport( true );
		_metricsGrid.SetAllowPrint( true );
		_metricsGrid.Size = new Size( 552, 176 );
		StatusBarHelper.SetStatusBarText( _metricsGrid, StringDecoder.DecodeString( "" ) );
		_metricsGrid.SyncWithCurrencyManager = false;
		_metricsGrid.TabIndex = 2;
		_metricsGrid.Text = StringDecoder.DecodeString( "\u001B9.354)" );
		_strategyLabel.Location = new Point( 8, 8 );
		_strategyLabel.Name = StringDecoder.DecodeString( "7\t.(;.?=#\u0016;8?6" );
		StatusBarHelper.SetStatusBarText( _strategyLabel, StringDecoder.DecodeString( "" ) );
		_strategyLabel.TabIndex = 0;
		_strategyLabel.Text = StringDecoder.DecodeString( "|\t.(;.?=#`" );
		_strategyLabel.TextAlign = ContentAlignment.MiddleLeft;
		_strategyEdit.AcceptsReturn = true;
		_strategyEdit.AlwaysInEditMode = true;
		_strategyEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		_strategyEdit.Location = new Point( 8, 32 );
		_strategyEdit.Multiline = true;
		_strategyEdit.Name = StringDecoder.DecodeString( "7\t.(;.?=#\u001F>3.5(" );
		_strategyEdit.Scrollbars = ScrollBars.Vertical;
		_strategyEdit.SetScrollBars( ScrollBars.Vertical );
		_strategyEdit.Size = new Size( 552, 120 );
		StatusBarHelper.SetStatusBarText( _strategyEdit, StringDecoder.DecodeString( "" ) );
		_strategyEdit.TabIndex = 1;
		Controls.Add( _strategyEdit );
		Controls.Add( _strategyLabel );
		Controls.Add( _metricsGrid );
		Name = StringDecoder.DecodeString( "\u001D\u0013\u001B9.354)\n;=?" );
		Size = new Size( 568, 344 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		((ISupportInitialize)_metricsGrid).EndInit();
		((ISupportInitialize)_strategyEdit).EndInit();
		ResumeLayout( false );
	}

	#endregion
}

#if DUPLICATE_COPY // left out of the build: the empowering beliefs page (ItemListPage.cs) and the benefits page (SubItemPage.cs) of the goal form stand again here
public class SplitGridPage : GoalDetailForm.RecordPageBase
{
	#region Members

	private Panel _metricsContainer;
	private Panel _metricsPanel;
	private NoteItemView _metricsGrid;
	private Container _components;
	private SpringLayoutManager _frame;
	private GoalRecordFeed _values;

	#endregion

	#region Constructor

	/// <summary>Constructor</summary>
	public SplitGridPage()
	{
		_components = null;

		InitializeComponent();

		_frame = new SpringLayoutManager( this._components );
		_frame.SetOrientation( SpringerOrientation.Vertical );
		_frame.SetPadding( _metricsContainer );
		_frame.AddControl( _metricsPanel, 2.0 );
	}

	#endregion

	#region Overrides

	/// <summary>Perform initial control initialization</summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid( _metricsGrid );
	}

	/// <summary>Load record data</summary>
	/// <param name="on">True to load the detail records</param>
	protected override void LoadData( bool on )
	{
		base.LoadData( on );

		if ( on )
		{
			((DataSetBase)this.GetClonedDatabase()).GetRecordTables().GetTable().CopyFrom(
				((DataSetBase)this.GetDocument().GetDatabase()).GetRecordTables().GetTable(),
				this.GetDetailRecordCriteria() );
			RegisterRecordTable( ((DataSetBase)this.GetClonedDatabase()).GetRecordTables().GetTable() );

			// Create the record collection
			_values = new GoalRecordFeed( this.GetClonedDatabase(), this.GetDetailRecordCriteria() );
			_values.FilterOnGoalId( this.GetContextId() );
			_metricsGrid.Bind( _values );

			// Sync the grid with the available fields
			FormattedLinkLabelPanel criteria = this.GetDocument().CreateFieldCriteria( 530 );
			_metricsGrid.SyncFields( criteria );
		}
	}

	/// <summary>Save record data</summary>
	protected override void SaveData()
	{
		base.SaveData();

		// Force any deferred grid updates to be written to the underlying table
		this._metricsGrid.UpdateData();
	}

	/// <summary>Validate data</summary>
	/// <returns>True:success False:data validation error condition</returns>
	protected override bool ValidateData()
	{
		if ( !base.ValidateData() )
			return false;

		return true;
	}

	/// <summary>Open grid row processing</summary>
	/// <param name="grid">Grid</param>
	/// <param name="row">Row</param>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if ( grid == this._metricsGrid )
		{
			EmpoweringBelief factor = (EmpoweringBelief)this._metricsGrid.GetRow( row );
			if ( factor != null )
			{
				using ( SplitGridEditDialog details = new SplitGridEditDialog() )
				{
					details.LoadFactorDefinition( factor );

					if ( DialogResult.OK == DialogHelper.ShowDialog( details, null ) )
					{
						details.UpdateFactorDefinition( factor );
						this._metricsGrid.Refresh();
					}
				}
			}
		}
	}

	/// <summary>Perform resource cleanup</summary>
	/// <param name="on">True:Dispose all allocated resources. False:Dispose only unmanaged resources</param>
	protected override void Dispose( bool on )
	{
		// Dispose of all disposable resources
		if ( on )
		{
			if ( _components != null )
			{
				_components.Dispose();
			}
		}

		// Call the base class for proper disposal
		base.Dispose( on );
	}

	#endregion

	#region Designer

	private void InitializeComponent()
	{
		_metricsContainer = new Panel();
		_metricsPanel = new Panel();
		_metricsGrid = new NoteItemView();
		_metricsContainer.SuspendLayout();
		_metricsPanel.SuspendLayout();
		((ISupportInitialize)_metricsGrid).BeginInit();
		SuspendLayout();
		_metricsContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_metricsContainer.Controls.Add( _metricsPanel );
		_metricsContainer.Location = new Point( 0, 8 );
		_metricsContainer.Name = StringDecoder.DecodeString( "7\t*(34=?(\n;4?6" );
		_metricsContainer.Size = new Size( 568, 256 );
		StatusBarHelper.SetStatusBarText( _metricsContainer, StringDecoder.DecodeString( "" ) );
		_metricsContainer.TabIndex = 0;
		_metricsPanel.Controls.Add( _metricsGrid );
		_metricsPanel.Location = new Point( 0, 8 );
		_metricsPanel.Name = StringDecoder.DecodeString( "7\u001F7*5-?(34=\u0018?63?<)\n;4?6" );
		_metricsPanel.Size = new Size( 568, 216 );
		StatusBarHelper.SetStatusBarText( _metricsPanel, StringDecoder.DecodeString( "" ) );
		_metricsPanel.TabIndex = 0;
		_metricsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_metricsGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		_metricsGrid.SetLayoutKey( StringDecoder.DecodeString( "" ) );
		_metricsGrid.Location = new Point( 8, 8 );
		_metricsGrid.Name = StringDecoder.DecodeString( "7\u001F7*5-?(34=\u0018?63?<)\u001D(3>" );
		_metricsGrid.SetCaption( StringDecoder.DecodeString( "" ) );
		_metricsGrid.SetAllowExport( true );
		_metricsGrid.SetAllowPrint( true );
		_metricsGrid.Size = new Size( 552, 200 );
		StatusBarHelper.SetStatusBarText( _metricsGrid, StringDecoder.DecodeString( "" ) );
		_metricsGrid.TabIndex = 0;
		_metricsGrid.Text = StringDecoder.DecodeString( "" );
		Controls.Add( _metricsContainer );
		Name = StringDecoder.DecodeString( "\u001D\u0013\u0018?63?<)\n;=?" );
		Size = new Size( 568, 272 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		_metricsContainer.ResumeLayout( false );
		_metricsPanel.ResumeLayout( false );
		((ISupportInitialize)_metricsGrid).EndInit();
		ResumeLayout( false );
	}

	#endregion
}

public class RecordGridPage : GoalDetailForm.RecordPageBase
{
	#region Members

	private NoteItemView _metricsGrid;
	private Container _components;
	private BenefitCollection _metricValues;

	#endregion

	#region Constructor

	/// <summary>Constructor</summary>
	public RecordGridPage()
	{
		_components = null;

		InitializeComponent();
	}

	#endregion

	#region Overrides

	/// <summary>Perform initial control initialization</summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();

		RegisterRecordGrid( _metricsGrid );
	}

	/// <summary>Load record data</summary>
	/// <param name="on">True to load the detail records</param>
	protected override void LoadData( bool on )
	{
		base.LoadData( on );

		if ( on )
		{
			((DataSetBase)this.GetClonedDatabase()).GetRecordTables().GetTable().CopyFrom(
				((DataSetBase)this.GetDocument().GetDatabase()).GetRecordTables().GetTable(),
				this.GetDetailRecordCriteria() );
			RegisterRecordTable( ((DataSetBase)this.GetClonedDatabase()).GetRecordTables().GetTable() );

			// Create the record collection
			_metricValues = new BenefitCollection( this.GetClonedDatabase(), this.GetDetailRecordCriteria() );
			_metricValues.FilterOnGoalId( this.GetContextId() );
			_metricsGrid.Bind( _metricValues );

			// Sync the grid with the available fields
			FormattedLinkLabelPanel criteria = this.GetDocument().CreateFieldCriteria( 590 );
			_metricsGrid.SyncFields( criteria );
		}
	}

	/// <summary>Save record data</summary>
	protected override void SaveData()
	{
		base.SaveData();

		// Force any deferred grid updates to be written to the underlying table
		this._metricsGrid.UpdateData();
	}

	/// <summary>Validate data</summary>
	/// <returns>True:success False:data validation error condition</returns>
	protected override bool ValidateData()
	{
		if ( !base.ValidateData() )
			return false;

		return true;
	}

	/// <summary>Open grid row processing</summary>
	/// <param name="grid">Grid</param>
	/// <param name="row">Row</param>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if ( grid == this._metricsGrid )
		{
			BenefitGroup target = (BenefitGroup)this._metricsGrid.GetRow( row );
			if ( target != null )
			{
				using ( RecordEditDialog details = new RecordEditDialog() )
				{
					details.LoadTargetDefinition( target );

					if ( DialogResult.OK == DialogHelper.ShowDialog( details, null ) )
					{
						details.UpdateTargetDefinition( target );
						this._metricsGrid.Refresh();
					}
				}
			}
		}
	}

	/// <summary>Perform resource cleanup</summary>
	/// <param name="on">True:Dispose all allocated resources. False:Dispose only unmanaged resources</param>
	protected override void Dispose( bool on )
	{
		// Dispose of all disposable resources
		if ( on )
		{
			if ( _components != null )
			{
				_components.Dispose();
			}
		}

		// Call the base class for proper disposal
		base.Dispose( on );
	}

	#endregion

	#region Designer

	private void InitializeComponent()
	{
		_metricsGrid = new NoteItemView();
		((ISupportInitialize)_metricsGrid).BeginInit();
		SuspendLayout();
		_metricsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_metricsGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		_metricsGrid.SetLayoutKey( StringDecoder.DecodeString( "" ) );
		_metricsGrid.Location = new Point( 8, 8 );
		_metricsGrid.Name = StringDecoder.DecodeString( "7\u0018?4?<3.)\u001D(3>" );
		_metricsGrid.SetCaption( StringDecoder.DecodeString( "\u0018?4?<3.)" ) );
		_metricsGrid.SetAllowExport( true );
		_metricsGrid.SetAllowPrint( true );
		_metricsGrid.Size = new Size( 552, 256 );
		StatusBarHelper.SetStatusBarText( _metricsGrid, StringDecoder.DecodeString( "" ) );
		_metricsGrid.TabIndex = 0;
		_metricsGrid.Text = StringDecoder.DecodeString( "\u0018?4?<3.)" );
		Controls.Add( _metricsGrid );
		Name = StringDecoder.DecodeString( "\u001D\u0013\u0018?4?<3.)\n;=?" );
		Size = new Size( 568, 272 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		((ISupportInitialize)_metricsGrid).EndInit();
		ResumeLayout( false );
	}

	#endregion
}
#endif

public class ProjectRecordPage : GoalDetailForm.RecordPageBase
{
	#region Members

	private NoteItemView _metricsGrid;
	private Container _components;
	private MetricCollection _metrics;

	#endregion

	#region Constructor

	/// <summary>Constructor</summary>
	public ProjectRecordPage()
	{
		_components = null;

		InitializeComponent();
	}

	#endregion

	#region Overrides

	/// <summary>Load record data</summary>
	/// <param name="on">True to load the detail records</param>
	protected override void LoadData( bool on )
	{
		base.LoadData( on );

		if ( on )
		{
			Project3 project = GetProjectRecord();

			// Select the records owned by the project
			RecordSelectCriteria selection = new RecordSelectCriteria( true );
			selection.AddFilter( StringDecoder.DecodeString( "\u0015-4?(\u0013>" ), RecordFilterOperator.Equal, project.ProjectId );

			this.GetClonedDatabase().TableOf(DataSetBase.RecordType.MetricsTable).CopyFrom(
				this.GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.MetricsTable),
				selection );
			RegisterRecordTable( this.GetClonedDatabase().TableOf(DataSetBase.RecordType.MetricsTable) );
			RegisterDetailRecordType( 64, this.GetClonedDatabase().TableOf(DataSetBase.RecordType.MetricsTable) );

			// Attach the metric collection to the grid
			_metrics = new MetricCollection( this.GetClonedDatabase(), selection );
			_metrics.ApplyOwnerFilter( project.ProjectId );
			_metricsGrid.Bind( _metrics );

			// Sync the grid with the available fields
			DropTarget criteria = this.GetDocument().GetRecordView( 10030L );
			_metricsGrid.SyncFields( criteria );
		}
	}

	/// <summary>Save record data</summary>
	protected override void SaveData()
	{
		base.SaveData();

		// Force any deferred grid updates to be written to the underlying table
		this._metricsGrid.UpdateData();
	}

	/// <summary>Validate data</summary>
	/// <returns>True:success False:data validation error condition</returns>
	protected override bool ValidateData()
	{
		if ( !base.ValidateData() )
			return false;

		return true;
	}

	/// <summary>Open grid row processing</summary>
	/// <param name="grid">Grid</param>
	/// <param name="row">Row</param>
	protected override void OnGridRowOpen(NoteItemView grid, UltraGridRow row)
	{
		if ( grid == this._metricsGrid )
		{
			RecordBase record = grid.GetRowRecord( row );
			if ( record != null )
			{
				MetricTask task = record as MetricTask;
				if ( task != null )
				{
					bool committed = this.InformationForm.SaveRecord();
					if ( committed )
					{
						AppearanceStyles.OpenOrActivateForm( this.GetDocument(), 250, task.RecordId, typeof( DetailRecordForm ), false );
					}
				}
			}
		}
	}

	#endregion

	#region Designer

	private void InitializeComponent()
	{
		_metricsGrid = new NoteItemView();
		((ISupportInitialize)_metricsGrid).BeginInit();
		SuspendLayout();
		_metricsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_metricsGrid.DisplayLayout.TabNavigation = TabNavigation.NextControlOnLastCell;
		_metricsGrid.SetLayoutKey( StringDecoder.DecodeString( "" ) );
		_metricsGrid.Location = new Point( 8, 8 );
		_metricsGrid.Name = StringDecoder.DecodeString( "7\u0017?.(39)\u001D(3>" );
		_metricsGrid.SetCaption( StringDecoder.DecodeString( "\u0017?.(39)" ) );
		_metricsGrid.SetAllowExport( true );
		_metricsGrid.SetAllowPrint( true );
		_metricsGrid.Size = new Size( 552, 256 );
		StatusBarHelper.SetStatusBarText( _metricsGrid, StringDecoder.DecodeString( "" ) );
		_metricsGrid.TabIndex = 0;
		_metricsGrid.Text = StringDecoder.DecodeString( "\u0017?.(39)" );
		Controls.Add( _metricsGrid );
		Name = StringDecoder.DecodeString( "\u001D\u0013\u0017?.(39)\n;=?" );
		Size = new Size( 568, 272 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		((ISupportInitialize)_metricsGrid).EndInit();
		ResumeLayout( false );
	}

	#endregion
}

public class NotesPage : GoalDetailForm.RecordPageBase
{
	#region Members

	private RecordTextEditor _notesEditor;
	private Panel _notesContainer;
	private Container _components;

	#endregion

	#region Constructor

	/// <summary>Constructor</summary>
	public NotesPage()
	{
		_components = null;

		InitializeComponent();
	}

	#endregion

	#region Overrides

	/// <summary>Load record data</summary>
	/// <param name="on">True to load the detail records</param>
	protected override void LoadData( bool on )
	{
		base.LoadData( on );

		Project3 project = GetProjectRecord();

		_notesEditor.LoadRtf( project.Notes );
	}

	/// <summary>Save record data</summary>
	protected override void SaveData()
	{
		base.SaveData();

		Project3 project = GetProjectRecord();

		project.Notes = _notesEditor.GetRtf();
	}

	/// <summary>Perform resource cleanup</summary>
	/// <param name="on">True:Dispose all allocated resources. False:Dispose only unmanaged resources</param>
	protected override void Dispose( bool on )
	{
		// Dispose of all disposable resources
		if ( on )
		{
			if ( _components != null )
			{
				_components.Dispose();
			}
		}

		// Call the base class for proper disposal
		base.Dispose( on );
	}
	#endregion

	#region Designer

	private void InitializeComponent()
	{
		_notesEditor = new RecordTextEditor();
		_notesContainer = new Panel();
		_notesContainer.SuspendLayout();
		SuspendLayout();
		_notesEditor.AcceptsTab = false;
		_notesEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_notesEditor.EnableShortcuts( true );
		_notesEditor.EnableContextMenu( true );
		_notesEditor.BorderStyle = TXTextControl.BorderStyle.FixedSingle;
		_notesEditor.Font = new Font( StringDecoder.DecodeString( "\u001B(3;6" ), 10f );
		_notesEditor.Location = new Point( 2, 2 );
		_notesEditor.Name = StringDecoder.DecodeString( "7\u00145.?)\u001F>3.5(" );
		_notesEditor.Size = new Size( 374, 260 );
		StatusBarHelper.SetStatusBarText( _notesEditor, StringDecoder.DecodeString( "" ) );
		_notesEditor.TabIndex = 0;
		_notesContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_notesContainer.BackColor = SystemColors.Window;
		_notesContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		_notesContainer.Controls.Add( _notesEditor );
		_notesContainer.Location = new Point( 4, 4 );
		_notesContainer.Name = StringDecoder.DecodeString( "7\u00145.?)\n;4?6" );
		_notesContainer.Size = new Size( 376, 262 );
		StatusBarHelper.SetStatusBarText( _notesContainer, StringDecoder.DecodeString( "" ) );
		_notesContainer.TabIndex = 1;
		Controls.Add( _notesContainer );
		Name = StringDecoder.DecodeString( "" );
		Size = new Size( 384, 272 );
		StatusBarHelper.SetStatusBarText( this, StringDecoder.DecodeString( "" ) );
		_notesContainer.ResumeLayout( false );
		ResumeLayout( false );
	}

	#endregion
}
