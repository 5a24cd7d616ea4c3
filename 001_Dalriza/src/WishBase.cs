/*
 * Base of wish records: it reads and writes rows of the wishes table and links each wish to a
 * result area and a parent wish by id. A record is built by initializing a new row, duplicating
 * another record's row, or wrapping an existing DataRow, and each path gives a fresh Guid when the
 * id is not valid. Parent and result-area lookups try cached objects or the owning ResultFilter
 * first, then the database table. The nested engine treats two wishes as related only when both
 * result area and parent wish match.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

/// <summary>
/// Summary description for WishBase.
/// </summary>
public partial class WishBase : RecordBase
{
	/// <summary>
	/// Cached result area; the ResultArea getter keeps it only while ResultAreaId still equals
	/// m_resultAreaId.
	/// </summary>
	private ResultArea m_resultArea = null;
	private object m_resultAreaId;
	/// <summary>
	/// Cached parent wish, kept by the same rule against ParentWishId.
	/// </summary>
	private DreamEditData m_masterParentWish = null;
	private object m_masterParentWishId;
	/// <summary>
	/// Created on first use by ChildWishes.
	/// </summary>
	private ChildWishCollection m_childWishes;

	#region Constructors

	public WishBase(DataSetBase database)
	{
		// The wishes table fills the new record's values before the id check below.
		database.TableOf(DataSetBase.RecordType.WishesTable).InitializeRecord(this);
		if (!RecordBase.IsValidId(WishId))
			WishId = Guid.NewGuid();
	}

	public WishBase(WishBase copyFrom)
	{
		PlannerDatabase database = copyFrom.Database;
		if (database != null)
		{
			((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable).DuplicateRecord(copyFrom, this);
			if (!RecordBase.IsValidId(WishId))
				WishId = Guid.NewGuid();
		}
		else
			throw new System.ArgumentException(Localizer.GetString(Localizer.RecordDefaultConstructorCalled));
	}

	public WishBase(System.Data.DataRow dr) : base(dr)
	{
		if (!RecordBase.IsValidId(WishId))
			WishId = Guid.NewGuid();
	}

	#endregion

	#region Copy Methods

	public override RecordBase CopyShallow()
	{
		// Copies are always built as DreamEditData, so this cast throws on a WishBase of any other
		// type.
		DreamEditData newRecord = new DreamEditData((DreamEditData)this);
		return newRecord;
	}

	public override RecordBase CopyDeep(Hashtable htbl)
	{
		// The one table is passed to every child copy, so a single deep copy shares it throughout.
		if (htbl == null)
			htbl = new Hashtable();

		RecordBase copiedRecord = CopyShallow();
		CopyDeepHelper((DreamEditData)copiedRecord, htbl);
		return copiedRecord;
	}

	/// <summary>
	/// Selects the wishes filtered on this record's RecordId, copies each deeply through the base
	/// class, and attaches each copy to the new record through MasterParentWish, which also sets
	/// its ParentWishId to the copy's WishId.
	/// </summary>
	private void CopyDeepHelper(DreamEditData copy, Hashtable htbl)
	{
		PlannerDatabase database = Database;
		if (database != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, RecordId);
			DreamEditData childCopy;
			foreach (DreamEditData child in ((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable).Select(criteria))
			{
				childCopy = (DreamEditData)base.CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), htbl);
				if (childCopy != null)
					childCopy.MasterParentWish = copy;
			}
		}
	}

	#endregion

	#region Searching

	public override void PerformSearch(ISearchCriteria searchType, ArrayList list, string recordDisplayName, string recordTypeDisplayName, string captionAdd, object matches, object thisObject, object eventHandlerInstance)
	{
		if (recordDisplayName == null)
			recordDisplayName = this.RecordDisplayName;
		// The type name is always replaced, while the display name is only filled in when null.
		recordTypeDisplayName = this.RecordTypeDisplayName;
		if (thisObject == null)
			thisObject = this;
		if (matches == null)
			matches = this;

		base.PerformSearch (searchType, list, recordDisplayName, recordTypeDisplayName, captionAdd, matches, thisObject, eventHandlerInstance);
	}

	protected override void DeepSearchHelper(ISearchCriteria searchType, string captionAdd, object matches, object eventHandlerInstance)
	{
		PlannerDatabase database = Database;
		// Child wishes are searched only while the search wants to continue and the wishes table
		// is not a top searchable table.
		if (database != null && searchType.ContinueSearch && database.IsNotTopSearchableTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable)))
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, RecordId);
			((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable).Search(criteria, searchType, captionAdd, this, matches, eventHandlerInstance);
		}
	}

	#endregion

	#region Parent State

	public override object SaveParentState()
	{
		// The state holds ParentWishId and ResultAreaId; RestoreParentState writes both back, and
		// states of any other type go to the base.
		return new WishBase.WishParentState(ParentWishId, this);
	}

	public override void RestoreParentState(object state)
	{
		WishBase.WishParentState parentState = state as WishBase.WishParentState;
		if (parentState != null)
		{
			parentState.RestoreState(this);
			return;
		}
		base.RestoreParentState(state);
	}

	#endregion

	#region Static Lookups

	public static DreamEditData FindWish(DataSetBase database, Guid id)
	{
		return (DreamEditData) database.TableOf(DataSetBase.RecordType.WishesTable)[id];
	}

	public static ArrayList SelectWishes(DataSetBase database, RecordSelectCriteria criteria)
	{
		return database.TableOf(DataSetBase.RecordType.WishesTable).Select(criteria);
	}

	public static object GetColumnValue(DataRow row)
	{
		// DBNull becomes null, so callers can test the value with a plain null check.
		object value = row[StringDecoder.DecodeString("\r3)2\u0013>")];
		if (value is DBNull)
			return null;
		return value;
	}

	public static object GetVersionedColumnValue(DataRow row, DataRowVersion version)
	{
		object value = row[StringDecoder.DecodeString("\r3)2\u0013>"), version];
		if (value is DBNull)
			return null;
		return value;
	}

	public static int RecordTypeCode
	{
		get { return 29; }
	}

	#endregion

	#region Hierarchy

	public override bool HasPotentialParentInCollection()
	{
		// Decided by the id alone; the parent record itself is not looked up.
		return RecordBase.IsValidId(ParentWishId);
	}

	public override void SetExpansionState(bool expanded)
	{
		IsExpanded = expanded;
	}

	public override bool GetExpansionState()
	{
		return IsExpanded;
	}

	public override void PropagateValues(RecordBase record)
	{
		WishBase wish = record as WishBase;
		if (wish == null)
			return;
		// Assigns only when the ids differ, so a parent that already matches causes no write.
		if (!ResultAreaId.Equals(wish.ResultAreaId))
			ResultAreaId = wish.ResultAreaId;
	}

	public override void PropagateRelatedProperties(RecordBase record)
	{
		// Unlike PropagateValues, this throws InvalidCastException for a record that is not a
		// WishBase, and it assigns even when the ids are equal.
		if (record != null)
			ResultAreaId = ((WishBase)record).ResultAreaId;
	}

	public override int GetPriority()
	{
		return Priority;
	}

	public override ArrayList GetChildRecords()
	{
		// With a table set, children are selected by this wish's WishId; otherwise the base
		// decides.
		if (this.DatabaseTable != null)
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, WishId);
			return this.DatabaseTable.SelectBase(criteria);
		}
		return base.GetChildRecords();
	}

	protected override void InitializeDatabaseTable()
	{
		DataSet dataSet = DataSet;
		if (dataSet != null)
		{
			// The owning PlannerDatabase is read from the DataSet's ExtendedProperties; without it
			// the table stays unset.
			PlannerDatabase database = (PlannerDatabase)dataSet.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if (database != null)
				SetDatabaseTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable));
		}
	}

	protected override void ParentChanged()
	{
		base.ParentChanged();
		// After the base handles the change, the new parent's result area is copied onto this
		// wish.
		WishBase parent = (WishBase)ParentRecord;
		if (parent != null)
			PropagateValues(parent);
	}

	#endregion

	#region Prioritization Related

	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, ParentWishId);
		return criteria;
	}

	/// <summary>
	/// With resultAreaOnly, the parent filter is left out, which widens the set to the whole result
	/// area rather than only the siblings.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool resultAreaOnly)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		if (!resultAreaOnly)
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, ParentWishId);
		return criteria;
	}

	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			WishBase.RecordPrioritizationEngine rpe = new WishBase.RecordPrioritizationEngine();
			return rpe;
		}
	}

	#endregion

	#region Properties

	public virtual DreamEditData ParentWish
	{
		get
		{
			RecordBase parent = null;
			// Tries the owning collection's cached records first, then the wishes table by
			// ParentId; the result stays null when ParentWishId is not a valid id.
			if (HasPotentialParentInCollection())
			{
				if (Collection != null)
					parent = Collection.GetParentRecord(this);
				DataSetBase database = Database;
				if (parent == null && database != null)
					parent = (RecordBase) database.TableOf(DataSetBase.RecordType.WishesTable)[ParentId];
			}
			return (DreamEditData)parent;
		}
		set { SetParent(value); }
	}

	public override RecordBase ParentRecord
	{
		get { return ParentWish; }
	}

	public override object ParentId
	{
		get { return ParentWishId; }
	}

	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get { return (int)Type; }
		set { Type = (MotivationType)value; }
	}

	public virtual ResultArea ResultArea
	{
		get
		{
			object id = ResultAreaId;
			// Example: the area was cached for id A; while ResultAreaId is still A the cache is
			// returned, but once it becomes B the cache is dropped and the table is read for B, or
			// null is returned when there is no database.
			if (m_resultArea != null)
			{
				if (id != null && id.Equals(m_resultAreaId))
					return m_resultArea;
				m_resultArea = null;
				m_resultAreaId = id;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				m_resultArea = (ResultArea) ((DataSetBase)database).TableOf(DataSetBase.RecordType.ResultAreasTable)[id];
				m_resultAreaId = id;
			}
			return m_resultArea;
		}
	}

	public virtual DreamEditData MasterParentWish
	{
		get
		{
			object id = ParentWishId;
			if (m_masterParentWish != null)
			{
				if (id != null && id.Equals(m_masterParentWishId))
					return m_masterParentWish;
				m_masterParentWish = null;
				m_masterParentWishId = id;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				m_masterParentWish = (DreamEditData) ((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable)[id];
				m_masterParentWishId = id;
			}
			return m_masterParentWish;
		}
		set
		{
			// A null value clears the cache but leaves ParentWishId as it was, and the cache key
			// then follows that id.
			m_masterParentWish = value;
			if (value != null)
				ParentWishId = value.WishId;
			m_masterParentWishId = ParentWishId;
		}
	}

	public virtual WishBase.ChildWishCollection ChildWishes
	{
		get
		{
			if (m_childWishes == null)
				m_childWishes = CreateChildWishesCollection();
			return m_childWishes;
		}
	}

	protected virtual WishBase.ChildWishCollection CreateChildWishesCollection()
	{
		return new WishBase.ChildWishCollection(this);
	}

	[PropertyMapping("Title")]
	public virtual WishBase.NameLevelExpansion NameLevelExpansionCombo
	{
		// Each get returns a new wrapper; setting null clears Title and marks the wish as
		// expanded.
		get { return new WishBase.NameLevelExpansion(this); }
		set
		{
			if (value != null)
			{
				Title = value.Name;
				IsExpanded = value.IsExpanded;
				return;
			}
			Title = string.Empty;
			IsExpanded = true;
		}
	}

	public override int RecordType
	{
		// Same value as RecordTypeCode.
		get { return 29; }
	}

	public virtual ResultFilter Collection
	{
		// The parent collection is cast, so a collection of another type throws.
		get { return (ResultFilter)this.ParentCollection; }
		set { this.ParentCollection = value; }
	}

	public virtual PlannerDatabase Database
	{
		get { return (PlannerDatabase)DatabaseBase; }
	}

	public override string RecordTypeDisplayName
	{
		get { return StringDecoder.DecodeString("\r3)2"); }
	}

	public override string RecordDisplayName
	{
		get { return NameLevelExpansionCombo.Name; }
	}

	#endregion

	#region Nested Classes

	public class WishParentState : ParentStateBase
	{
		private Guid m_resultAreaId;

		/// <summary>
		/// The base receives _id, then SaveState sets the id again from the wish's ParentWishId.
		/// </summary>
		public WishParentState(object _id, WishBase _m) : base (_id)
		{
			SaveState(_m);
		}

		public virtual void SaveState(WishBase _m)
		{
			SetId(_m.ParentWishId);
			m_resultAreaId = _m.ResultAreaId;
		}

		public virtual void RestoreState(WishBase _m)
		{
			// The saved id must be a Guid for the unboxing cast to succeed.
			_m.ParentWishId = (System.Guid)GetId();
			_m.ResultAreaId = m_resultAreaId;
		}
	}

	protected class RecordPrioritizationEngine : RecordPrioritizerBase
	{
		/// <summary>
		/// Example: two wishes in one result area under different parent wishes are not related,
		/// and a record that is not a wish is never related.
		/// </summary>
		public override bool AreRelated(RecordBase first, RecordBase second)
		{
			WishBase fWish = first as WishBase;
			WishBase sWish = second as WishBase;
			if (fWish == null || sWish == null)
				return false;

			if (!fWish.ResultAreaId.Equals(sWish.ResultAreaId))
				return false;
			if (!fWish.ParentWishId.Equals(sWish.ParentWishId))
				return false;
			return true;
		}

		/// <summary>
		/// Both criteria methods call back into the wish, so a subclass that overrides them changes
		/// what the engine selects.
		/// </summary>
		protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase em)
		{
			WishBase emp = (WishBase)em;
			return emp.GetPrioritizationRelatedRecordCriteria();
		}

		public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase em, bool resultAreaOnly)
		{
			WishBase emp = (WishBase)em;
			return emp.GetPrioritizationSelectCriteria(resultAreaOnly);
		}

	}

	#endregion
}
