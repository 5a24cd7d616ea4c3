/*
 * Edit page that fills its editors from the Documents table. LoadData first rebuilds the location,
 * folder and type drop-downs with each distinct value found across all rows, in the order first
 * seen. It then copies the current record's fields into the editors. InitializeControls refills
 * the folder-type list from the FolderType enum, and GetRecordTypeCode exposes the title text that
 * the host form shows as its caption.
 */
using System;

using System.ComponentModel;
using System.Collections;

using System.Xml.XPath;
using System.Xml.Xsl;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinStatusBar;

using Dalriza.Record;

using Dalriza.Achieve.EFL;
using Dalriza.Achieve.PTA;

public partial class RecordEditForm : RecordDetailForm2.RecordDetailFormBase
{
	private System.ComponentModel.IContainer m_Components = null;

	public RecordEditForm()
	{
		// Windows Form Designer
		InitializeComponent();
	}

	protected override void InitializeControls()
	{
        base.InitializeControls();
		// Clearing first keeps a repeated initialization from listing the enum values twice.
		m_folder_type_ued.Items.Clear();
        ComboBinder.AddEnumValues(m_folder_type_ued, typeof(FolderType));
	}

	protected override void LoadData(bool loadLayout)
	{
		base.LoadData(loadLayout);

		// The hashtables act as sets: only their keys are used, to skip values already added. For
		// example, rows with locations A, B, A give the items A and B. Hashtable rejects null
		// keys, so each Location, Folder and Type must be non-null.
		Hashtable location_idx = new Hashtable();
		Hashtable folder_idx = new Hashtable();
		Hashtable type_idx = new Hashtable();

		ArrayList record_data = ((DataSetBase)GetMainDatabase()).Documents.Read.GetRows(null);
		m_location_ued.Items.Clear();
		m_folder_ued.Items.Clear();
		m_type_ued.Items.Clear();

		string location;
		string folder;
		string type;
		// Each row is cast to ReviewItem, so a row of any other type throws.
		foreach ( ReviewItem row_data in record_data )
		{
			location = row_data.Location;
			folder = row_data.Folder;
			type = row_data.Type;
			if ( !location_idx.ContainsKey(location) )
			{
				location_idx[location] = true;
				m_location_ued.Items.Add(location, location);
			}
			if ( !folder_idx.ContainsKey(folder) )
			{
				folder_idx[folder] = true;
				m_folder_ued.Items.Add(folder, folder);
			}
			if ( !type_idx.ContainsKey(type) )
			{
				type_idx[type] = true;
				m_type_ued.Items.Add(type, type);
			}
		}

		{
			// The record comes from the host form and must not be null here.
			ReviewItem data = base.GetRecordInformationForm;

			m_title_controls.Text = data.Title;
			m_location_ued.Text = data.Location;
			m_folder_ued.Text = data.Folder;
			m_folder_type_ued.SelectMatchingItem(data.FolderType, 0);
			m_type_ued.Text = data.Type;
			m_categories_controls.Text = data.Categories;
			m_keywords_controls.Text = data.Keywords;
			// Each date editor gets the value together with its has-date flag.
			m_creation_date_ued.SetDate(data.CreationDate, data.HasCreationDate);
			m_last_use_date_ued.SetDate(data.LastUseDate, data.HasLastUseDate);
			m_review_date_ued.SetDate(data.ReviewDate, data.HasReviewDate);
			m_flag_for_purge_ucc.Checked = data.NeedsPurging;
			m_description_controls.Text = data.Description;
		}
	}

	protected override bool ValidateData()
	{
		// Only the base checks run, and any page-specific checks belong after this line.
		if ( !base.ValidateData() ) return false;

		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if ( disposing )
		{
			if ( m_Components != null )
			{
				m_Components.Dispose();
			}
		}
		base.Dispose (disposing);
	}

	/// <summary>
	/// This hides the base member, so it is only reached through a RecordEditForm reference.
	/// </summary>
	public new string GetRecordTypeCode
	{
		get { return m_title_controls.Text; }
	}
}
