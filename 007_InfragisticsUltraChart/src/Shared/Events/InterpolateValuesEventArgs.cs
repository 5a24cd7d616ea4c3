using System;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Used to pass values to the InterpolateValues event. 
	/// </summary>
	public class InterpolateValuesEventArgs : EventArgs
	{
		/// <summary>
		/// The values and NullValueIndices arrays are handed to the handler, which fills in
		/// replacements for the null entries.
		/// </summary>
		private System.Array _values;
		private int[] _nullValueIndices;
		private System.Type _type;

        /// <summary>
        /// Gets or sets the values that is to have its null value replacement evaluated.
        /// </summary>
		public System.Array	Values
		{
			get {return _values;}
			set {_values = value;}
		}

        /// <summary>
        /// Gets or sets the array of indices representing null values.
        /// </summary>
		public int[]	NullValueIndices
		{
			get {return _nullValueIndices;}
			set {_nullValueIndices = value;}
		}

        /// <summary>
        /// Gets or sets the Type of the series that is being evaluated.
        /// </summary>
		public System.Type	Type
		{
			get {return _type;}
			set {_type = value;}
		}

        /// <summary>
        /// Constructor.
        /// </summary>
		public InterpolateValuesEventArgs()
		{
		}
	}
}
