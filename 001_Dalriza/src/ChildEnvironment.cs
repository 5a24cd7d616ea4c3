/*
 * Environment subclass that only forwards its constructors; Init is empty, and the DataRow
 * constructor does not call it.
 */
using System;
using System.Data;
using Dalriza.Record;

public class ChildEnvironment : Environment
{
	public ChildEnvironment( PlannerDatabase db )
		:base( db )	
	{
		Init();
	}
	public ChildEnvironment( ChildEnvironment copy )
		: base( copy )
	{
		Init();
	}

	public ChildEnvironment( DataRow row  ) : base( row )
	{
	}

	private void Init()
	{
	}

	public class ChildEnvironmentMarker : Environment.EnvironmentMarker
	{
		public ChildEnvironmentMarker()
		{
		}
	}
}
