/*
 * CategoryBase is the record-layer base for a row of the ResultAreaCategoriesTable. Each of its
 * three constructors binds a new, duplicated or DataRow-loaded record and makes sure a CategoryId
 * exists. Static helpers look categories up by id or by criteria, and the column accessors turn
 * DBNull into null. Copying goes through CopyShallow, which uses Category's copy constructor, and
 * then FinishCopyDeep. Search fills in display prefixes and then delegates to RecordBase.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using Dalriza.Record;

public partial class CategoryBase : RecordBase
{
	//The default constructor adds the record to its table and makes sure it has a CategoryId
	//so that the record is sufficiently initialized for insertion into the database.
	public CategoryBase(DataSetBase database)
	{
		database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).InitializeRecord(this);
		// InitializeRecord may already supply an id, so a fresh Guid is assigned only when none is
		// set.
		if (!RecordBase.IsSet(CategoryId))
			CategoryId = Guid.NewGuid();
	}

	//The copy constructor makes a copy of the record for duplication purposes.
	public CategoryBase(CategoryBase category)
	{
		PlannerDatabase database = (PlannerDatabase) category.Database;
		// Duplication goes through the source record's database, and a source with no database
		// throws ArgumentException instead of producing an unbound copy.
		if (database != null) {
			database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).DuplicateRecord(category, this);
			if (!RecordBase.IsSet(CategoryId))
			CategoryId = Guid.NewGuid();
		} else
			throw new ArgumentException(StringDecoder.DecodeString("a;ul\xe008twizgyC\xb070g"));
	}

	//The DataRow constructor must accomodate the normal methods of DataSet population.
	public CategoryBase(DataRow data_row) : base(data_row)
	{
		if (!RecordBase.IsSet(CategoryId))
			CategoryId = Guid.NewGuid();
	}

	public override RecordBase CopyShallow()
	{
		// The cast to Category means calling this on a CategoryBase that is not a Category throws
		// InvalidCastException.
		Category new_record = new Category((Category) this);
		return new_record;
	}

	public override RecordBase CopyDeep(Hashtable duplicate_hash_table)
	{
		// A null table is replaced by an empty one, so FinishCopyDeep always receives a table.
		if (duplicate_hash_table == null)
			duplicate_hash_table = new Hashtable();
		RecordBase return_value = CopyShallow();
		FinishCopyDeep((Category) return_value, duplicate_hash_table);
		return return_value;
	}

	public override void PerformSearch(ISearchCriteria search_handler, ArrayList work_area, string prefix, string parent_prefix, string expand_context, object root_record, object parent_record, object passback)
	{
		// A caller-supplied prefix is kept, parent_prefix is always replaced with the type display
		// name, and root and parent default to this record, so a search that starts here uses it
		// for both.
		if (prefix == null) {
			prefix = RecordDisplayName;
		}
		parent_prefix = RecordTypeDisplayName;
		if (parent_record == null)
			parent_record = this;
		if (root_record == null)
			root_record = this;
		base.PerformSearch(search_handler, work_area, prefix, parent_prefix, expand_context, root_record, parent_record, passback);
	}

	public static Category FindCategory(DataSetBase database, Guid id)
	{
		return (Category)database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable)[id];
	}

	public static ArrayList SelectCategories(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.ResultAreaCategoriesTable).Select(criteria);
	}

	public static object GetColumnValue(DataRow record)
	{
		object return_value = record[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>")];
		// DBNull is turned into null so callers test a single value for a missing column.
		if (return_value is DBNull)
			return null;
		return return_value;
	}

	public static object GetVersionedColumnValue(DataRow record, DataRowVersion version)
	{
		object return_value = record[StringDecoder.DecodeString("\u0019;.?=5(#\u0013>"), version];
		if (return_value is DBNull)
			return null;
		return return_value;
	}

	public override void PerformMergeConsistencyCheck()
	{
		base.PerformMergeConsistencyCheck();
	}

	private void FinishCopyDeep(Category new_record, Hashtable duplicate_hash_table)
	{
		PlannerDatabase database = Database;
	}

	protected override void DeepSearchHelper(ISearchCriteria search_handler, string parent_prefix, object root_record, object parent_record)
	{
		PlannerDatabase database = Database;
	}


	private CategoryResultAreaCollection m_result_areas = null;

	public virtual CategoryResultAreaCollection ResultAreas
	{
		get
		{
			// The collection is built on first access and then reused for the life of the record.
			if (m_result_areas == null)
				m_result_areas = CreateResultAreasCollection();
			return m_result_areas;
		}
	}

	protected virtual CategoryResultAreaCollection CreateResultAreasCollection()
	{
		return new CategoryResultAreaCollection(this);
	}


	[System.Runtime.CompilerServices.SpecialName]
	public static int RecordTypeCode() {
		// Category records report type code 27, distinct from the 28 used by ResultAreaBase.
		return 27;
	}



	public override string RecordTypeDisplayName
	{
		get {
			return StringDecoder.DecodeString("\u0008?)/6.z\u001B(?;z\u0019;.?=5(#");
		}
	}

	//RecordDisplayName is used as a default value for search results.
	public override string RecordDisplayName
	{
		get
		{
			return string.Empty;
		}
	}

	public class CategoryProxy
	{
	}
}
