using System;

/// <summary>
/// This attribute is applied to methods meant to be used by a command handler.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
public sealed class CommandIdAttribute: System.Attribute
{
	private long	id = 0;
	public CommandIdAttribute(long	id) 
	{
		this.id = id;
	}

	public long 	Id {
		get {return id;}
    }
}

/// <summary>
/// This attribute is applied to methods meant to be used by a command handler.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=false)]
public sealed class CommandRangeAttribute: Attribute
{
	private long	start = 0;
	private long	end = 0;
	public CommandRangeAttribute(long	start, long	end) 
	{
		this.start = start;
		this.end = end;
	}

	public long 	Start {
		get {return start;}
    }

	public long 	End {
		get {return end;}
    }
}
