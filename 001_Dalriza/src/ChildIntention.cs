/*
 * Intention subclass that only forwards its constructors; Init is empty, and the DataRow
 * constructor skips it.
 */
using System.Data;
using Dalriza.Record;

public class ChildIntention : Intention
{
	public ChildIntention( PlannerDatabase db )
		:base( db )	
	{
		Init();
	}
	public ChildIntention( ChildIntention copy )
		: base( copy )
	{
		Init();
	}

	public ChildIntention( DataRow row  ) : base( row )
	{
	}

	private void Init()
	{
	}

	public class ChildIntentionMarker : Intention.IntentionMarker
	{
		public ChildIntentionMarker()
		{
		}
	}
}
