/*
 * Category adds to CategoryBase the operations that run across all master categories and result
 * areas. SyncDefaultResources points each category's default resource at the current person's work
 * or personal resource. AssignCategoryToUnassigned gives each result area that has no category the
 * database's default category. IsRelatedTo ends ResultArea's upward containment check and answers
 * from a shared memo table when it can.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Dalriza.Record;

public class Category : CategoryBase
{
	public Category(PlannerDatabase database) : base(database)
	{
		InsertInitializations();
	}

	private void InsertInitializations()
	{}

	//The copy constructor makes a copy of the record for duplication purposes.
	public Category(Category category) : base(category)
	{
		InsertInitializations();
	}

	//The DataRow constructor must accomodate the normal methods of DataSet population.
	public Category(DataRow data_row) : base(data_row)
	{}

	static public void SyncDefaultResources(ViewContext host)
	{
		host.BeginProgress();
		PersonRecord traits = host.GetCurrentPerson();
		if (traits != null)
		{
			Resource2 work_resource = traits.WorkResource;
			Resource2 personal_resource = traits.PersonalResource;
			ArrayList rows = host.GetDatabase().MasterCategories.Select(null);
			// Work-related categories follow the work resource and the rest follow the personal
			// one. When the matching resource is null the category keeps its id, and an id that
			// already matches is not written again.
			foreach (Category category in rows)
			{
				if (category.WorkRelated)
				{
					if (work_resource != null) {
						if (!category.DefaultResourceId.Equals(work_resource.ResourceId))
							category.DefaultResourceId = work_resource.ResourceId;
					}
				}
				else if (personal_resource != null)
				{
					if (!category.DefaultResourceId.Equals(personal_resource.ResourceId))
						category.DefaultResourceId = personal_resource.ResourceId;
				}
			}
		}
	}

	static public void AssignCategoryToUnassigned(ViewContext host)
	{
		Category category = host.GetDatabase().GetDefaultCategory();
		// With no default category nothing changes, and areas that already have a category keep
		// it.
		if (category != null) {
			ArrayList rows = host.GetDatabase().MasterResultAreas.Select(null);
			foreach (ResultArea result_area in rows)
			{
				if (result_area.Category == null)
					result_area.Category = category;
			}
		}
	}

	public Guid GetDefaultResourceId()
	{
		return DefaultResourceId;
	}

	//This method determines if the record is within this hierarchy.
	public bool IsRelatedTo(ArrayList work_area, Hashtable containment_memory)
	{
		Guid area_id = CategoryId;
		// The memo maps a CategoryId to a boxed bool, so a cached false is returned just like a
		// cached true. For example, a second call for an id stored as false answers false without
		// searching work_area.
		object containment_check = (containment_memory != null ? containment_memory[area_id] : null);
		if (containment_check != null)
			return ((bool) containment_check);
		bool return_value = work_area.Contains(area_id);
		if (containment_memory != null)
			containment_memory[area_id] = return_value;
		return return_value;
	}

	public class CategoryProxyEntry : CategoryBase.CategoryProxy
	{}
}
