/*
 * Concrete principle record that forwards each public constructor to PrincipleBase and then calls
 * an empty Initialize hook, while the protected DataRow constructor skips that hook.
 */
using System.Data;

using Dalriza;
using Dalriza.Achieve;
using Dalriza.Record;

public class Principle : PrincipleBase
{
	public Principle(PlannerDatabase pDatabase) : base(pDatabase)
	{
		Initialize(); 
	}

	public Principle(Principle pPrinciple) : base(pPrinciple)
	{
		Initialize(); 
	}

	public Principle(DataRowView pDataRowView) : base(pDataRowView)
	{
		Initialize();
	}

	protected Principle(DataRow pDataRow) : base(pDataRow)
	{
	}

	private void Initialize()
	{
	}
	public class PrincipleMarker : PrincipleBase.PrincipleMarkerBase {
		public PrincipleMarker() {}
	}
}
