using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Summary description for ContactGridForm.
/// </summary>
public class ContactGridForm : ContactDetailForm.ContactTabBase
{	
	public ContactGridForm()
	{
		dataBoundDataGrid = null;
		
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();
	}

	// INITIALIZATION

	/// <summary>
	/// This function initializes the controls you need to register.
	/// </summary>
	protected override void InitializeControls()
	{
		base.InitializeControls();
		
		RegisterRecordGrid(m_DataGrid);
		
		m_DataGrid.AddRecordGridHandler(new RecordGridHandler(this.GrabFocus));
	}
	
	/// <summary>
	/// This function loads and initializes your record data.
	/// </summary>
	/// <param name="on">
	/// true = load record data, false = unload record data and prepare for closing.
	/// </param>
	protected override void LoadData(bool on)
	{
		base.LoadData(on);

		GetInformationForm();

		if (on)
		{
			// Copy the contact records into the cloned database...
			((DataSetBase)GetClonedDatabase()).Tables.ContactRecords.CopyRecords(((DataSetBase)GetDocument().Database).Tables.ContactRecords, GetDetailRecordCriteria());
			// Register primary table...
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).Tables.ContactRecords);
		
			// Setup Data Source...
			m_DataSource = new ContactRecordCollection(GetClonedDatabase(), GetDetailRecordCriteria());
			m_DataSource.FilterOnContactId(GetRecordId());
			
			// Set Datasource
			m_DataGrid.SetRecordCollection(m_DataSource);
			m_DataGrid.SetRecordView(GetDocument().GetRecordView(4060L));
		}
		
	}
	
	/// <summary>
	/// This function saves any data updates to the database.
	/// </summary>
	protected override void SaveData()
	{
		base.SaveData();

		m_DataGrid.UpdateData();
	}
	
	/// <summary>
	/// This function returns true or false depending on whether or not input was
	/// validated.
	/// </summary>
	protected override bool ValidateData()
	{
		if (!base.ValidateData()) return false;
		
		return true;
	}

	protected override void Dispose( bool on )
	{
		if( on && dataBoundDataGrid != null ) 
		{
			dataBoundDataGrid.Dispose();
		}

		base.Dispose(on);
	}

	// INITIALIZATION

	/// <summary>
	/// This function prepares the grid for use.
	/// </summary>
	private void InitializeComponent()
	{
		m_DataGrid = new NoteItemView();
		((System.ComponentModel.ISupportInitialize)(m_DataGrid)).BeginInit();
		SuspendLayout();
		// 
		// m_DataGrid
		// 
		m_DataGrid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right;
		m_DataGrid.Key = "";
		m_DataGrid.Location = new System.Drawing.Point(8, 8);
		m_DataGrid.Name = StringDecoder.DecodeString("7\u00123).5(#\u001D(3>");
		m_DataGrid.LayoutKey = "";
		m_DataGrid.AllowEditing = true;
		m_DataGrid.ShowRowNumbers = true;
		m_DataGrid.Size = new System.Drawing.Size(432, 240);
		StatusBarHelper.SetStatusBarText(m_DataGrid, "");
		m_DataGrid.TabIndex = 0;
		m_DataGrid.Text = "";
		Controls.Add(m_DataGrid);
		IsDetailsEnabled(true);
		// 
		// ContactGridForm
		// 
		Name = StringDecoder.DecodeString("\u0019\u0013\u00123).5(#\n;=?");
		Size = new System.Drawing.Size(448, 256);
		StatusBarHelper.SetStatusBarText(this, "");
		((System.ComponentModel.ISupportInitialize)(m_DataGrid)).EndInit();
		ResumeLayout(false);
	}

	// DATA MEMBERS
	protected NoteItemView m_DataGrid;
	protected ContactRecordCollection m_DataSource;
	protected NoteItemView dataBoundDataGrid;
}
