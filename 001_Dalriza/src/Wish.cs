/*
 * Maps one row of the wishes table to a record object and links it to its result area, its parent
 * wish and its child wishes through ids held in the row. The result area and the parent are looked
 * up through the owning PlannerDatabase and cached with the key they were fetched for, so a
 * changed id forces a fresh lookup. A parent change pushes the parent's ResultAreaId down to the
 * child. The nested prioritizer treats two wishes as peers only when they share both result area
 * and parent. ParentStateSnapshot keeps both ids so a move can be rolled back.
 */
using System;
using System.Data;
using System.Collections;
using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

public partial class Wish : RecordBase
{
	/// <summary>
	/// The cached result area, paired with the ResultAreaId it was fetched for; the ResultArea
	/// getter compares the two before reusing the cache.
	/// </summary>
	private ResultArea m_ResultArea = null;
	private object m_ResultAreaKey;
	/// <summary>
	/// The same keyed cache for the parent wish, compared against ParentWishId.
	/// </summary>
	private ResultAreaWish m_MasterParentWish = null;
	private object m_MasterParentWishKey;
	/// <summary>
	/// Created on first access to ChildWishes and reused after that.
	/// </summary>
	private ChildWishCollection m_ChildWishes;

	/// <summary>
	/// Binds this object to the database's wishes table first, since WishId is read through that
	/// binding. A record that still has no valid id afterwards gets a fresh Guid.
	/// </summary>
	public Wish(DataSetBase database)
	{
		database.TableOf(DataSetBase.RecordType.WishesTable).InitializeRecord(this);
		// assign an ID if the record was created on this side
		if( ! RecordBase.IsValidId(WishId) )
		{
			WishId = Guid.NewGuid();
		}
	}

    /// <summary>
    /// Duplicates the source record into its own database's wishes table. A source with no database
    /// reference throws ArgumentException and nothing is copied.
    /// </summary>
    public Wish(Wish copyFromWish)
    {
        PlannerDatabase database = copyFromWish.Database;
        if (database != null)
        {
            ((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable).DuplicateRecord(copyFromWish, this);
            // assign an ID if the record was created on this side
            if (!RecordBase.IsValidId(WishId))
            {
                WishId = Guid.NewGuid();
            }
        }
        else
        {
            throw new ArgumentException("The indicated Wish record does not have a database reference.");
        }
    }

	/// <summary>
	/// Wraps an existing row; a row without a valid WishId is given a new Guid.
	/// </summary>
	public Wish(DataRow row) : base(row)
	{
		// assign an ID if the record was created on this side
		if( ! RecordBase.IsValidId(WishId) )
		{
			WishId = Guid.NewGuid();
		}
	}

	/// <summary>
	/// Builds the copy through the ResultAreaWish copy constructor, so the cast requires this
	/// instance to be a ResultAreaWish.
	/// </summary>
	public override RecordBase CopyShallow()
	{
        return new ResultAreaWish((ResultAreaWish)this);
	}

	/// <summary>
	/// One Hashtable is passed through the whole recursive copy, and a null table is replaced at
	/// the top level. After the shallow copy, this wish's children are deep-copied and attached to
	/// the new copy.
	/// </summary>
	public override RecordBase CopyDeep(Hashtable clonedWish)
	{
		if( clonedWish == null )
		{
			clonedWish = new Hashtable();
		}
		RecordBase newWish = CopyShallow();

		CopyDependentsDeep((ResultAreaWish)newWish, clonedWish);
		return newWish;
	}

	#region State Saving

	/// <summary>
	/// Captures the current ParentWishId and ResultAreaId so RestoreParentState can put both back.
	/// </summary>
	public override object SaveParentState()
	{
        return new ParentStateSnapshot(ParentWishId, this);
	}

	public override void RestoreParentState(object state)
	{
        // Only snapshots made by SaveParentState are restored here; any other state object goes to
        // the base implementation.
        ParentStateSnapshot parentState = state as ParentStateSnapshot;
		if( parentState != null )
			parentState.RestoreState(this);
		else
			base.RestoreParentState(state);
	}

    #endregion
    
    #region Cached Database Lookups

    public static ResultAreaWish FindWishById(DataSetBase database, Guid recordId)
    {
        return (ResultAreaWish)database.TableOf(DataSetBase.RecordType.WishesTable)[recordId];
    }

    public static ArrayList SelectWishes(DataSetBase database, RecordSelectCriteria criteria)
    {
        return database.TableOf(DataSetBase.RecordType.WishesTable).Select(criteria);
    }

    /// <summary>
    /// Reads one column from a raw wishes row without building a record. DBNull is mapped to null
    /// so callers can use a plain null check.
    /// </summary>
    public static object GetColumnValue(DataRow wishRow)
    {
        object _pw = wishRow[StringDecoder.DecodeString("\r3)2\u0013>")];
        if (_pw is System.DBNull)
        {
            return null;
        }
        return _pw;
    }

    /// <summary>
    /// The same read against a chosen row version, such as DataRowVersion.Original, to see the
    /// value as it was before an edit.
    /// </summary>
    public static object GetColumnValue(DataRow wishRow, DataRowVersion version)
    {
        object _pw = wishRow[StringDecoder.DecodeString("\r3)2\u0013>"), version];
        if (_pw is System.DBNull)
        {
            return null;
        }
        return _pw;
    }

    #endregion

    public override bool HasPotentialParentInCollection()
	{
        // True when the row holds a valid parent id; it does not check that a parent row exists.
        return RecordBase.IsValidId(ParentWishId);
	}

	/// <summary>
	/// Selects the rows whose filter column equals this wish's RecordId and deep-copies each one
	/// through the base CopyDeep, using the shared table. Each copy is then pointed at copyFrom,
	/// which is the new parent copy. A null copy is skipped without being re-parented.
	/// </summary>
	private void CopyDependentsDeep(ResultAreaWish copyFrom, Hashtable clonedWish)
	{
		PlannerDatabase database = Database;
		if( database != null )
		{
			RecordSelectCriteria criteria = new RecordSelectCriteria(true);
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, RecordId);
			ResultAreaWish copyTo;
			foreach( ResultAreaWish child in ((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable).Select(criteria))
			{
				copyTo = (ResultAreaWish)CopyDeep(child, StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), clonedWish);
				if( copyTo != null)
					copyTo.ParentWish = copyFrom;
			}
		}
	}


    public override void SetExpansionState(bool expanded)
    {
        IsExpanded = expanded;
    }

    public override bool GetExpansionState()
    {
        return IsExpanded;
    }

    /// <summary>
    /// Keeps a child in its parent's result area. It copies the parent's ResultAreaId only when the
    /// value differs, so an unchanged value does not write to the row, and a parent that is not a
    /// Wish is ignored.
    /// </summary>
    public override void PropagateValues(RecordBase ParentRecord)
	{
		Wish _pw = ParentRecord as Wish;
		if (_pw == null)
			return;

		if( ! ResultAreaId.Equals( _pw.ResultAreaId ) )
			ResultAreaId = _pw.ResultAreaId;
	}

    /// <summary>
    /// Unlike PropagateValues, this writes without comparing first and casts directly, so a related
    /// record that is not a Wish throws InvalidCastException.
    /// </summary>
    public override void PropagateRelatedProperties(RecordBase RelatedRecord)
    { 
        if (RelatedRecord != null)
        {
            ResultAreaId = ((Wish)RelatedRecord).ResultAreaId;
        }
    }

    public override int GetPriority()
    {
        return Priority;
    }
    
    /// <summary>
    /// With a table attached, selects the rows whose filter column equals this WishId, the same
    /// filter ChildWishCollection applies. Without a table it falls back to the base result.
    /// </summary>
    public override ArrayList GetChildRecords()
    {
        if (this.DatabaseTable != null)
        {
            RecordSelectCriteria criteria = new RecordSelectCriteria(true);
            criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, WishId);
            return this.DatabaseTable.SelectBase(criteria);
        }
        else
        {
            return base.GetChildRecords();
        }
    }

	/// <summary>
	/// Recovers the PlannerDatabase stored in the DataSet's ExtendedProperties and binds this
	/// record to that database's wishes table. If the DataSet or the stored entry is missing, no
	/// table is set.
	/// </summary>
	protected override void InitializeDatabaseTable()
	{
		DataSet dataset = DataSet;
		if( dataset != null )
		{
			PlannerDatabase database = (PlannerDatabase)dataset.ExtendedProperties[StringDecoder.DecodeString("\u001E;.;8;)?")];
			if( database != null )
			{
				// set the table on this object from the pulled-out database
				SetDatabaseTable(((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable));
			}
		}
	}

	/// <summary>
	/// After the base handles the change, the new parent's result area is pushed down. ParentRecord
	/// can be null when there is no database or ParentWishId matches no row.
	/// </summary>
	protected override void ParentChanged()
	{
		base.ParentChanged();

		// just to be safe
		Wish _rp = (Wish)ParentRecord;
		if (_rp != null)
		{
            PropagateValues(_rp);
		}
	}

	/// <summary>
	/// Prioritizing peers are wishes with the same ResultAreaId and the same ParentWishId, which is
	/// the rule WishPrioritizer.AreRelated applies.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationRelatedRecordCriteria()
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, ParentWishId);
		return criteria;
	}

	/// <summary>
	/// With includeParent set to true, only the result-area filter is applied, so wishes under
	/// every parent in that area are selected. With false, the selection narrows to siblings.
	/// </summary>
	protected virtual RecordSelectCriteria GetPrioritizationSelectCriteria(bool includeParent)
	{
		RecordSelectCriteria criteria = new RecordSelectCriteria(true);
		criteria.AddFilter(StringDecoder.DecodeString("\u0008?)/6.\u001B(?;\u0013>"), RecordFilterOperator.Equal, ResultAreaId);
		if ( ! includeParent)
		{
			criteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, ParentWishId);
		}
		return criteria;
	}

	[RecurringCalendarEvent("RecordId")]
	public override object RecordId
	{
		get
		{
			return WishId;
		}
		set
		{
			// The cast throws InvalidCastException unless value is a boxed Guid.
			WishId = (Guid)value;
		}
	}

	/// <summary>
	/// Write-only. Setting it routes through SetParent, while the parent is read back through
	/// MasterParentWish.
	/// </summary>
	public virtual ResultAreaWish ParentWish
	{
		set
		{
			SetParent(value);
		}
	}

	public override RecordBase ParentRecord
	{
		get
		{
			return MasterParentWish;
		}
	}

	public override object ParentId
	{
		get
		{
			return ParentWishId;
		}
	}

	/// <summary>
	/// Exposes the Type enum as an int for the mapped column; an int outside the defined enum
	/// values is stored unchanged.
	/// </summary>
	[PropertyMapping("Type")]
	public virtual int TypeAsint
	{
		get
		{
			return (int)Type;
		}
		set
		{
			Type = (MotivationType)value;
		}
	}

	/// <summary>
	/// Returns the cache only when it is set and its key equals the current ResultAreaId; otherwise
	/// it queries the result areas table. Example: after ResultAreaId changes from A to B, the key
	/// check fails, the cache is cleared and B is looked up. Without a database the cleared cache
	/// stays null, and null is returned.
	/// </summary>
	public virtual ResultArea ResultArea
	{
		get
		{
			object key = ResultAreaId;
			if (m_ResultArea != null)
			{
				if (key != null && key.Equals(m_ResultAreaKey))
				{
					return m_ResultArea;
				}
				m_ResultArea = null;
				m_ResultAreaKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				m_ResultArea = (ResultArea)((DataSetBase)database).TableOf(DataSetBase.RecordType.ResultAreasTable)[key];
				m_ResultAreaKey = key;
			}
			return m_ResultArea;
		}
	}

	/// <summary>
	/// Uses the same keyed cache as ResultArea, keyed by ParentWishId and read from the wishes
	/// table; a miss returns null.
	/// </summary>
	public virtual ResultAreaWish MasterParentWish
	{
		get
		{
			object key = ParentWishId;
			if (m_MasterParentWish != null)
			{
				if (key != null && key.Equals(m_MasterParentWishKey))
				{
					return m_MasterParentWish;
				}
				m_MasterParentWish = null;
				m_MasterParentWishKey = key;
			}
			PlannerDatabase database = Database;
			if (database != null)
			{
				m_MasterParentWish = (ResultAreaWish)((DataSetBase)database).TableOf(DataSetBase.RecordType.WishesTable)[key];
				m_MasterParentWishKey = key;
			}
			return m_MasterParentWish;
		}
	}

	public virtual ChildWishCollection ChildWishes
	{
		get
		{
			if (m_ChildWishes == null)
			{
				m_ChildWishes = CreateChildWishesCollection();
			}
			return m_ChildWishes;
		}
	}

	protected virtual ChildWishCollection CreateChildWishesCollection()
	{
		return new ChildWishCollection(this);
	}

	/// <summary>
	/// Each read wraps this wish in a new NameLevelExpansion. Assigning null resets Title to empty
	/// and IsExpanded to true.
	/// </summary>
	[PropertyMapping("Title")]
	public virtual NameLevelExpansion NameLevelExpansionCombo
	{
		get
		{
			return new NameLevelExpansion(this);
		}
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

	/// <summary>
	/// Must return the same value as GetRecordTypeCode so that instance and static lookups agree.
	/// </summary>
	public override int RecordType
	{
		get
		{
			return 29;
		}
	}

	public static int GetRecordTypeCode()
	{
		return 29;
	}

	public virtual WishCollection Collection
	{
		get
		{
			return (WishCollection)this.ParentCollection;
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
			return (PlannerDatabase)DatabaseBase;
		}
	}

	/// <summary>
	/// A new prioritizer is built on every access; it has no fields.
	/// </summary>
	public override IRecordPrioritizer RecordPrioritizer
	{
		get
		{
			return new WishPrioritizer();
		}
	}

	public override string RecordTypeDisplayName
	{
		get
		{
			return StringDecoder.DecodeString("\r3)2");
		}
	}

	public override string RecordDisplayName
	{
		get
		{
			return NameLevelExpansionCombo.Name;
		}
	}

	public class PriorityBase
	{
		public PriorityBase()
		{
		}
	}

	/// <summary>
	/// Keeps the parent id through the base class and the result area id here. RestoreState casts
	/// the stored parent id back to Guid.
	/// </summary>
	public class ParentStateSnapshot : ParentStateBase
	{
		private Guid m_ResultAreaId;

		public ParentStateSnapshot(object originalParentId, Wish wish)
			: base(originalParentId)
		{
			SaveState(wish);
		}

		public virtual void SaveState(Wish wish)
		{
			base.Save(wish.ParentWishId);
			this.m_ResultAreaId = wish.ResultAreaId;
		}

		public virtual void RestoreState(Wish wish)
		{
			wish.ParentWishId = (Guid)base.GetOriginalParentId();
			wish.ResultAreaId = this.m_ResultAreaId;
		}
	}

	#region record prioritizer accessor class

	protected class WishPrioritizer : RecordPrioritizerBase
	{
        public WishPrioritizer()
        {
        }

        /// <summary>
        /// Two records are peers only if both are Wish instances and they share ResultAreaId and
        /// ParentWishId; any other pair is unrelated.
        /// </summary>
        public override bool AreRelated(RecordBase sampleForm, RecordBase sampleTo)
        {
            Wish _Form = sampleForm as Wish;
            Wish _To = sampleTo as Wish;
            if (_Form == null || _To == null)
                return false;

            // same result area
            if (!_Form.ResultAreaId.Equals(_To.ResultAreaId))
                return false;

            // same parent wish
            if (!_Form.ParentWishId.Equals(_To.ParentWishId))
                return false;

            return true;
        }

        protected override RecordSelectCriteria GetRelatedRecordCriteria(RecordBase form)
        {
            return ((Wish)form).GetPrioritizationRelatedRecordCriteria();
        }

        public override RecordSelectCriteria GetPrioritizationSelectCriteria(RecordBase form, bool includeParent)
        {
            return ((Wish)form).GetPrioritizationSelectCriteria(includeParent);
        }
	}

	#endregion

	#region ChildWishes collection management

	/// <summary>
	/// Lists one wish's children by selecting the rows whose filter column equals the parent's
	/// RecordId.
	/// </summary>
	public class ChildWishCollection : RecordCollectionBase
	{
		private Wish m_ParentWish;

		public ChildWishCollection(Wish parentWish)
		{
			Database = parentWish.Database;
			this.m_ParentWish = parentWish;
		}

		public override RecordSelectCriteria GetSelectCriteria()
		{
			RecordSelectCriteria selectCriteria = new RecordSelectCriteria(true);
			selectCriteria.AddFilter(StringDecoder.DecodeString("\n;(?4.\r3)2\u0013>"), RecordFilterOperator.Equal, this.m_ParentWish.RecordId);
			return selectCriteria;
		}

		public override IRecordTable GetTable()
		{
			return Database.TableOf(DataSetBase.RecordType.WishesTable);
		}

        /// <summary>
        /// Adding a record re-parents it by writing the owning wish's id, then drops the cached
        /// selection so the next read includes it. The cast requires a ResultAreaWish.
        /// </summary>
        protected override void AssociateRecord(GridRecord lto)
		{
			ResultAreaWish wish = (ResultAreaWish)lto;
			// set up the parent ID
            wish.ParentWishId = this.m_ParentWish.WishId;
			InvalidateCache();
		}
	}

	#endregion
}
