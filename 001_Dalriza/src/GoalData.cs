/*
 * ProjectGoal is a goal whose title, priority, dates, purpose, strategy, vision and completion
 * state are normally read from and written to its associated ProjectRecord rather than stored on
 * the goal. A private flag chooses the mode: when it is set, each overridden property falls back
 * to the inherited DreamGoal storage instead. Every constructor clears the flag, so a goal starts
 * in project mode until SetUseBaseValues(true) is called. Helper methods create a goal bound to a
 * project, push edited details onto that project inside an edit bracket, and gather scored
 * progress dates into caller-supplied hashtables.
 */
using System;
using Dalriza.Record;

#region /* Class GoalData */

/// <summary>
/// Base class for all BRANOLIO goals.
/// </summary>
public class ProjectGoal : DreamGoal
{
	/// <summary>
	/// When false, each overridden accessor reads and writes through Project, and the ResultAreaId
	/// setter throws. When true, they use the base DreamGoal values. SetUseBaseValues is the only
	/// code here that changes it after construction.
	/// </summary>
	private bool useBaseValues;

	/// <summary>
	/// Database constructor.
	/// </summary>
	protected ProjectGoal
    (
        PlannerDatabase database
       )
        : base((DataSetBase) database)
	{
		useBaseValues = false;
		Init_GoalData();
	}

	/// <summary>
	/// Duplicate constructor.
	/// </summary>
	public ProjectGoal
    (
        ProjectGoal c
       )
        : base((DreamGoal) c)
	{
		useBaseValues = false;
		Init_GoalData();
	}

	/// <summary>
	/// Image constructor.
	/// </summary>
	public ProjectGoal
    (
        System.Data.DataRow imageRow
       )
        : base(imageRow)
	{
		// Unlike the other two constructors, this one does not call Init_GoalData.
		useBaseValues = false;
	}

	private void Init_GoalData ()
	{
	}

	/// <summary>
	/// Builds the goal in the project's own database and assigns Project between BeginEdit and
	/// EndEdit(true). Passing a null project fails at project.Database with a
	/// NullReferenceException.
	/// </summary>
	public static ProjectGoal CreateForProject
    (
        ProjectRecord project
       )
	{
		ProjectGoal g = new ProjectGoal(project.Database);
		g.BeginEdit();
		g.Project = project;
		g.EndEdit(true);
		return g;
	}

	/// <summary>
	/// Consistency check override.
	/// </summary>
	public override void PerformConsistencyCheck()
	{
	}

	/// <summary>
	/// The title, purpose, priority and result area are written onto the project, not the goal. In
	/// project mode the Title and Purpose getters then return these same values.
	/// </summary>
	public void UpdateProjectDetails
    (
        DreamEditData rbProperties,
        string   sGoalTitle,
        string   sDefinitionOfSuccess,
        string   sGoalPurpose
       )
	{
		//	Set up properties specific to this type of goal.
		ProjectRecord t = Project;
		if (t != null)
		{
			t.BeginEdit();
			// The try/finally makes sure EndEdit runs even if one of the project setters throws,
			// so the project is not left in edit mode.
			try
			{
				t.Name = sGoalTitle;
				t.Purpose = sGoalPurpose;
				t.Priority = rbProperties.Priority;
				t.ResultAreaId = rbProperties.ResultAreaId;
			}
			finally
			{
				t.EndEdit();
			}
		}
		// Definition is stored on the goal itself and is set even when there is no project.
		Definition = sDefinitionOfSuccess;
	}

	/// <summary>
	/// Only entries with a positive Score are collected. Both tables are keyed by entry date, so
	/// when two entries share a date, the later one in ProgressEntries overwrites the score.
	/// </summary>
	public void CollectProgressDates
    (
        bool includeAllEntries,
        DateTime fromDate,
        DateTime toDate,
        System.Collections.Hashtable datesWithScores,
        System.Collections.Hashtable dateScoreMap
       )
	{
		foreach (ScoredGoalEntry p in ProgressEntries)
		{
			if (p.Score > 0)
			{
				DateTime entryDate = p.Date;
				// This is the negation of "outside the range", so both ends are inclusive. An
				// entry dated exactly toDate is kept, and one a tick later is dropped. When
				// includeAllEntries is true, the range is ignored entirely.
				if (includeAllEntries ||
					!((entryDate < fromDate) || (entryDate > toDate)))
				{
					datesWithScores[entryDate] = true;
					dateScoreMap[entryDate] = p.Score;
				}
			}
		}
	}

	/// <summary>
	/// Appends the title to the displayed name.
	/// </summary>
	public override void PerformSearch(ISearchCriteria context, System.Collections.ArrayList recordPath, string recordType, string recordTypePlural, string recordDisplayName, object objectFound, object searchSource, object resultSource)
	{
		if (recordDisplayName == null)
		{
			recordDisplayName = string.Empty;
		}
		// For example, a null name with Title "Launch" becomes "(Launch)", and "Alpha" becomes
		// "Alpha(Launch)", with no separating space.
		recordDisplayName = string.Format("{0}({1})", recordDisplayName, Title);
		base.PerformSearch(context, recordPath, recordType, recordTypePlural, recordDisplayName, objectFound, searchSource, resultSource);
	}

	/// <summary>
	/// Specialized access to ResultAreaId.
	/// </summary>
	public override System.Guid ResultAreaId
	{
		// Only the setter is overridden; reads use the inherited getter. In project mode the
		// result area must be changed on the project, for example through UpdateProjectDetails.
		set
		{
			if (useBaseValues)
			{
				base.ResultAreaId = value;
			}
			else
			{
				throw new System.NotSupportedException("Cannot set ResultAreaId for a Goal when Goals are bound to Projects");
			}
		}
	}

	/// <summary>
	/// Specialized access to the record title.
	/// </summary>
	public override string Title
    {
		get
        {
			if (useBaseValues)
            {
				return base.Title;
            }
            else
			{
				// In project mode the title is the project's Name. With no project the getter
				// returns an empty string and the setter below discards the value.
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.Name : string.Empty);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.Title = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.Name = value;
                }
			}
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override int Priority
    {
		get
        {
			if (useBaseValues)
            {
				return base.Priority;
            }
            else
			{
				ProjectRecord prj = Project;
				// With no project the priority reads as 100000.
				return ((prj != null) ? prj.Priority : 100000);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.Priority = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.Priority = value;
                }
			}
		}
	}

	/// <summary>
	/// Does the Goal have a deadline?
	/// </summary>
	public override bool HasDeadline
    {
		get
        {
			// This goes through the overridden Deadline property, so in project mode it tests the
			// project's deadline. With no project it tests DateTime.MinValue.
			return RecordBase.IsValidDate(Deadline);
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override System.DateTime Deadline
    {
		get
        {
			if (useBaseValues)
            {
				return base.Deadline;
            }
            else
			{
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.Deadline : DateTime.MinValue);
			}
		}
		set {
			if (useBaseValues)
            {
				base.Deadline = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.Deadline = value;
                }
			}
		}
	}

	/// <summary>
	/// Does the Goal have a target start date?
	/// </summary>
	public override bool HasTargetStartDate
    {
		get
        {
			return RecordBase.IsValidDate(TargetStartDate);
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override System.DateTime TargetStartDate
    {
		get
        {
			if (useBaseValues)
            {
				return base.TargetStartDate;
            }
            else
			{
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.TargetStartDate : DateTime.MinValue);
			}
		}
		set {
			if (useBaseValues)
            {
				base.TargetStartDate = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.TargetStartDate = value;
                }
			}
		}
	}

	/// <summary>
	/// Does the Goal have an actual start date?
	/// </summary>
	public override bool HasActualStartDate
    {
		get
        {
			return RecordBase.IsValidDate(ActualStartDate);
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override System.DateTime ActualStartDate
    {
		get
        {
			if (useBaseValues)
            {
				return base.ActualStartDate;
            }
            else
			{
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.ActualStartDate : DateTime.MinValue);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.ActualStartDate = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.ActualStartDate = value;
                }
			}
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override string Purpose
    {
		get
        {
			if (useBaseValues)
            {
				return base.Purpose;
            }
            else
			{
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.Purpose : string.Empty);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.Purpose = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.Purpose = value;
                }
			}
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override string Strategy
    {
		get
        {
			if (useBaseValues)
            {
				return base.Strategy;
            }
            else
			{
				ProjectRecord prj = Project;
				return ((prj != null) ? prj.Strategy : string.Empty);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.Strategy = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.Strategy = value;
                }
			}
		}
	}

	/// <summary>
	/// Does the Goal record a date when the Goal was completed?
	/// </summary>
	public override bool HasDateCompleted
    {
		get
        {
			return RecordBase.IsValidDate(DateCompleted);
		}
	}

	/// <summary>
	/// Date when the Goal was completed.
	/// </summary>
	public override DateTime DateCompleted
    {
		get
        {
			if (useBaseValues)
            {
				return base.DateCompleted;
            }
            else
			{
				ProjectRecord prj = Project;
				// The project stores this value as CompletedDate, so the goal and project names
				// differ for the same field.
				return ((prj != null) ? prj.CompletedDate : DateTime.MinValue);
			}
		}
		set {
			if (useBaseValues)
            {
				base.DateCompleted = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.CompletedDate = value;
                }
			}
		}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override bool IsCompleted
    {
		get {
				if (useBaseValues)
                {
					return base.IsCompleted;
                }
                else
				{
					ProjectRecord prj = Project;
					// A goal without a project reports not completed, and setting it has no
					// effect.
					return ((prj != null) ? prj.IsCompleted : false);
				}
			}
		set {
				if (useBaseValues)
                {
					base.IsCompleted = value;
                }
                else
				{
					ProjectRecord prj = Project;
					if (prj != null)
                    {
						prj.IsCompleted = value;
                    }
				}
			}
	}

	/// <summary>
	/// Specialized accessor.
	/// </summary>
	public override string Vision
    {
		get
        {
			if (useBaseValues)
            {
				return base.Vision;
            }
            else
			{
				ProjectRecord prj = Project;
				// In project mode, Vision maps onto the project's IdealVision.
				return ((prj != null) ? prj.IdealVision : string.Empty);
			}
		}
		set
        {
			if (useBaseValues)
            {
				base.Vision = value;
            }
            else
			{
				ProjectRecord prj = Project;
				if (prj != null)
                {
					prj.IdealVision = value;
                }
			}
		}
	}

	/// <summary>
	/// Whether the goal uses its own stored values instead of the project's.
	/// </summary>
	public bool UseBaseValues
	{
		get
		{
			return useBaseValues;
		}
	}

	/// <summary>
	/// Switching modes copies nothing between the project and the base storage. After the switch,
	/// the getters return whatever the base fields already hold.
	/// </summary>
	public void SetUseBaseValues(bool value)
	{
		useBaseValues = value;
	}

	/// <summary>
	/// Goals of this kind are backed by a project.
	/// </summary>
	public bool IsProjectBacked
	{
		get
		{
			// This is true regardless of the useBaseValues mode.
			return true;
		}
	}

	/// <summary>
	/// Declared with new, so it hides the inherited member rather than overriding it. Code holding
	/// the goal through a base-type reference does not see this value of 1.
	/// </summary>
	public new int RecordTypeCode
	{
		get
		{
			return 1;
		}
	}

	public class ProjectGoalSupport : DreamGoal.DreamGoalMarker
	{
		public ProjectGoalSupport()
		{
		}
	}
}

#endregion
