using System;

/// <summary>The command being handled: its id.</summary>
public class CommandArgs
{
	private long id;

	public CommandArgs(long id)
	{
		this.id = id;
	}

	public long Id
	{
		get { return id; }
	}
}

/// <summary>What a notify handler gets; a handler that dealt with the notification sets Handled.</summary>
public class NotifyArgs : EventArgs
{
	private bool handled;

	public bool Handled
	{
		get { return handled; }
		set { handled = value; }
	}
}

/// <summary>The state of a command that a status provider reports.</summary>
public class CommandStatus
{
}

/// <summary>Fills a CommandHandler's dispatching table the first time the handler is used.</summary>
public interface IHandlerRegistrar
{
	void Invoke(CommandHandler handler);
}

public delegate void ExecuteHandler(object target, CommandArgs args);

public delegate bool ExecuteWithArgsHandler(object target, CommandArgs args, object data);

public delegate void UpdateHandler(object target, CommandEventArgs e);

public delegate void NotifyHandler(object target, NotifyArgs e);

/// <summary>Marks a method that executes a command: it takes CommandArgs (and, with WithArg, an object).</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
public sealed class ExecuteAttribute : Attribute
{
	private long id;
	private bool withArg;

	public ExecuteAttribute(long id) : this(id, false)
	{
	}

	public ExecuteAttribute(long id, bool withArg)
	{
		this.id = id;
		this.withArg = withArg;
	}

	public long Id
	{
		get { return id; }
	}

	public bool WithArg
	{
		get { return withArg; }
	}
}

/// <summary>Marks a method that executes each command of an inclusive id range.</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
public sealed class ExecuteRangeAttribute : Attribute
{
	private long start;
	private long end;
	private bool withArg;

	public ExecuteRangeAttribute(long start, long end) : this(start, end, false)
	{
	}

	public ExecuteRangeAttribute(long start, long end, bool withArg)
	{
		this.start = start;
		this.end = end;
		this.withArg = withArg;
	}

	public long Start
	{
		get { return start; }
	}

	public long End
	{
		get { return end; }
	}

	public bool WithArg
	{
		get { return withArg; }
	}
}

/// <summary>Marks a method that is told of a notification for a command: it takes NotifyArgs.</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
public sealed class UpdateAttribute : Attribute
{
	private long id;

	public UpdateAttribute(long id)
	{
		this.id = id;
	}

	public long Id
	{
		get { return id; }
	}
}
