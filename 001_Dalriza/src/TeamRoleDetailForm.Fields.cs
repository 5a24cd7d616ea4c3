using System.Collections;

// The parts of TeamRoleDetailForm that its code uses but the file lost: loading the record into
// the controls (the reverse of its SaveData) and filling the person combo with the resource names.
public partial class TeamRoleDetailForm
{
	private bool loadingData;

	/// <summary>True while the page fills its controls from the record.</summary>
	private bool IsDetailsEnabled
	{
		get { return loadingData; }
	}

	/// <summary>True while the page is not on a form yet (nothing to load from).</summary>
	private bool GetInformationForm()
	{
		return InformationForm == null;
	}

	protected override void LoadData(bool initialLoad)
	{
		base.LoadData(initialLoad);

		loadingData = true;
		try
		{
			if (initialLoad)
			{
				LoadResourceCombo();
			}

			TeamRoleRecord row = RowData;
			txtTitle.Text = row.Title;
			comboType.SelectMatchingItem(row.Type, 0);
			txtDescription.Text = row.Description;
			edtIdealCandidate.Text = row.IdealCandidate;
			txtPriorityOrder.Text = row.PriorityText;
			txtCandidates.Text = row.Candidates;
			chkIsCurrent.Checked = row.IsFilled;
			cboNextLeaderPromotable.Text = row.PersonName;
		}
		finally
		{
			loadingData = false;
		}
	}

	/// <summary>Fills the person combo with the names of the work resources, keeping the name typed.</summary>
	private void LoadResourceCombo()
	{
		string personName = cboNextLeaderPromotable.Text;
		cboNextLeaderPromotable.Items.Clear();
		foreach (string name in Resource2.GetResourceNames(GetDocument()))
		{
			cboNextLeaderPromotable.Items.Add(name, name);
		}
		cboNextLeaderPromotable.Text = personName;
	}
}
