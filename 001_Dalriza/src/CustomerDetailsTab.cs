/*
 * Edits the customer fields of the contact and shows one grid of the contact's child rows. Every
 * LoadData call copies the Contact record's text properties into the controls and loads the notes
 * as RTF. Only the first call copies a child table into the cloned database, registers it and
 * binds grid2 to a source filtered to the record id. SaveData writes every control back to the
 * record, then calls grid2.UpdateData.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Dalriza.Record;
using Dalriza.Common.Layout;

public partial class CustomerDetailsTab : ContactForm.ContactTabBase
{
	public CustomerDetailsTab()
	{
		// Design properties
		components = null;

		InitializeComponent();

		layout = new SpringLayoutManager(components);
		layout.Orientation = SpringerOrientation.Vertical;
		layout.Attach(mainPanel);
		// Equal weights of 1.0 give the sources and details panels the same share of the height.
		layout.AddControl(sourcesPanel, 1.0);
		layout.AddControl(detailsPanel, 1.0);
	}

	protected override void InitializeControls()
	{
	    base.InitializeControls();

		RegisterRecordGrid(grid2);
	}

	protected override void LoadData(bool isFirstTime)
	{
	    base.LoadData(isFirstTime);

	    // The fields are refreshed on every load, not only the first, so later calls drop any
	    // unsaved edits in the text boxes.
	    Contact record = GetRecordInformationForm();

		txtCustomerId.Text = record.CustomerId;
		txtLanguagePrimary.Text = record.Language;
	    hobbies.Text = record.Hobbies;
	    txtReferredBy.Text = record.ReferredBy;
	    txtSpouse.Text = record.Spouse;
	    children.Text = record.Children;
	    department.Text = record.Department;
	    profession.Text = record.Profession;

	    // Loaded as RTF so that GetRtf in SaveData hands back the same format.
	    notes.LoadRtf(record.Notes);
		// The table copy and grid binding happen once for each page.
		if (isFirstTime)
		{
			GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactImportantDatesTable).CopyFrom(GetDocument().GetDatabase().TableOf(DataSetBase.RecordType.ContactImportantDatesTable), GetDetailRecordCriteria());
			RegisterRecordTable(GetClonedDatabase().TableOf(DataSetBase.RecordType.ContactImportantDatesTable));

			customerSource = new CustomerSource(GetClonedDatabase(), GetDetailRecordCriteria());
			customerSource.FilterOnContactId(GetRecordId());
			grid2.a(customerSource);
			grid2.a(GetDocument().GetRecordView(4040L));
		}
	}

	protected override void SaveData()
	{
	    base.SaveData();

	    Contact record = GetRecordInformationForm();

	    // Each property is assigned on every save, even when its text is unchanged.
	    record.CustomerId = txtCustomerId.Text;
		record.Language = txtLanguagePrimary.Text;
		record.Hobbies = hobbies.Text;
		record.ReferredBy = txtReferredBy.Text;
		record.Spouse = txtSpouse.Text;
		record.Children = children.Text;
		record.Department = department.Text;
	    record.Profession = profession.Text;
	    record.Notes = notes.GetRtf();

		// Runs after the record fields are written, so the grid's rows are saved last.
		grid2.UpdateData();
	}

	protected override bool ValidateData()
	{
		if (!base.ValidateData()) return false;

		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Variable declarations
	// Program Declarations
	private IContainer components;
	private SpringLayoutManager layout;
	/// <summary>
	/// Null until the first LoadData call creates it.
	/// </summary>
	private CustomerSource customerSource;
	#endregion
}
