/*
 * List of principle records drawn from the principles table of one PlannerDatabase, which seeds
 * the list from the given criteria at construction. FilterOnResultAreaId and
 * FilterOnParentPrincipleId each replace one named criteria, store the id in the matching Default
 * property, and refresh the list.
 */
using System;

using Dalriza;
using Dalriza.Achieve;
using Dalriza.Record;

/// <summary>
/// Implements the record set assigned to the Principles table of a database.
/// </summary>
public partial class PrincipleList : DataViewRecordList 
{
	#region Custom Constructors

	public PrincipleList(PlannerDatabase pDatabase, RecordSelectCriteria pRecordSelectCriteria)
	{
		_Database = pDatabase;
		pDatabase.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).InitializeList(this, pRecordSelectCriteria);
		Initialize(); 
	}

	#endregion

	#region Public Commands

	public virtual void FilterOnResultAreaId(object pResultAreaId)
	{
		// Removes the earlier criteria named "-" first, so repeated calls replace the filter
		// rather than stack it. Passing null leaves the list unfiltered on result area, stores
		// null as the default, and still refreshes.
		RemoveSelectCriteria("-");

		if (pResultAreaId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria("-", true);
			criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"), pResultAreaId);
			AddSelectCriteria(criteria);
		}

		DefaultResultAreaId = pResultAreaId;
		Refresh();
	}

	public virtual void FilterOnParentPrincipleId(object pParentPrincipleId)
	{ RemoveSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(3493*6?\u0013>"));

		// Uses the same remove-then-add pattern under its own decoded criteria name, so the two
		// filters can be changed independently.
		if (pParentPrincipleId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(StringDecoder.DecodeString("\u0005\u0005\u0017;).?(\u0005\n;(?4.\n(3493*6?\u0013>"), true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), StringDecoder.DecodeString("g"), pParentPrincipleId);
			AddSelectCriteria(criteria);
		}

		DefaultParentPrincipleId = pParentPrincipleId;
		Refresh();
	}

	#endregion

	public override string GetNameLevelExpansionColumn()
	{ return StringDecoder.DecodeString("\u000E3.6?"); }

	protected override Type GetRecordComponentType()
	{ return typeof(Principle); }

	public override bool HasNameLevelExpansionColumn
	{ get { return true; } }

	public override bool SupportsParentChildRelationships
	{ get { return true; } }

	public virtual object DefaultResultAreaId
	{
		get { return _DefaultResultAreaId; }
		set { _DefaultResultAreaId = value; }
	}

	public virtual object DefaultParentPrincipleId
	{
		get { return _DefaultParentPrincipleId; }
		set { _DefaultParentPrincipleId = value; }
	}

	public virtual PlannerDatabase Database
	{
		get { return _Database; }
		set { _Database = value; }
	}

	#region Database/DatabaseTable Proxies To Databases

	public override IRecordDatabase DatabaseBase
	{
		get { return _Database; }
	}

	public override IRecordTable DatabaseTable
	{
		// Looks the table up on every read, and a list whose _Database is null throws here.
		get { return ((DataSetBase) _Database).TableOf(DataSetBase.RecordType.GuidingPrinciplesTable); }
	}

	#endregion
}
