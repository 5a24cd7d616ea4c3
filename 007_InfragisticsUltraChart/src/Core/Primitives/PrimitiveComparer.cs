/*
 * Orders primitives by their Value parsed as a double, for passing to sorts such as
 * PrimitiveCollection.Sort.
 */
#region Using directives
using System;
using System.Collections;

#endregion // Using directives

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// Summary description for PrimitiveComparer.
	/// </summary>
	internal class PrimitiveComparer : IComparer
	{
		#region IComparer Members

		int IComparer.Compare(object x, object y)
		{
			Primitive p1 = x as Primitive;
			Primitive p2 = y as Primitive;

			if (p1 == null || p2 == null)
				throw new NotSupportedException("PrimitiveComparer can only compare primitives.");

			// A null or unparseable Value counts as 0, because TryParse outputs 0 on failure. For
			// example, a Value of "abc" compares equal to 0.
			double val1 = 0, val2 = 0;
			if (p1.Value != null)
				double.TryParse(p1.Value.ToString(),
				                System.Globalization.NumberStyles.Any, null, out val1);
			if (p2.Value != null)
				double.TryParse(p2.Value.ToString(),
				                System.Globalization.NumberStyles.Any, null, out val2);

			if (val1 > val2)
				return 1;
			else if (val1 < val2)
				return -1;
			return 0;
		}

		#endregion // IComparer implementation
}
}
