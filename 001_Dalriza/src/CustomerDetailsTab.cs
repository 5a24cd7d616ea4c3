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
		layout.a(SpringerOrientation.Vertical);
		layout.a(mainPanel);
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

	    Contact record = GetRecordInformationForm();

		txtCustomerId.Text = record.CustomerId;
		txtLanguagePrimary.Text = record.Language;
	    hobbies.Text = record.Hobbies;
	    txtReferredBy.Text = record.ReferredBy;
	    txtSpouse.Text = record.Spouse;
	    children.Text = record.Children;
	    department.Text = record.Department;
	    profession.Text = record.Profession;

	    notes.a(record.Notes);
		if (isFirstTime)
		{
			((DataSetBase)GetClonedDatabase()).HasParentRoot().a().a(((DataSetBase)GetDocument().a()).HasParentRoot().a(), GetDetailRecordCriteria());
			RegisterRecordTable(((DataSetBase)GetClonedDatabase()).HasParentRoot().a());

			customerSource = new CustomerSource(GetClonedDatabase(), GetDetailRecordCriteria());
			customerSource.FilterOnContactId(GetRecordId());
			grid2.a(customerSource);
			grid2.a(GetDocument().a(4040L));
		}
	}

	protected override void SaveData()
	{
	    base.SaveData();

	    Contact record = GetRecordInformationForm();

	    record.CustomerId = txtCustomerId.Text;
		record.Language = txtLanguagePrimary.Text;
		record.Hobbies = hobbies.Text;
		record.ReferredBy = txtReferredBy.Text;
		record.Spouse = txtSpouse.Text;
		record.Children = children.Text;
		record.Department = department.Text;
	    record.Profession = profession.Text;
	    record.Notes = notes.d();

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
	private CustomerSource customerSource;
	#endregion
}
