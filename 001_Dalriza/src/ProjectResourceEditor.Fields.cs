using System;
using System.Collections;
using Dalriza.Record;

// The parts of the project's resources page (ProjectResourceEditor) that its code uses but the file
// lost: filling the default resource box with the work resources of the chosen pool, and the
// handlers of its resource grid and edit button.
public partial class ProjectResourceEditor
{
	/// <summary>True while the page fills its controls from the data.</summary>
	private bool IsLoadingData()
	{
		return IsBindingData;
	}

	/// <summary>True while the page is not on a form yet (nothing to load from).</summary>
	private bool IsDetailsEnabled()
	{
		return InformationForm == null;
	}

	/// <summary>
	/// Lists the work resources (those of the pool when one is chosen) in the default resource box,
	/// after the empty choice, and chooses the one with resourceId.
	/// </summary>
	protected virtual void LoadResourceData(object poolId, object resourceId)
	{
		poOpsFishbowlResource.Items.Clear();
		poOpsFishbowlResource.Items.Add(Guid.Empty, StringDecoder.DecodeString("f\u001454?d"));

		PlannerDatabase database = GetMainDatabase();
		Hashtable inPool = null;
		if (poolId != null && !Guid.Empty.Equals(poolId))
		{
			inPool = new Hashtable();
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n556\u0013>"), RecordFilterOperator.Equal, poolId);
			foreach (PoolResourceAssociation association in database.TableOf(DataSetBase.RecordType.ResourcePoolAndResourceIdAssociationTable).Select(criteria))
			{
				if (association != null && association.ResourceId != null)
					inPool[association.ResourceId] = association;
			}
		}
		foreach (Resource2 resource in database.TableOf(DataSetBase.RecordType.WorkResourcesTable).Select((RecordSelectCriteria)null))
		{
			if (resource == null || (inPool != null && !inPool.ContainsKey(resource.RecordId)))
				continue;
			poOpsFishbowlResource.Items.Add(resource.RecordId, resource.ResourceName);
		}

		if (resourceId == null || !poOpsFishbowlResource.SelectMatchingItem(resourceId, 0))
			poOpsFishbowlResource.SelectMatchingItem(Guid.Empty, 0);
	}

	/// <summary>The edit button works on the resource of the active row of the resource grid.</summary>
	private void OpsFishbowlFieldGrid_RecordActivated(object sender, EventArgs e)
	{
		editResourceButton.Enabled = opsFishbowlFieldGrid.GetActiveRecord() is ProjectAssociation;
	}

	/// <summary>A resource of the project changed: the resources of the pool are listed again.</summary>
	private void OpsFishbowlFieldGrid_RecordChanged(object sender, RecordBase record)
	{
		LoadResourceData(poOpsFishbowl.GetSelectedValue(), poOpsFishbowlResource.GetSelectedValue());
	}

	/// <summary>Opens the resource form (150) of the resource of the active row of the resource grid.</summary>
	private void EditResourceButton_Click(object sender, EventArgs e)
	{
		ProjectAssociation assignment = opsFishbowlFieldGrid.GetActiveRecord() as ProjectAssociation;
		if (assignment != null && RecordBase.IsValidId(assignment.ResourceId))
		{
			new ResourceInformationForm(GetDocument(), assignment.ResourceId, false).Show();
		}
	}
}
