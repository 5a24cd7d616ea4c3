/*
 * A filterable list over the result areas table. The constructor stores the database, lets the
 * table set up the list with the given criteria, and only then calls Initialize. Each FilterOn
 * method removes its named criteria group and adds a new one when the value is non-null. It then
 * records the value as a default and refreshes, so passing null clears that filter.
 */
using System;
using Dalriza.Record;

public partial class ResultAreaView : DataViewRecordList
{
	public ResultAreaView(PlannerDatabase database, RecordSelectCriteria criteria)
	{
		this.databaseInstance = database;
		((DataSetBase)database).TableOf(DataSetBase.RecordType.ResultAreasTable).InitializeList(this, criteria);
		this.Initialize();
	}
	public virtual void FilterOnCategoryId(object categoryId)
	{
		// Removing by name before adding means repeated calls replace this filter instead of
		// stacking it.
		this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
		if (categoryId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
			criteria.AddFilter(StringDecoder.DecodeString("\x0019;.?=5(#\x0013>"), StringDecoder.DecodeString("g"), categoryId);
			this.AddSelectCriteria(criteria);
		}
		// The value is recorded even when null, so the default always matches the filter last
		// applied.
		this.DefaultCategoryId = categoryId;
		// Refresh runs after both the criteria and the default are updated, so the reloaded list
		// sees the new filter.
		Refresh();
	}
	public virtual void FilterOnParentResultAreaId(object parentResultAreaId)
	{
		// Uses its own criteria name, so clearing or replacing this filter leaves the other
		// FilterOn groups in place.
		this.RemoveSelectCriteria(StringDecoder.DecodeString("\x0005\x0005\x0017;).?(\x0005\n;(?4.\x0008?)/6.\x001B(?;\x0013>"));
		if (parentResultAreaId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(StringDecoder.DecodeString("\x0005\x0005\x0017;).?(\x0005\n;(?4.\x0008?)/6.\x001B(?;\x0013>"), true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\x0008?)/6.\x001B(?;\x0013>"), StringDecoder.DecodeString("g"), parentResultAreaId);
			this.AddSelectCriteria(criteria);
		}
		// Kept alongside the filter so the current parent value can be read back through
		// DefaultParentResultAreaId.
		this.DefaultParentResultAreaId = parentResultAreaId;
		Refresh();
	}
	public virtual void FilterOnLabelDataId(object labelDataId)
	{
		this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
		if (labelDataId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
			criteria.AddFilter(StringDecoder.DecodeString(""), StringDecoder.DecodeString("g"), labelDataId);
			this.AddSelectCriteria(criteria);
		}
		this.DefaultLabelDataId = labelDataId;
		Refresh();
	}
	/// <summary>
	/// Same remove, add if non-null, record, and refresh sequence as the other filters, keyed on
	/// the default resource column.
	/// </summary>
	public virtual void FilterOnDefaultResourceId(object defaultResourceId)
	{
		this.RemoveSelectCriteria(StringDecoder.DecodeString(""));
		if (defaultResourceId != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(StringDecoder.DecodeString(""), true);
			criteria.AddFilter(StringDecoder.DecodeString("\x001E?<;/6.\x0008?)5/(9?\x0013>"), StringDecoder.DecodeString("g"), defaultResourceId);
			this.AddSelectCriteria(criteria);
		}
		this.DefaultDefaultResourceId = defaultResourceId;
		Refresh();
	}
	public override string GetNameLevelExpansionColumn()
	{
		return StringDecoder.DecodeString("\x0014;7?");
	}
	protected override Type GetRecordComponentType()
	{
		// Tells the list which record type to build for its rows.
		return typeof (ResultArea);
	}
	public override bool HasNameLevelExpansionColumn
	{
		get
		{
			return true;
		}
	}
	public override bool SupportsParentChildRelationships
	{
		get
		{
			return true;
		}
	}
	public virtual object DefaultCategoryId
	{
		get
		{
			return this.defaultCategoryValue;
		}
		set
		{
			this.defaultCategoryValue = value;
		}
	}
	public virtual object DefaultParentResultAreaId
	{
		get
		{
			return this.defaultParentResultAreaValue;
		}
		set
		{
			this.defaultParentResultAreaValue = value;
		}
	}
	public virtual object DefaultLabelDataId
	{
		get
		{
			return this.defaultLabelDataValue;
		}
		set
		{
			this.defaultLabelDataValue = value;
		}
	}
	public virtual object DefaultDefaultResourceId
	{
		get
		{
			return this.defaultResourceValue;
		}
		set
		{
			this.defaultResourceValue = value;
		}
	}
	public virtual PlannerDatabase Database
	{
		get
		{
			return this.databaseInstance;
		}
		set
		{
			this.databaseInstance = value;
		}
	}
	/// <summary>
	/// Returns the same instance as Database, typed as the interface.
	/// </summary>
	public override IRecordDatabase DatabaseBase
	{
		get
		{
			return this.databaseInstance;
		}
	}
	/// <summary>
	/// Resolved through TableOf on every access rather than cached, so it follows a later
	/// assignment to Database.
	/// </summary>
	public override IRecordTable DatabaseTable
	{
		get
		{
			return ((DataSetBase)this.databaseInstance).TableOf(DataSetBase.RecordType.ResultAreasTable);
		}
	}
}
