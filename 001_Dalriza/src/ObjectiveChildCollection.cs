public partial class Objective
{
	public partial class ObjectiveChildCollection : RecordCollectionBase 
	{
		/// <summary>
		/// The objective whose children this collection lists and whose id it assigns to associated
		/// records.
		/// </summary>
		private Objective m_ParentObjective;

		public ObjectiveChildCollection( Objective record )
		{
			Database = record.Database;
			m_ParentObjective = record;
		}

		/// <summary>
		/// Selects records whose key field equals the parent's RecordId, the same key that
		/// Objective.GetChildRecords uses.
		/// </summary>
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() 
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u001580?9.3,?\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, m_ParentObjective.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() 
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectObjectivesTable);
		}

		/// <summary>
		/// Re-parents the record to this collection's objective, then invalidates the cache so that
		/// the next read runs the query again and includes it.
		/// </summary>
		protected override void AssociateRecord(GridRecord record)
		{
			Objective objective = (Objective) record;
			objective.ParentObjectiveId = m_ParentObjective.ObjectiveId;
			InvalidateCache();
		}

	}
}
