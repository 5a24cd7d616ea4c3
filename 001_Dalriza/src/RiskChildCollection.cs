public partial class Risk
{
	public partial class RiskChildCollection : RecordCollectionBase 
	{
		/// <summary>
		/// The risk whose children this collection lists and assigns.
		/// </summary>
		private Risk m_ParentRisk;

		public RiskChildCollection( Risk record )
		{
			Database = record.Database;
			m_ParentRisk = record;
		}

		/// <summary>
		/// Matches records whose key field equals the parent's RecordId, the same key as
		/// Risk.GetChildRecords.
		/// </summary>
		public override Dalriza.Record.RecordSelectCriteria GetSelectCriteria() 
		{
			Dalriza.Record.RecordSelectCriteria criteria = new Dalriza.Record.RecordSelectCriteria(true);
			criteria.AddFilter( StringDecoder.DecodeString("\n;(?4.\u00083)1\u0013>"), Dalriza.Record.RecordFilterOperator.Equal, m_ParentRisk.RecordId );
			return criteria;
		}

		public override IRecordTable GetTable() 
		{
			return Database.TableOf(DataSetBase.RecordType.ProjectRisksTable);
		}

		/// <summary>
		/// Sets the record's ParentRiskId to the owning risk, then invalidates the cache so the
		/// next query includes it.
		/// </summary>
		protected override void AssociateRecord(GridRecord record)
		{
			Risk Risk = (Risk) record;
			Risk.ParentRiskId = m_ParentRisk.RiskId;
			InvalidateCache();
		}

	}
}
