/*
 * Typed record for a row of the guiding principles table, arranged as a tree in which
 * ParentPrincipleId links a principle to its parent. ResultArea and MasterParentPrinciple look
 * related records up by key and cache them, and ChildPrinciples lists the records whose parent
 * column matches this record's key. SaveParentState and RestoreParentState capture the parent and
 * result-area keys through PrincipleState and put them back. Priority and IsExpanded feed the
 * framework's priority and expansion-state overrides. NameLevelExpansionCombo bundles Title with
 * IsExpanded for a single binding.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;

using Dalriza;
using Dalriza.Achieve;
using Dalriza.Record;

public partial class PrincipleBase : RecordBase
{
	public override object SaveParentState()
	{
		// Snapshots the current parent key, passed as the state's id, together with the
		// result-area key, so RestoreParentState can put both back.
		return new PrincipleBase.PrincipleState(ParentPrincipleId, this);
	}

	public override void RestoreParentState(object parentState)
	{
		// The as cast yields null for any other state type, and that state is then handed to the
		// base implementation instead of being restored here.
		PrincipleBase.PrincipleState principleState = parentState as PrincipleBase.PrincipleState;

		if (principleState != null)
		{
			principleState.RestoreState(this);
			return;
		}

		base.RestoreParentState(parentState);
	}

	public static Principle FindPrinciple(DataSetBase pDatabase, System.Guid pPrincipleId)
	{
		// Indexes the principles table by primary key and casts the hit to Principle.
		return (Principle) pDatabase.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable)[pPrincipleId];
	}

	public static Principle[] FindPrinciples(DataSetBase pDatabase, RecordSelectCriteria pSelectCriteria)
	{
		// Matches across the whole principles table, not only this record's children.
		return (Principle[]) pDatabase.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Select(pSelectCriteria).ToArray(typeof(Principle));
	}

	public override PropertyInfo GetProperty(string pPropertyName)
	{
		PlannerDatabase database = Database;
		// Property metadata comes from the principles table, and a record with no Database throws
		// here.
		return ((DataSetBase) database).TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).GetPropertyInfo(pPropertyName);
	}
	
	public override PropertyInfo[] GetProperties(params string[] pPropertyNames)
	{
		PlannerDatabase database = Database;
		return ((DataSetBase) database).TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).GetPropertyInfo(pPropertyNames);
	}
	
	public static System.Object GetNullableValue(DataRow pDataRow)
	{
		// Maps DBNull in the decoded column of the row's default version to null. The overload
		// below reads an explicit DataRowVersion instead.
		object _value = pDataRow[StringDecoder.DecodeString("\n(3493*6?\u0013>")];

		if (_value is System.DBNull)
			return null;

		return _value;
	}

	public static System.Object GetNullableValue(DataRow pDataRow, DataRowVersion pDataRowVersion)
	{
		object _value = pDataRow[StringDecoder.DecodeString("\n(3493*6?\u0013>"), pDataRowVersion];

		if (_value is System.DBNull)
			return null;

		return _value;
	}

	public override void SetExpansionState(bool pIsExpanded)
	{
		// Expansion state is stored in column 5 through IsExpanded, so it is kept with the row.
		IsExpanded = pIsExpanded;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	public override int GetPriority()
	{
		// Returns the capped Priority, so callers never see a value above 100000.
		return Priority;
	}
	
	protected override void InitializeDatabaseTable()
	{
		// Same binding as the metric record uses, but to the principles table. It runs only when a
		// DataSet is present and its extended properties hold the PlannerDatabase under the
		// decoded key.
		DataSet dataSet = DataSet;

		if (dataSet != null)
		{
			PlannerDatabase database = (PlannerDatabase) dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];

			if (database != null)
			{
				SetDatabaseTable((RecordTable) ((DataSetBase) database).TableOf(DataSetBase.RecordType.GuidingPrinciplesTable));
			}
		}
	}

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		// Two filters, using this record's ResultAreaId and ParentPrincipleId as values. The first
		// column string is the one PrincipleList.FilterOnResultAreaId uses, and the second is
		// ChildPrincipleCollection's filter column.
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);

		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), StringDecoder.DecodeString("g"), ResultAreaId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), StringDecoder.DecodeString("g"), ParentPrincipleId);

		return criteria;
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return PrincipleId;
		}

		set
		{
			// Unboxes to Guid, so assigning null or a value that is not a Guid throws.
			PrincipleId = (System.Guid) value;
		}
	}

	public override object ParentId
	{
		get
		{
			// Reports ParentPrincipleId as the framework's parent key, and the property has no
			// setter.
			return ParentPrincipleId;
		}
	}

	/// <summary>
	/// Gets or sets the Title value.
	/// </summary>
	[PropertyMapping("Title")]
	[FieldMapping("Title")]
	public virtual System.String Title
	{
		get
		{
			// Column 2, and DBNull reads as an empty string.
			object _value = this[2];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[2] = value;
		}
	}

	/// <summary>
	/// Gets or sets the Description value.
	/// </summary>
	[FieldMapping("Description")]
	[PropertyMapping("Description")]
	public virtual System.String Description
	{
		get
		{
			// Column 3, and DBNull reads as an empty string.
			object _value = this[3];
			if (_value is System.DBNull)
				return string.Empty;
			return (System.String) _value;
		}

		set
		{
			this[3] = value;
		}
	}

	/// <summary>
	/// Gets or sets the Priority value.
	/// </summary>
	[FieldMapping("Priority")]
	[PropertyMapping("Priority")]
	public virtual System.Int32 Priority
	{
		get
		{
			// Column 4. DBNull reads as 100000 and larger stored values are capped there, so
			// 250000 reads as 100000 and 7 reads as 7. The setter stores the raw value, so a read
			// can differ from what was written.
			object _value = this[4];
			if (_value is System.DBNull)
				return 100000;
			return Math.Min(((System.Int32) _value), 100000);
		}

		set
		{
			this[4] = value;
		}
	}

	/// <summary>
	/// Gets or sets the IsExpanded value.
	/// </summary>
	[FieldMapping("IsExpanded")]
	[PropertyMapping("IsExpanded")]
	public virtual System.Boolean IsExpanded
	{
		get
		{
			object _value = this[5];
			// Column 5. DBNull reads as true, so a principle counts as expanded until the column
			// is set.
			if (_value is System.DBNull)
				return true;
			return (System.Boolean) _value;
		}

		set
		{
			this[5] = value;
		}
	}

	/// <summary>
	/// Gets the related result area record from the database
	/// </summary>
	public virtual ResultArea ResultArea
	{
		get
		{
			// Returns the cached record when the current key still equals the cached key.
			// Otherwise the cache is cleared and the table is queried again with the current
			// ResultAreaId.
			object _primaryKey = ResultAreaId;

			if (_MasterReferedResultArea != null)
			{
				if ((_primaryKey != null) && _primaryKey.Equals(_MasterReferedResultAreaKey))
					return _MasterReferedResultArea;
				else
				{
					_MasterReferedResultArea = null;
					_MasterReferedResultAreaKey = _primaryKey;
				}
			}

			PlannerDatabase _database = Database;

			// With no database, the cleared cache stays null and null is returned. A lookup that
			// yields null also leaves the cache null, so the next read queries the table again.
			if (_database != null)
			{
				_MasterReferedResultArea = (ResultArea) ((DataSetBase) _database).TableOf(DataSetBase.RecordType.ResultAreasTable)[_primaryKey];
				_MasterReferedResultAreaKey = _primaryKey;
			}

			return _MasterReferedResultArea;
		}
	}

	/// <summary>
	/// Gets the related parent principle record from the database
	/// </summary>
	public virtual Principle MasterParentPrinciple
	{
		get
		{
			// Same key-checked cache as ResultArea, keyed on ParentPrincipleId and looked up in
			// the principles table itself.
			object _primaryKey = ParentPrincipleId;

			if (_MasterReferedParentPrinciple != null)
			{
				if ((_primaryKey != null) && _primaryKey.Equals(_MasterReferedParentPrincipleKey))
					return _MasterReferedParentPrinciple;
				else
				{
					_MasterReferedParentPrinciple = null;
					_MasterReferedParentPrincipleKey = _primaryKey;
				}
			}

			PlannerDatabase _database = Database;

			if (_database != null)
			{
				_MasterReferedParentPrinciple = (Principle) ((DataSetBase) _database).TableOf(DataSetBase.RecordType.GuidingPrinciplesTable)[_primaryKey];
				_MasterReferedParentPrincipleKey = _primaryKey;
			}

			return _MasterReferedParentPrinciple;
		}
	}

	public virtual PrincipleBase.ChildPrincipleCollection ChildPrinciples
	{
		get
		{
			// Built once on first access, and its filter takes RecordId as it stood at that
			// moment.
			if (_MasterReferringChildPrinciples == null)
				_MasterReferringChildPrinciples = CreateChildPrinciplesCollection();

			return _MasterReferringChildPrinciples;
		}
	}

	protected virtual PrincipleBase.ChildPrincipleCollection CreateChildPrinciplesCollection()
	{
		return new PrincipleBase.ChildPrincipleCollection(this);
	}
	#region object nameLevelExpansionCombo

	[PropertyMapping("Title")]
	public virtual PrincipleBase.NameLevelExpansionState NameLevelExpansionCombo
	{
		get
		{
			// Builds a new state object from this record on every read.
			return new PrincipleBase.NameLevelExpansionState(this);
		}

		set
		{
			// Copies Name into Title and IsExpanded from the value. A null value resets both to
			// what the getters report for DBNull: an empty title and expanded.
			if (value != null)
			{
				Title = value.Name;
				IsExpanded = value.IsExpanded;
			}
			else
			{
				Title = string.Empty;
				IsExpanded = true;
			}
		}
	}

	#endregion

	#region object ctPrioritizationRelatedRecords

	/// <summary>
	/// RecordType and IsDetailsEnabled return the same constant.
	/// </summary>
	public override System.Int32 RecordType { get { return 44; } }
	public static new System.Int32 IsDetailsEnabled() { return 44; }

	/// <summary>
	/// The RecordSetCollection to which this DataRecord belongs
	/// </summary>
	public new virtual AppointmentCollection Collection
	{
		get { return (AppointmentCollection) ParentCollection; }
		set { ParentCollection = value; }
	}

	/// <summary>
	/// The DataRecordDatabase for this DataRecord
	/// </summary>
	public new virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase) DatabaseBase; }
	}

	#endregion

	#region RecordPrioritizer

	public override IRecordPrioritizer RecordPrioritizer 
	{
		get 
		{
			// Returns a new PrincipleRecordPrioritizer on every access.
			PrincipleBase.PrincipleRecordPrioritizer pRecordPrioritizer = new PrincipleBase.PrincipleRecordPrioritizer();

			return pRecordPrioritizer;
		}
	}

	#endregion

	public class PrincipleMarkerBase {
		public PrincipleMarkerBase() {}
	}
	public class PrincipleState : ParentStateBase {
		private System.Guid savedResultAreaId;

		/// <summary>
		/// The id goes to the base constructor, and SaveState then records the parent key and the
		/// result-area key.
		/// </summary>
		public PrincipleState(System.Object pPrincipleId, PrincipleBase pPrinciple) : base(pPrincipleId)
		{
			SaveState(pPrinciple);
		}

		public virtual void SaveState(PrincipleBase pPrinciple)
		{
			// Passes ParentPrincipleId to base.a and keeps ResultAreaId in the private field.
			base.a(pPrinciple.ParentPrincipleId);
			this.savedResultAreaId = pPrinciple.ResultAreaId;
		}

		public virtual void RestoreState(PrincipleBase pPrinciple)
		{
			// Casts the value returned by base.a() to Guid, so it throws if that value is not a
			// boxed Guid. It then restores ResultAreaId from the saved field.
			pPrinciple.ParentPrincipleId = (System.Guid) base.a();
			pPrinciple.ResultAreaId = this.savedResultAreaId;
		}
	}
	protected class PrincipleRecordPrioritizer : RecordPrioritizerBase {
		public PrincipleRecordPrioritizer() {}
	}
	public partial class ChildPrincipleCollection : RecordCollectionBase {
		public ChildPrincipleCollection(PrincipleBase pPrinciple)
		{
			// Captures the parent's database and key. The filter matches the parent column string,
			// the same one FilterOnParentPrincipleId uses, against this principle's RecordId.
			_Database = pPrinciple.Database;
			_MasterPrinciple = pPrinciple;
			_SelectCriteria = new RecordSelectCriteria(true);
			_SelectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\n(3493*6?\u0013>"), StringDecoder.DecodeString("g"), _MasterPrinciple.RecordId);
		}
		public Principle[] FindPrinciples(RecordSelectCriteria pSelectCriteria)
		{
			// Merges the caller's criteria with the child filter in a new criteria object, so the
			// results contain only this principle's children.
			RecordSelectCriteria _selectCriteria = new RecordSelectCriteria(true);

			_selectCriteria.AddCriteria(pSelectCriteria);
			_selectCriteria.AddCriteria(_SelectCriteria);

			return (Principle[]) _Database.TableOf(DataSetBase.RecordType.GuidingPrinciplesTable).Select(_selectCriteria).ToArray(typeof(Principle));
		}
		public void RemovePrinciple(Principle pPrinciple)
		{
			// CheckCache runs before IndexOf, and a principle that is not found is skipped.
			CheckCache();

			int index = IndexOf(pPrinciple);

			if (index >= 0)
				RemoveAt(index);
		}
		public bool ContainsPrinciple(Principle pPrinciple) 
		{ 
			return (IndexOf(pPrinciple) >= 0); 
		}
		/// <summary>
		/// Associates the principle first, then invalidates the cache.
		/// </summary>
		public void AddPrinciple(Principle pPrinciple) { AssociateRecord(pPrinciple); InvalidateCache(); }
	}
}
