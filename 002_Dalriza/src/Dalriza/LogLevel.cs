namespace Dalriza
{
	/// <summary>Logging level value.</summary>
	/// <remarks><b>LogLevel.Fatal</b> indicates a fatal error.
	/// <b>LogLevel.Error</b> indicates a normal error.
	/// <b>LogLevel.High</b> indicates an traceable event or execution point.
	/// <b>LogLevel.Med</b> indicates an event or execution point
	/// that is traceable but not required to be traced.
	/// <b>LogLevel.Low</b> indicates an untraceable event or execution point.
	/// </remarks>
	public enum LogLevel
	{
		/// <summary>
		/// A lower number means more severe, from Fatal = 0 to Low = 4, so "at least as severe as
		/// X" is a value &lt;= X.
		/// </summary>
		Fatal = 0,
		Error = 1,
		High = 2,
		Med = 3,
		Low = 4,
		}

}
