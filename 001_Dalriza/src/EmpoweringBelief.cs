/*
 * Belief subclass that only forwards its constructors; Init is empty, and the DataRow constructor
 * does not call it.
 */
using System.Data;
using Dalriza.Record;

public class EmpoweringBelief : Belief
{
	public EmpoweringBelief( PlannerDatabase db )
		:base( db )	
	{
		Init();
	}
	public EmpoweringBelief( EmpoweringBelief copy )
		: base( copy )
	{
		Init();
	}

	public EmpoweringBelief( DataRow row  ) : base( row )
	{
	}

	private void Init()
	{
	}

	public class EmpoweringBeliefMarker : Belief.BeliefMarker
	{
		public EmpoweringBeliefMarker()
		{
		}
	}
}
