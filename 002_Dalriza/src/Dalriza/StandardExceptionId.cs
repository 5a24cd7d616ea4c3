/*
 * Exception identifiers in three numbered bands: system ones from 0, application ones from 100,
 * and user ones from 1000.
 */
namespace Dalriza
{
	/// <summary>Dalriza standard exception identifier.</summary>
	/// <remarks>This type does NOT correspond to standard .NET exceptions.</remarks>
	public enum StandardExceptionId
	{
		SystemExceptionIdBase = 0,
		/// <summary>
		/// Implicit numbering runs from 1 here up to InvalidPrinter at 21.
		/// </summary>
		Argument,
		Arithmetic,
		ArrayTypeMismatch,
		License,
		Data,
		DBConcurrency,
		Format,
		IndexOutOfRange,
		InvalidCast,
		InvalidOperation,
		IO,
		MemberAccess,
		NotImplemented,
		NotSupported,
		NullReference,
		OutOfMemory,
		Rank,
		Serialization,
		Security,
		StackOverflow,
		InvalidPrinter,
		ApplicationExceptionIdBase = 100,
		/// <summary>
		/// Numbers continue from the base, so these take 101 to 104.
		/// </summary>
		InvalidFilterCriteria,
		Target,
		TargetInvocation,
		TargetParameterCount,
		UserExceptionIdBase = 1000,
		/// <summary>
		/// Assertion through precondition take 1001 to 1004.
		/// </summary>
		AssertionException,
		InvariantException,
		PostconditionException,
		PreconditionException,
	}

}
