using System;

// The key and link fields of the result area record that the rest of ResultAreaBase reads but
// does not declare: its id (field 0), the parent result area, category, label, default resource
// and the date it last changed (by column).
public partial class ResultAreaBase
{
	// The collections and the default resource that the properties of ResultAreaBase create on first use.
	private ResultAreaCriteriaCollection criteriaCollection;
	private ScoreCollection scoresCollection;
	private EvaluationCollection evaluationsCollection;
	private ImprovementOpportunityCollection improvementsCollection;
	private GoalCollection goalsCollection;
	private Resource2 defaultResourceCache;
	private object defaultResourceCacheKey;

	[FieldMapping("ResultAreaId")]
	public virtual Guid ResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[0]); }
		set { this[0] = value; }
	}

	[FieldMapping("ParentResultAreaId")]
	public virtual Guid ParentResultAreaId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>")]); }
		set { this[StringDecoder.DecodeString("\n;(?4.\u0008?)/6.\u001B(?;\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("CategoryId")]
	public virtual Guid CategoryId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("DefaultResourceId")]
	public virtual Guid DefaultResourceId
	{
		get { return RecordFieldValues.GetGuid(this[StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>")]); }
		set { this[StringDecoder.DecodeString("\u001E?<;/6.\u0008?)5/(9?\u0013>")] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("LabelDataId")]
	public virtual Guid LabelDataId
	{
		get { return RecordFieldValues.GetGuid(this["LabelDataId"]); }
		set { this["LabelDataId"] = RecordFieldValues.SetGuid(value); }
	}

	[FieldMapping("ModifiedDate")]
	public virtual DateTime ModifiedDate
	{
		get { return RecordFieldValues.GetDate(this[StringDecoder.DecodeString("\u00175>3<3?>\u001E;.?")]); }
		set { this[StringDecoder.DecodeString("\u00175>3<3?>\u001E;.?")] = RecordFieldValues.SetDate(value); }
	}
}
