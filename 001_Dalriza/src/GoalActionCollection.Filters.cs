using System;
using eflib = Dalriza;

/// <summary>
/// A GoalActionCollection displays a list of GoalActionRecord records
/// that match a specified criteria, but does not provide editing capabilities.
/// </summary>
public class GoalActionCollection:
	DataViewRecordList
{
	/* ----------------------------- Fields ----------------------------- */
	private PlannerDatabase database;
	private object defaultGoalId;
	private object defaultParentActionId;

	/* ----------------------------- Constructors ----------------------------- */
	/// <summary>
	/// Initialize an instance of the <see cref="GoalActionCollection"/>
	/// class that will display a list of <see cref="GoalActionRecord"/>
	/// records from the specified database for rows matching
	/// the specified criteria.
	/// </summary>
	/// <param name="database">
	/// The database that is the source of the records to be listed.
	/// </param>
	/// <param name="recordSelectCriteria">
	/// The criteria used to select which records should be displayed.
	/// </param>
	public GoalActionCollection(PlannerDatabase database, eflib.Record.RecordSelectCriteria recordSelectCriteria)
	{
		this.database = database;
		database.TableOf(DataSetBase.RecordType.GoalActionsTable).InitializeList(this, recordSelectCriteria);
		Initialize();
	}

	public virtual void FilterOnGoalId(object goalId)
	{
		this.RemoveSelectCriteria("");
		
		if (goalId != null) {
			eflib.Record.RecordSelectCriteria newSelectCriteria = new eflib.Record.RecordSelectCriteria("", true);
			newSelectCriteria.AddFilter(StringDecoder.DecodeString("\u001D5;6\u0013>"), StringDecoder.DecodeString("g"), goalId);
			this.AddSelectCriteria(newSelectCriteria);
		}
		
		DefaultGoalId = goalId;
		Refresh();
	}

	public virtual void FilterOnParentActionId(object parentActionId)
	{
		this.RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u001B9.354\u0013>"));
		
		if (parentActionId != null) {
			eflib.Record.RecordSelectCriteria newSelectCriteria = new eflib.Record.RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\u001B9.354\u0013>"), true);
			newSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u001B9.354\u0013>"), StringDecoder.DecodeString("g"), parentActionId);
			this.AddSelectCriteria(newSelectCriteria);
		}
		
		DefaultParentActionId = parentActionId;
		Refresh();
	}

	/* ----------------------------- BaseForm (overrides) ----------------------------- */
	public override System.String GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\u000E3.6?");
	}

	/* ----------------------------- DataGrid2Form (overrides) ----------------------------- */
	protected override Type GetRecordComponentType()
	{
		return typeof(GoalActionRecord);
	}
		
	/* ----------------------------- NameLevelExpansionForm (overrides) ----------------------------- */
	public override bool HasNameLevelExpansionColumn {
		get { return true; }
	}

	/* ----------------------------- ParentChildRelationshipForm (overrides) ----------------------------- */
	public override bool SupportsParentChildRelationships {
		get { return true; }
	}

	/* ----------------------------- Public members ----------------------------- */
	/// <summary>
	/// Gets or sets the default goal id value.
	/// </summary>
	/// <value>The default goal id value.</value>
	public virtual System.Object DefaultGoalId {
		get { return defaultGoalId; }
		set { defaultGoalId = value; }
	}
	/// <summary>
	/// Gets or sets the default parent action id value.
	/// </summary>
	/// <value>The default parent action id value.</value>
	public virtual System.Object DefaultParentActionId {
		get { return defaultParentActionId; }
		set { defaultParentActionId = value; }
	}
	/// <summary>
	/// Gets or sets the database.
	/// </summary>
	/// <value>The database.</value>
	public virtual PlannerDatabase Database {
		get { return database; }
		set { database = value; }
	}

	public override IRecordDatabase DatabaseBase {
		get { return database; }
	}

	public override IRecordTable DatabaseTable {
		get { return database.TableOf(DataSetBase.RecordType.GoalActionsTable); }
	}
}
