#region Using directives

using System;

using Infragistics.UltraChart.Core.Primitives;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Internal supporting class for AxisLabelCollectiona and ChartSeriesLabelCollection
	/// </summary>
	public class AxisLabelInfo : System.ICloneable
	{
		#region Member variables

		Text _TextPrimitive = null;
		object _ValueToMap  = null;

		#endregion // Member variables

		#region Accessor methods and properties

		/// <summary>
		/// Returns/sets a Text primitive
		/// </summary>
		public virtual Text TextPrimitive
		{
			get
			{
				return this._TextPrimitive;
			}

			set
			{
				this._TextPrimitive = value;
			}
		}

		/// <summary>
		/// Returns/sets a contextual value that can be used to convert a value of a object to a point on a axis
		/// </summary>
		public virtual object ValueToMap
		{
			get
			{
				return this._ValueToMap;
			}

			set
			{
				this._ValueToMap = value;
			}
		}

		#endregion // Accessor methods and properties	
		
		#region ICloneable Implementation

		/// <summary>
		/// Copies the Text primitive through its own Clone. ValueToMap is shared by reference, not
		/// copied.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		public virtual AxisLabelInfo Clone()
		{
			AxisLabelInfo newObject		= new AxisLabelInfo();

			if ( null != this.TextPrimitive )
				newObject.TextPrimitive	= this.TextPrimitive.Clone();

			newObject.ValueToMap		= this.ValueToMap;

			return newObject;
		}

		#endregion // ICloneable Implementation
	}
}
