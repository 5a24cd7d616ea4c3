using System;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Shared.Events
{
	/// <summary>
	/// Provides data for <see cref="Infragistics.UltraChart.Shared.Events.ChartClicked" /> and <see cref="Infragistics.UltraChart.Shared.Events.ChartDoubleClicked" /> events.
	/// </summary>
	public class ChartDataEventArgs : EventArgs
	{
		private int row;
		private int col;
		private double data;
		private string layerID;
		private object rowLabel;
		private object colLabel;

        private Primitive	_Primitive;

		/// <summary>
		/// Creates the arguments without an associated primitive.
		/// </summary>
		public ChartDataEventArgs(int row, int column, double data, String layerID, object rowLabel, object colLabel) 
			: this(row, column, data, layerID, rowLabel, colLabel, null)
		{
		}
		
		public ChartDataEventArgs(int row, int column, double data, String layerID, object rowLabel, object colLabel, Primitive primitive)
		{
			this.row = row;
			col = column;
			this.data = data;
			this.layerID = layerID;
			this.rowLabel = rowLabel;
			this.colLabel = colLabel;
            this._Primitive = primitive;
		}
 
        /// <summary>
        /// The data row of the click.
        /// </summary>
		[LocalizedDescription("SR_162")]
		public int DataRow 
		{
			get	{ return this.row;}
		}


        /// <summary>
        /// The data column of the click.
        /// </summary>
		[LocalizedDescription("SR_163")]
		public int DataColumn 
		{
			get	{ return this.col;}
		}


        /// <summary>
        /// The value of the data under the mouse.
        /// </summary>
		[LocalizedDescription("SR_164")]
		public double  DataValue 
		{
			get	{ return this.data;}
		}
 
        /// <summary>
        /// The value of the label the mouse was over.
        /// </summary>
		[LocalizedDescription("SR_165")]
		public string RowLabel 
		{
			get	
			{
				// A null label becomes an empty string; any other label is converted with
				// ToString.
				if ( this.rowLabel != null )
					return this.rowLabel.ToString();
				return "";
			}
		}


        /// <summary>
        /// The value of the label the mouse was over.
        /// </summary>
		[LocalizedDescription("SR_166")]
		public string ColumnLabel 
		{
			get
			{
				if ( this.colLabel != null )
					return this.colLabel.ToString(); 
				return "";				
			}
		}


        /// <summary>
        /// ID of the layer.
        /// </summary>
		[LocalizedDescription("SR_246")]
		public string LayerID 
		{
			get	
			{ 
				return this.layerID;
			}
		}


        /// <summary>
        /// Gets the primitive associated with the event, if any.
        /// </summary>
        /// <value>The primitive associated with the event, or null.</value>
        public Primitive Primitive
        {
            get { return this._Primitive; }
            set { this._Primitive = value; }
        }


        /// <summary>
        /// Returns a text representation of this event.
        /// </summary>
        public override string ToString()
        {
            String result;

            // Prints the raw label objects, so a null label shows as empty; for example
            // "ChartDataEventArgs[A, B]@(1, 2, L)=5".
            result = "ChartDataEventArgs[" + this.rowLabel + ", " + this.colLabel + "]@(" + this.row + ", " + this.col + ", " + this.layerID + ")=" + this.DataValue;

            return result;
        }
    }
}
