using System;
using System.Data;
using System.Data.SqlTypes;
using Dalriza.Record;

public partial class CategoryBase : RecordDetailsForm
{
	public class CategoryPlaceholder
	{
	}
	public static Category FindCategory(DatabaseContext context, System.Guid id)
	{
		return context.a().a().a(id);
	}
	public static Category[] FindCategories(DatabaseContext context, RecordSelectCriteria criteria)
	{
		return context.a().a().a(criteria);
	}
	public override System.Reflection.PropertyInfo GetProperty(string name)
	{
		AchieveDatabase database = this.Database;
		return ((DatabaseContext)database).a().a().a(name);
	}
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] names)
	{
		AchieveDatabase database = this.Database;
		return ((DatabaseContext)database).a().a().a(names);
	}
	public static object GetCategoryColumnValue(DataRow row)
	{
		object value = row[StringLookup.a("\x0019;.?=5(#\x0013>")];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public static object GetCategoryColumnVersionValue(DataRow row, DataRowVersion version)
	{
		object value = row[StringLookup.a("\x0019;.?=5(#\x0013>"), version];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public class CategoryResultAreaCollection : RecordEditorForm
	{
		private AchieveDatabase database;
		private CategoryBase owner;
		private RecordSelectCriteria ownerCriteria;
		public CategoryResultAreaCollection(CategoryBase category)
		{
			database = category.Database;
			owner = category;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.e(StringLookup.a("\x0019;.?=5(#\x0013>"), StringLookup.a("g"), owner.RecordId);
		}
		public ResultArea[] SelectResultAreas(RecordSelectCriteria criteria)
		{
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.j(criteria);
			combined.j(ownerCriteria);
			return database.a().a().a(combined);
		}
		public void RemoveResultArea(ResultArea resultArea)
		{
			this.CheckCache();
			int index = jgw(resultArea);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsResultArea(ResultArea resultArea)
		{
			return jgw(resultArea) >= 0;
		}
		public void AssociateResultArea(ResultArea resultArea)
		{
			this.AssociateRecord(resultArea);
			this.InvalidateCache();
		}
	}
	[TimeChart("Name")]
	[BusyAppointment("Name")]
	public virtual string Name
	{
		get
		{
			object stored = this[1];
			if (stored is System.DBNull)
				return string.Empty;
			return (string)stored;
		}
		set
		{
			this[1] = value;
		}
	}
	[TimeChart("DefaultResourceId")]
	[BusyAppointment("DefaultResourceId")]
	public virtual System.Guid DefaultResourceId
	{
		get
		{
			object stored = this[2];
			if (stored is System.DBNull)
				return System.Guid.Empty;
			return (System.Guid)stored;
		}
		set
		{
			System.Guid empty = System.Guid.Empty;
			if (empty.Equals(value))
				this[2] = System.DBNull.Value;
			else
				this[2] = value;
		}
	}
	public virtual CategoryBase.CategoryResultAreaCollection ResultAreas
	{
		get
		{
			if (this.resultAreasCollection == null)
				this.resultAreasCollection = this.CreateResultAreasCollection();
			return this.resultAreasCollection;
		}
	}
	protected virtual CategoryBase.CategoryResultAreaCollection CreateResultAreasCollection()
	{
		return new CategoryResultAreaCollection(this);
	}
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = this.DataSet;
		if (dataSet != null)
		{
			AchieveDatabase database = (AchieveDatabase)dataSet.ExtendedProperties[StringLookup.a("\x001E;.;8;)?")];
			if (database != null)
				this.SetDatabaseTable(((DatabaseContext)database).a().a());
		}
	}
	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}
	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return CategoryId;
		}
		set
		{
			CategoryId = (System.Guid)value;
		}
	}
	public override int RecordType
	{
		get
		{
			return 0x19;
		}
	}
	public static int IsDetailsEnabled()
	{
		return 0x19;
	}
	public virtual CategoryRecordCollection Collection
	{
		get
		{
			return (CategoryRecordCollection)this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}
	public virtual AchieveDatabase Database
	{
		get
		{
			return (AchieveDatabase)this.DatabaseBase;
		}
	}
}
