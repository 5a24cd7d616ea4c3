/*
 * Column accessors, table lookups and a child collection for category records. The static
 * FindCategories method and the GetProperty overloads all go through the database's result-area
 * categories table. The typed properties read and write fixed column positions of the record and
 * turn DBNull into empty defaults. CategoryResultAreaCollection ties a category to the master
 * result-area table through a filter on the owner's RecordId, and its query merges any caller
 * criteria with that filter. InitializeDatabaseTable gets the owning PlannerDatabase from the
 * DataSet's extended properties before it attaches the table.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Dalriza.Record;

public partial class CategoryBase
{
	public class CategoryPlaceholder
	{
	}
	/// <summary>
	/// The criteria pass through unchanged, and the array cast requires the table's Select to
	/// return Category instances.
	/// </summary>
	public static Category[] FindCategories(DataSetBase context, RecordSelectCriteria criteria)
	{
		return (Category[])context.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).Select(criteria).ToArray(typeof(Category));
	}
	public override System.Reflection.PropertyInfo GetProperty(string name)
	{
		PlannerDatabase database = this.Database;
		return database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).GetPropertyInfo(name);
	}
	public override System.Reflection.PropertyInfo[] GetProperties(params string[] names)
	{
		PlannerDatabase database = this.Database;
		return database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).GetPropertyInfo(names);
	}
	/// <summary>
	/// Turns DBNull into null so callers test a missing value against null rather than
	/// DBNull.Value. GetCategoryColumnVersionValue does the same for a chosen row version, such as
	/// Original.
	/// </summary>
	public static object GetCategoryColumnValue(DataRow row)
	{
		object value = row[StringDecoder.DecodeString("\x0019;.?=5(#\x0013>")];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public static object GetCategoryColumnVersionValue(DataRow row, DataRowVersion version)
	{
		object value = row[StringDecoder.DecodeString("\x0019;.?=5(#\x0013>"), version];
		if ((System.Object)value is System.DBNull)
			return null;
		return value;
	}
	public class CategoryResultAreaCollection : RecordCollectionBase
	{
		private PlannerDatabase database;
		private CategoryBase owner;
		private RecordSelectCriteria ownerCriteria;
		/// <summary>
		/// The owner filter is built once here from owner.RecordId, so a later change to the
		/// owner's id is not seen by this collection.
		/// </summary>
		public CategoryResultAreaCollection(CategoryBase category)
		{
			database = category.Database;
			owner = category;
			ownerCriteria = new RecordSelectCriteria(true);
			ownerCriteria.AddFilter(StringDecoder.DecodeString("\x0019;.?=5(#\x0013>"), StringDecoder.DecodeString("g"), owner.RecordId);
		}
		public override IRecordTable GetTable()
		{
			return database.MasterResultAreas;
		}
		public override RecordSelectCriteria GetSelectCriteria()
		{
			return ownerCriteria;
		}
		public ResultArea[] SelectResultAreas(RecordSelectCriteria criteria)
		{
			// A new criteria object holds both sets, so neither the caller's criteria nor
			// ownerCriteria is modified. Results are limited to result areas that match the owner
			// filter.
			RecordSelectCriteria combined = new RecordSelectCriteria(true);
			combined.AddCriteria(criteria);
			combined.AddCriteria(ownerCriteria);
			return (ResultArea[])database.MasterResultAreas.Select(combined).ToArray(typeof(ResultArea));
		}
		public void RemoveResultArea(ResultArea resultArea)
		{
			// CheckCache is called before the lookup. A record that is not in the collection gives
			// a negative index, and the call then does nothing.
			this.CheckCache();
			int index = IndexOfRecord(resultArea);
			if (index >= 0)
				this.RemoveAt(index);
		}
		public bool ContainsResultArea(ResultArea resultArea)
		{
			return IndexOfRecord(resultArea) >= 0;
		}
		public void AssociateResultArea(ResultArea resultArea)
		{
			// The cache is invalidated after the association, so later lookups do not depend on
			// contents cached before it.
			this.AssociateRecord(resultArea);
			this.InvalidateCache();
		}
	}
	[FieldMapping("Name")]
	[PropertyMapping("Name")]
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
	[FieldMapping("DefaultResourceId")]
	[PropertyMapping("DefaultResourceId")]
	public virtual System.Guid DefaultResourceId
	{
		get
		{
			object stored = this[2];
			if (stored is System.DBNull)
				return System.Guid.Empty;
			return (System.Guid)stored;
		}
		// Guid.Empty is stored as DBNull and the getter maps DBNull back to Guid.Empty. Setting
		// Guid.Empty and then reading therefore returns Guid.Empty.
		set
		{
			System.Guid empty = System.Guid.Empty;
			if (empty.Equals(value))
				this[2] = System.DBNull.Value;
			else
				this[2] = value;
		}
	}
	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = this.DataSet;
		// With no DataSet, or with no PlannerDatabase in its extended properties, no table is
		// attached and the method returns quietly.
		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\x001E;.;8;)?")];
			if (database != null)
				this.SetDatabaseTable(database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable));
		}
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
			// Fixed type code 0x19 (25) for categories. IsDetailsEnabled returns the same number.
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
			// The cast throws InvalidCastException if ParentCollection holds a different
			// collection type.
			return (CategoryRecordCollection)this.ParentCollection;
		}
		set
		{
			this.ParentCollection = value;
		}
	}
	public virtual PlannerDatabase Database
	{
		get
		{
			return (PlannerDatabase)this.DatabaseBase;
		}
	}
}
