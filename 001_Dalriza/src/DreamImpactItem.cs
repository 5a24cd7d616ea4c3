using System.Data;

public class DreamImpactItem : DreamImpact 
{
	#region 'Construction

	// New instantiation constructor.
	public DreamImpactItem(PlannerDatabase database) : base((DataSetBase)database)
	{		Init();	}
	
	// ClonePrep constructor.
	public DreamImpactItem(DreamImpactItem source) : base(source) {
		Init();
	}
	
	// Populate from database constructor.
	public DreamImpactItem(DataRow dataRow) : base(dataRow) {
	}

	private void Init()
	{}
	#endregion
}
