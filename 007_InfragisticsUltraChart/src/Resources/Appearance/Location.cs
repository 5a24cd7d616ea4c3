#region Using directives

using System;
using Infragistics.UltraChart.Shared.Styles;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using System.Windows.Forms;

	using Infragistics.UltraChart.Resources.Appearance;
	using Infragistics.UltraChart.Shared.Styles;
	using System.Web.UI;
	using Infragistics.UltraChart.Resources.Editor;

	/// <summary>
	/// <p class="body">
	/// Contains the information for a location within the chart.  This object
	/// is used when dealing with the layout and position of a MarkerEntity.
	/// </p>
	/// </summary>
	public class Location : ChartAppearance
	{
		#region constructors

		public Location()
		{
		}


		#endregion //constructors
		
		#region Private Vars and Properties

		/// <summary>
		/// The default mode is RowColumn, with all coordinates zero.
		/// </summary>
		private LocationType			_type			= LocationType.RowColumn;


		#endregion Private Vars and Properties

		#region Properties

		#region Type Property
		/// <summary>
		/// <p class="body">
		/// Property: Type
		/// </p>
		/// Description: Sets the type of value the developer is providing for how to position the marker within the graph.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_333" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		public LocationType Type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //Type Property

		#region ValueX Property

		/// <summary>
		/// <p class="body">
		/// Property: ValueX
		/// </p>
		/// Description: Sets the horizontal value for the position in the graph of the marker.
		/// </summary>
		[ LocalizedCategory( "SR_330" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_334" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.DataValues ) ]
		public double ValueX
		{
			get
			{
				return this._valueX;
			}
			set
			{
				this._valueX = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //ValueX

		#region ValueY Property

		/// <summary>
		/// <p class="body">
		/// Property: ValueY
		/// </p>
		/// Description: Sets the vertical value for the position in the graph of the marker.
		/// </summary>
		[ LocalizedCategory( "SR_330" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_335" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.DataValues ) ]
		public double ValueY
		{
			get
			{
				return this._valueY;
			}
			set
			{
				this._valueY = value;
				this.UpdateAll( false, true );
			}
		}
		private double _valueX;
		private double _valueY;

		#endregion //ValueY


		#region Row Property

		/// <summary>
		/// <p class="body">
		/// Property: Row
		/// </p>
		/// Description: Sets the row in the graph to position the marker.
		/// </summary>
		[ LocalizedCategory( "SR_331" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_336" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.RowColumn ) ]
		public int Row
		{
			get
			{
				return this._row;
			}
			set
			{
				this._row = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //Row

		#region Column Property

		/// <summary>
		/// <p class="body">
		/// Property: Column
		/// </p>
		/// Description: Sets the column in the graph to position the marker.
		/// </summary>
		[ LocalizedCategory( "SR_331" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_337" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.RowColumn ) ]
		public int Column
		{
			get
			{
				return this._column;
			}
			set
			{
				this._column = value;
				this.UpdateAll( false, true );
			}
		}
		private int _column;
		private int _row;


		#endregion //Column

		#region LocationX Property

		/// <summary>
		/// <p class="body">
		/// Property: LocationX
		/// </p>
		/// Description: Sets the horizontal pixel or percent value to position the marker.
		/// </summary>
		[ LocalizedCategory( "SR_332" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_338" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.Percentage | LocationType.Pixels ) ]
		public double LocationX
		{
			get
			{
				return this._locationX;
			}
			set
			{
				this._locationX = value;
				this.UpdateAll( false, true );
			}
		}

		#endregion //LocationX

		#region LocationY Property

		/// <summary>
		/// <p class="body">
		/// Property: LocationY
		/// </p>
		/// Description: Sets the vertical pixel or percent value to position the marker.
		/// </summary>
		[ LocalizedCategory( "SR_332" ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible) ]
		[ LocalizedDescription( "SR_339" ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ NotifyParentProperty( true ) ]
		[ BrowsableForLocationType( LocationType.Pixels | LocationType.Percentage ) ]
		public double LocationY
		{
			get
			{
				return this._locationY;
			}
			set
			{
				this._locationY = value;
				this.UpdateAll( false, true );
			}
		}
		private double _locationX;
		private double _locationY;

		#endregion //LocationY

		#endregion //Properties

		#region Public methods

		public Location Clone()
		{
			Location clone = new Location();

			clone.Column = this.Column;
			clone.LocationX = this.LocationX;
			clone.LocationY = this.LocationY;
			clone.Row = this.Row;
			clone.Type = this.Type;
			clone.ValueX = this.ValueX;
			clone.ValueY = this.ValueY;

			return clone;
		}


		#region Public methods
		/// <summary>
		/// Exact double equality is used, so values that differ only by rounding do not match; a
		/// null argument returns false.
		/// </summary>
		public bool Match(Location locationB)
		{
			
			return locationB != null && ( this.Column == locationB.Column &&
				   this.LocationX == locationB.LocationX &&
				   this.LocationY == locationB.LocationY &&
				   this.Row == locationB.Row &&
				   this.Type == locationB.Type &&
				   this.ValueX == locationB.ValueX &&
				   this.ValueY == locationB.ValueY );
		}
		#endregion //Public methods
		
		#region ShouldSerializeAll
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerialize()
		{
			// A Location is serialized only when some field differs from a freshly built one, so
			// adding a field means adding it to Match and Clone as well.
			return !this.Match(new Location());
		}
		#endregion ShouldSerializeAll
		#endregion //Public methods
	}
}
