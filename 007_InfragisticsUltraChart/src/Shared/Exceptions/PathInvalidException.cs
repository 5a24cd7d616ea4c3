/*
 * Exception type for an invalid path; its four constructors all forward to System.Exception and
 * add no state.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.UltraChart.Shared.Exceptions
{
	/// <summary>
	/// Causes an invalid path exception.
	/// </summary>
	public class PathInvalidException : System.Exception
	{
		public PathInvalidException() : base() {}		
		
		public PathInvalidException(string message) : base(message) {}
		
		public PathInvalidException(string message, System.Exception innerEx) : base(message, innerEx) {}
		
		protected PathInvalidException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
