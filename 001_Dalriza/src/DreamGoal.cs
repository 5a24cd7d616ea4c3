using System.Data;

using Dalriza.Achieve.BRANOLIO;
using Dalriza.Record;

/// <summary>
/// Summary description for DreamGoal.
/// </summary>
public class DreamGoal : Dream2
{

	#region Constructors

	/// <summary>
	/// Constructs a new instance of the DreamGoal class.
	/// </summary>
	public DreamGoal(PlannerDatabase database) : base(database)
	{
		InitializeInstance();
	}

	/// <summary>
	/// Constructs a new instance of the DreamGoal class.
	/// This is the copy constructor
	/// </summary>
	public DreamGoal(DreamGoal dreamSource) : base(dreamSource)
	{
		InitializeInstance();
	}

	/// <summary>
	/// Constructs a new instance of the DreamGoal class.
	/// </summary>
	public DreamGoal(DataRow dataRow) : base(dataRow)
	{
	}

	private void InitializeInstance()
	{
	}

	#endregion

	#region Consistency Methods

	/// <summary></summary>
	public override void PerformConsistencyCheck()
	{
		bool localIsCompleted = Status == DreamGoalStatus.Completed;
		bool isCompleted = IsCompleted;

		if (isCompleted && !localIsCompleted)
		{
			IsCompleted = false;
		}
		else if (!isCompleted)
		{
			if (localIsCompleted)
			{
				IsCompleted = true;
			}
		}
	}

	/// <summary></summary>
	public void ApplyGoalData(ResultAreaWish dreamDefaults, string title, string description, string purpose)
	{
		Title = title;
		Definition = description;
		Purpose = purpose;
		Priority = dreamDefaults.Priority;
		ResultAreaId =  dreamDefaults.ResultAreaId;
	}

	/// <summary></summary>
	public string BuildImpactSummary()
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

		foreach (ImpactSummary impact in this.DreamImpacts)
		{
			stringBuilder.Append(impact.FormatSummary());
			stringBuilder.Append(System.Environment.NewLine);
			stringBuilder.Append(System.Environment.NewLine);
		}
		return stringBuilder.ToString();

	}

	/// <summary></summary>
	protected void ClearCompletionUpward(DreamGoal child)
	{
		if (IsCompleted)
		{
			IsCompleted = false;
		}
		DreamGoal parent = ParentDream;
		if (parent != null)
		{
			parent.ClearCompletionUpward(child);
		}
	}
	#endregion

	#region Consistency Methods

	/// <summary></summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		DreamGoal parent = ParentDream;
		if (parent != null)
		{
			if (!IsCompleted)
			{
				parent.ClearCompletionUpward(this);
			}
		}
	}

	#endregion

	#region Properties

	/// <summary>
	/// Synchronizes the Status property with the IsCompleted property
	/// </summary>
	public override DreamGoalStatus Status
	{
		set
		{
			base.Status = value;
			PerformConsistencyCheck();
		}
	}

	/// <summary></summary>
	public override bool IsCompleted
	{
		get
		{
			return base.IsCompleted;
		}
	}

	#endregion

	#region Nested Types

	/// <summary></summary>
	public class DreamGoalState : Dream2.DreamStateBase
	{
		/// <summary></summary>
		public DreamGoalState()
		{
		}
	}

	#endregion

}
