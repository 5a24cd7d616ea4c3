using System;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Used for the data associated with the <see cref="Infragistics.UltraChart.Shared.Events.ChartDrawItem" /> event.
	/// </summary>
    /// 
    /// <remarks>
    /// This object allows the user to hook into the scene building process in order to modify primitives, add scene elements,
    /// remove scene elements, etc. before scene rendering occurs. 
    /// </remarks>
	public class ChartDrawItemEventArgs : EventArgs
	{
        private Primitive	_Primitive;

        public Primitive	Primitive
        {
            get { return this._Primitive; }
            set { this._Primitive = value; }
        }

        public ChartDrawItemEventArgs()
        {
        }

        public ChartDrawItemEventArgs(Primitive primitive) : this()
        {
            this._Primitive = primitive;
        }

        public bool HasData
        {
            // Throws NullReferenceException when the arguments were created without a primitive.
            // Skin primitives count as data here.
            get { return (this._Primitive.Caps & (PCaps.Data | PCaps.Skin)) > 0; }
        }
	}
}
