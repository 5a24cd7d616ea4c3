/*
 * Holds the names of the four numeric columns, W, X, Y and Z, that a four-dimensional series reads
 * from each row of its bound DataTable, on top of the DataSource and LabelColumn kept by
 * SeriesDataAppearance. FourDimensionalNumericSeries creates one of these in its constructor, its
 * DataBind overloads set X, Y and Z here, and its InitializeData reads all four for each row. Each
 * column follows the same pattern: an empty-string field, a plain property, and a
 * ShouldSerialize/Reset pair that the component model finds by name, so designers persist only
 * non-empty names and can restore the empty default.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Editor;

#endregion

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// Describes the data bindings for a numeric series.
	/// </summary>
	public class FourDimensionalNumericSeriesDataAppearance : SeriesDataAppearance
	{
        #region Private data

		/// <summary>
		/// Empty string is the unbound value for all four. InitializeData treats an empty or null W
		/// name as no W column, leaving each point's W at 0, but passes the X, Y and Z names to the
		/// row indexer as they stand.
		/// </summary>
		private string _ValueWColumn = "";		
		private string _ValueXColumn = "";
		private string _ValueYColumn = "";
		private string _ValueZColumn = "";
        #endregion

		#region Constructors

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public FourDimensionalNumericSeriesDataAppearance() : this( null )
		{

		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <param name="chartComponent">The Associated Chart Component.</param>
		public FourDimensionalNumericSeriesDataAppearance( IChartComponent chartComponent ) :
			base( chartComponent )
		{

		}

		#endregion // Constructors
		
		#region Actual Properties

		#region ValueWColumn

		/// <summary>
		/// Column data is bound to for Height
		/// </summary>
		[
		Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue( "" )
		]
		public string ValueWColumn
		{
			get
			{
				return this._ValueWColumn;
			}
			set
			{
				// Null is accepted too, and ShouldSerializeValueWColumn and InitializeData both
				// treat it like the empty default.
				this._ValueWColumn = value;
			}
		}

		/// <summary>
		/// Returns false for null and for "", so the default is not written out; for example ""
		/// gives false and "Depth" gives true.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeValueWColumn()
		{
			return ( this.ValueWColumn != null && this.ValueWColumn.Length > 0 );
		}

		/// <summary>
		/// Restores the empty default, which ShouldSerializeValueWColumn then reports as not
		/// needing serialization.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void ResetValueWColumn()
		{
			this.ValueWColumn = "";
		}

		#endregion // ValueWColumn
		
		#region ValueXColumn

		/// <summary>
		/// Column data is bound to for ValueColumn
		/// </summary>
		[
		Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue( "" )
		]
		public string ValueXColumn
		{
			get
			{
				return this._ValueXColumn;
			}
			set
			{
				// The name is not checked against the DataSource's columns, so a wrong name shows
				// up only when InitializeData reads a row.
				this._ValueXColumn = value;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeValueXColumn()
		{
			return ( this.ValueXColumn != null && this.ValueXColumn.Length > 0 );
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void ResetValueXColumn()
		{
			this.ValueXColumn = "";
		}

		#endregion // ValueXColumn
		
		#region ValueYColumn

		/// <summary>
		/// Column data is bound to for ValueColumn
		/// </summary>
		[
		Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue( "" )
		]
		public string ValueYColumn
		{
			get
			{
				return this._ValueYColumn;
			}
			set
			{
				this._ValueYColumn = value;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeValueYColumn()
		{
			return ( this.ValueYColumn != null && this.ValueYColumn.Length > 0 );
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void ResetValueYColumn()
		{
			this.ValueYColumn = "";
		}

		#endregion // ValueYColumn

		#region ValueZColumn

		/// <summary>
		/// Column data is bound to for ValueColumn
		/// </summary>
		[
		Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue( "" )
		]
		public string ValueZColumn
		{
			get
			{
				return this._ValueZColumn;
			}
			set
			{
				this._ValueZColumn = value;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeValueZColumn()
		{
			return ( this.ValueZColumn != null && this.ValueZColumn.Length > 0 );
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void ResetValueZColumn()
		{
			this.ValueZColumn = "";
		}

		#endregion // ValueZColumn

		#endregion // Actuall Properties
	}
}
