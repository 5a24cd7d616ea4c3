using System;
using eflib = Dalriza;

/// <summary>
/// A BenefitCollection displays a list of BenefitRecord records
/// that match a specified criteria, but does not provide editing capabilities.
/// </summary>
public class BenefitCollection:
	DataViewRecordList
{
	/* ----------------------------- Fields ----------------------------- */
	private PlannerDatabase database;
	private object defaultGoalId;
	private object defaultParentBenefitId;

	/* ----------------------------- Constructors ----------------------------- */
	/// <summary>
	/// Initialize an instance of the <see cref="BenefitCollection"/>
	/// class that will display a list of <see cref="BenefitRecord"/>
	/// records from the specified database for rows matching
	/// the specified criteria.
	/// </summary>
	/// <param name="database">
	/// The database that is the source of the records to be listed.
	/// </param>
	/// <param name="recordSelectCriteria">
	/// The criteria used to select which records should be displayed.
	/// </param>
	public BenefitCollection(PlannerDatabase database, eflib.Record.RecordSelectCriteria recordSelectCriteria)
	{
		this.database = database;
		database.TableOf(DataSetBase.RecordType.GoalBenefitsTable).InitializeList(this, recordSelectCriteria);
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

	public virtual void FilterOnParentBenefitId(object parentBenefitId)
	{
		this.RemoveSelectCriteria("");

		if (parentBenefitId != null) {
			eflib.Record.RecordSelectCriteria newSelectCriteria = new eflib.Record.RecordSelectCriteria("", true);
			newSelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\u0018?4?<3.\u0013>"), StringDecoder.DecodeString("g"), parentBenefitId);
			this.AddSelectCriteria(newSelectCriteria);
		}

		DefaultParentBenefitId = parentBenefitId;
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
		return typeof(BenefitRecord);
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
	/// Gets or sets the default parent benefit id value.
	/// </summary>
	/// <value>The default parent benefit id value.</value>
	public virtual System.Object DefaultParentBenefitId {
		get { return defaultParentBenefitId; }
		set { defaultParentBenefitId = value; }
	}

	/// <summary>
	/// Gets or sets the database.
	/// </summary>
	/// <value>The database.</value>
	/// <remarks>
	/// <para>This member stores the database in which this form's records are stored.</para>
	/// </remarks>
	public virtual PlannerDatabase Database {
		get { return database; }
		set { database = value; }
	}

	public override IRecordDatabase DatabaseBase {
		get { return database; }
	}

	public override IRecordTable DatabaseTable {
		get { return database.TableOf(DataSetBase.RecordType.GoalBenefitsTable); }
	}
}
