using System;
using System.Diagnostics;

// The failures of the contract checks (Contract.cs) and the handler that reports them.

/// <summary>A broken precondition.</summary>
public class TELNOLIXRulePre : CheckFailedException
{
	public TELNOLIXRulePre(string message) : base(message) {}
	public TELNOLIXRulePre(string message, Exception inner) : base(message, inner) {}
}

/// <summary>A broken postcondition.</summary>
public class TELNOLIXRulePost : CheckFailedException
{
	public TELNOLIXRulePost(string message) : base(message) {}
	public TELNOLIXRulePost(string message, Exception inner) : base(message, inner) {}
}

/// <summary>A broken invariant.</summary>
public class TELNOLIXRuleInv : CheckFailedException
{
	public TELNOLIXRuleInv(string message) : base(message) {}
	public TELNOLIXRuleInv(string message, Exception inner) : base(message, inner) {}
}

/// <summary>A failed verification.</summary>
public class TELNOLIXRuleVer : CheckFailedException
{
	public TELNOLIXRuleVer(string message) : base(message) {}
	public TELNOLIXRuleVer(string message, Exception inner) : base(message, inner) {}
}

/// <summary>Reports a failed contract check: writes it to the trace and throws it.</summary>
public sealed class FailureHandler
{
	/// <summary>The source named in the exceptions of failed checks.</summary>
	public const string ExceptionSource = "Contract";

	private FailureHandler()
	{
	}

	/// <summary>
	/// Throws the failure: the exception given (named by the check that failed) as the inner
	/// exception of one of the same kind carrying the message; code -1 means no error number.
	/// </summary>
	public static void Fail(int code, Exception failure, string message)
	{
		string text = code >= 0 ? String.Format("{0} ({1})", message, code) : message;
		Trace.WriteLine(failure.GetType().Name + ": " + text);
		if (failure is ArgumentNullException)
			throw new ArgumentNullException(text, failure);
		if (failure is ArgumentException)
			throw new ArgumentException(text, failure);
		Exception wrapped = Activator.CreateInstance(failure.GetType(), new object[] { text, failure }) as Exception;
		throw wrapped ?? failure;
	}
}
