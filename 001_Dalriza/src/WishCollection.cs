/*
 * A filtered collection of wishes that can stamp a default MotivationType on each new record it
 * creates.
 */
using System;
using System.Windows.Forms;

using Dalriza.Record;
using Dalriza.Achieve.BRANOLIO;

public class WishCollection : ResultFilter
{
	private bool m_TypeOverride;
	private MotivationType m_DefaultType;

	public WishCollection(PlannerDatabase database, RecordSelectCriteria sel) : base(database, sel)
	{
		m_TypeOverride = false;
		m_DefaultType = MotivationType.WantAndDontHave;
	}

	/// <summary>
	/// Applies the default type only while the override flag is set, and does so before the base
	/// adjustment runs. The constructor leaves the flag false, so new records keep their own type.
	/// </summary>
	protected override void AdjustNewRecord(RecordBase AppRecord)
	{
		Wish _r = (Wish)AppRecord;
		if( m_TypeOverride )
			_r.Type = m_DefaultType;

		base.AdjustNewRecord(AppRecord);
	}

	public bool GetTypeOverride()
	{
		return m_TypeOverride;
	}

	public MotivationType GetDefaultType()
	{
		return m_DefaultType;
	}
}
