/*
 * Exception type for invalid charted data; its message, inner-exception and serialization
 * constructors each pass straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Infragistics.UltraChart.Shared.Exceptions
{
	/// <summary>
	/// Causes an invalid data exception
	/// </summary>
	public class ChartedDataInvalidException : System.Exception
	{
		public ChartedDataInvalidException() : base() {}		
		
		public ChartedDataInvalidException(string message) : base(message) {}
		
		public ChartedDataInvalidException(string message, System.Exception innerEx) : base(message, innerEx) {}
		
		/// <summary>
		/// Used when the exception is rebuilt from SerializationInfo during deserialization.
		/// </summary>
		protected ChartedDataInvalidException(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
