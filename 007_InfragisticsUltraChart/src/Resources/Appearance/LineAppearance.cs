#region Using directives

using System;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Web.UI;
	using Infragistics.UltraChart.Resources.Editor;
	using Infragistics.UltraChart.Shared.Styles;






	/// <summary>
	/// Per-series appearance; a LineChartAppearance keeps these in its LineAppearances collection,
	/// and each setter calls UpdateAll so the chart redraws after a change.
	/// </summary>
	[ TypeConverter( typeof( ChartCollectionObjectConverter ) )]
	public class LineAppearance: ChartAppearance, System.ICloneable
	{
		#region Constructors And Reset

		public LineAppearance():this( null )		
		{
		}
		
		/// <summary>
		/// LineAppearance, unlike IconAppearance, does not pass the component to the base
		/// constructor, so ChartComponent stays unset until SetComponent is called, while the
		/// nested LineStyle and IconAppearance already hold it.
		/// </summary>
		public LineAppearance( IChartComponent chartComponent )
		{
			
			this._LineStyle = new LineStyle( this, "LineStyle", chartComponent);
			this._IconAppearance = new IconAppearance( chartComponent );
		}

		#endregion


		#region LineStyle Property

		/// <summary>
		///	The desired line style for the series for which the StyleElement is declared.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The desired line style for the series for which the StyleElement is declared.
		/// For information on LineStyle, see <see cref="Infragistics.UltraChart.Shared.Styles.LineStyle"/>
		/// </p>
		/// </remarks>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ LocalizedDescription("SR_20063_04") ]		
		public virtual LineStyle LineStyle
		{
			get
			{
				return this._LineStyle;
			}
			set
			{
				this._LineStyle = value;
				// Assigning null is accepted; ShouldSerializeLineStyle and ResetLineStyle both
				// handle a null LineStyle, but Clone and SetComponent assume it is set.
				this.UpdateAll( false, true );
			}
		}


		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeLineStyle()
		{
			// A null LineStyle counts as non-default, so it is written out and a reset recreates
			// it.
			return null == this.LineStyle || this.LineStyle.ShouldSerialize();
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetLineStyle()
		{
			// A null style is rebuilt with the same owner and name the constructor uses, so it
			// serializes as before.
			if ( null == this.LineStyle )
				this.LineStyle = new LineStyle( this, "LineStyle", this.ChartComponent );
			else
				this.LineStyle.Reset();
		}
		private LineStyle _LineStyle;

		#endregion //LineStyle


		#region Thickness Property

		/// <summary>
		/// <p class="body">
		/// Property: Thickness
		/// </p>
		/// Description: Thickness for the lines that connect between data points.
		/// </summary>
		[ DefaultValue(1) ]
		[ LocalizedDescription("SR_20063_06") ]		
		public virtual int Thickness
		{
			get
			{
				return this._Thickness;
			}
			set
			{
				this._Thickness = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected virtual bool ShouldSerializeThickness()
		{
			return ( 1 != this.Thickness );
		}
		
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void ResetThickness()
		{
			this.Thickness = 1 ;
		}
		private int _Thickness = 1;

		#endregion //Thickness


		#region SplineTension Property

		/// <summary>
		/// <p class="body">
		/// Spline Tension is a percentage (0-100%) of how much tension to introduce
		/// into the spline. Zero (0) indicates no tension adjustment while 100 (%) indicates
		/// maximum amount of tension adjustment. The lines in the chart will appear more
		/// smooth or more linear as a result of this value.
		/// </p>
		/// </summary>
		[ LocalizedDescription("SR_20063_07") ]
		[ DefaultValue( 0f ) ]
		public virtual float SplineTension
		{
			get
			{
				return this._SplineTension;
			}
			set
			{
				// The range check allows 0 to 1, so a tension of 50% is stored as 0.5, not 50.
				this.ValidatePropertyDouble( "SplineTension", value, 0D, 1D );
				this._SplineTension = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeSplineTension()
		{
			return ( 0f != this.SplineTension );
		}
		
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public virtual void ResetSplineTension()
		{
			this.SplineTension = 0f;
		}
		private float _SplineTension = 0f;

		#endregion //SplineTension


		#region Key Property

		/// <summary>
		/// <p class="body">
		/// Property: Key
		/// </p>
		/// Description: Developer assigned name to lookup the LineAppearance information within the 
		/// various chart types such as Line, Bar, Column, Box, Candle, OHLC, 
		/// but not Pie or Overlap.
		/// </summary>
		[ DefaultValue(null) ]
		[ LocalizedDescription("SR_20063_08") ]		
		public virtual string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				this._Key = value;
				this.UpdateAll( false, true );
			}
		}

		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		protected virtual bool ShouldSerializeKey()
		{
			// Null and an empty key are both treated as "no key" and are not serialized.
			return null != this.Key && 0 != this.Key.Length;
		}
		
		[ EditorBrowsableAttribute( EditorBrowsableState.Never ) ]
		public virtual void ResetKey()
		{
			this.Key = null;
		}
		private string _Key;

		#endregion //Key


		#region IconAppearance Property

		/// <summary>
		/// <p class="body">
		/// Property: IconAppearance
		/// </p>
		/// Description: IconAppearance offers the application the ability to manage the
		/// appearance of a symbol used to represent a point in a graph such as a data point
		/// in a line chart.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		[ PersistenceMode( PersistenceMode.InnerProperty ) ]
		[ LocalizedDescription("SR_20063_09") ]
		[ NotifyParentProperty( true ) ]
		public virtual IconAppearance IconAppearance
		{
			get
			{
				return this._IconAppearance;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeIconAppearance()
		{
			return this.IconAppearance.ShouldSerialize();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetIconAppearance()
		{
			this.IconAppearance.Reset();
		}
		private IconAppearance _IconAppearance;


		#endregion //IconAppearance
		

		#region ToString
		public override string ToString()
		{
			// The key doubles as the display name, for example in a collection editor; without one
			// a fixed type name is shown.
			if (null != this.Key && 0 != this.Key.Length)
                return this.Key;
            
			return "LineAppearance";
		}
		#endregion //ToString


		#region Clone Method

		/// <summary>
		/// The nested LineStyle and IconAppearance are cloned, so editing the clone leaves this
		/// instance unchanged.
		/// </summary>
		public virtual LineAppearance Clone()
		{
			LineAppearance clone = new LineAppearance( this.ChartComponent );

			clone.Key = this.Key;
			clone.LineStyle = this.LineStyle.Clone( );
			clone.SplineTension = this.SplineTension;
			clone.Thickness = this.Thickness;
			// IconAppearance has no setter, so the clone's field is replaced directly; this skips
			// the UpdateAll a setter would raise.
			clone._IconAppearance = this.IconAppearance.Clone( );
			
			return clone;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone( );
		}
		#endregion //Clone Method


		#region SetComponent Method Override

		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );

			// IconAppearance is only re-pointed when LineStyle is not null, so after LineStyle is
			// set to null the icon keeps the old component.
			if ( null != this.LineStyle )
			{
				this.LineStyle.SetComponent( component );
				this.IconAppearance.SetComponent( component );
			}
		}

		#endregion // SetComponent Method Override


		#region ShouldSerializeAll

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual bool ShouldSerialize()
		{
			return this.ShouldSerializeIconAppearance( ) ||
				this.ShouldSerializeKey( ) ||
				this.ShouldSerializeLineStyle( ) ||
				this.ShouldSerializeSplineTension( ) ||
				this.ShouldSerializeThickness( );
		}

		/// <summary>
		/// Every member is reset through its own Reset method, so each raises its own update.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public virtual void Reset()
		{
			this.ResetIconAppearance( );
			this.ResetKey( );
			this.ResetLineStyle( );
			this.ResetSplineTension( );
			this.ResetThickness( );
		}

		#endregion //ShouldSerializeAll

	}
}
