using System;
using Infragistics.UltraChart.Shared.Styles;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region AxisMarginAppearance
	/// <summary>
	/// An appearance that hosts the margins for an axis.
	/// </summary>
	public class AxisMarginAppearance : AppearanceHelper, ICloneable
	{
		#region Constructors

		/// <summary>
		/// Initializes an instance of the AxisMarginAppearance class.
		/// </summary>
		public AxisMarginAppearance( )
			: this( null, null, null )
		{
		}

		/// <summary>
		/// Initializes an instance of the AxisMarginAppearance class with the specified parent and property name.
		/// </summary>
		/// <param name="parent">The parent appearance.</param>
		/// <param name="property">The property name of this appearance on the parent.</param>
		internal AxisMarginAppearance( ChartAppearance parent, string property ) :
			this( parent, property, null )
		{ }

		/// <summary>
		/// Initializes an instance of the AxisMarginAppearance class with the specified parent and property name.
		/// </summary>
		/// <param name="parent">The parent appearance.</param>
		/// <param name="property">The property name of this appearance on the parent.</param>
		/// <param name="component">The component to which the appearance applies.</param>
		internal AxisMarginAppearance( ChartAppearance parent, string property, IChartComponent component ) :
			base( parent, property, component )
		{
			// Near and Far are created eagerly so the serializers and FixMargin can dereference
			// them without null checks.
			this._Near = new AxisMargin( this, "Near", component );
			this._Far = new AxisMargin( this, "Far", component );
		}
		#endregion //Constructors

		#region Base class overrides

		#region SetComponent

		/// <summary>
		/// Notifies the appearance of the component to which it applies.
		/// </summary>
		/// <param name="component">Usually the container of the appearance, this is the component that has the appearance to set.</param>
		/// <remarks>
		/// <p class="body">Derived classes override this method to cascade the notification to child appearances in the hierarchy.</p> 
		/// </remarks>
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );

			// Both margins are notified so each resolves defaults against the same component as
			// this container.
			this.Near.SetComponent( component );
			this.Far.SetComponent( component );
		}
		#endregion //SetComponent

		#endregion //Base class overrides

		#region Private Members

        //Near and far, but relative to current axis orientation. Mapping is from minimum to maximum.
		private AxisMargin _Near;
		private AxisMargin _Far;
		#endregion //Private Members

		#region Public Properties

		#region Near

		/// <summary>
		/// Gets/sets the position of the near end of the axis.
		/// </summary>
		/// <remarks>
		/// Specifies the position where the near end of the Axis minimum should be placed in the Axis.
		/// </remarks>
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty( true ), LocalizedDescription( "SR_2006" )]
		public AxisMargin Near
		{
			get
			{
				return this._Near;
			}
			set
			{
				this._Near = value;
				// Setting a new margin object does not rebind its parent, so the assigned margin
				// keeps whatever parent and property it was built with.
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Serializer for the Near property.
		/// </summary>
		/// <returns>Returns true if the property needs to be serialized.</returns>
		public bool ShouldSerializeNear( )
		{
			return this._Near.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the Near property to its default value.
		/// </summary>
		public void ResetNear( )
		{
			this._Near.Reset( );
		}

		#endregion //Near

		#region Far

		/// <summary>
		/// Gets/sets the position of the far end of the axis.
		/// </summary>
		/// <remarks>
		/// Specifies the position where the far end of the Axis Maximum should be placed in the Axis.
		/// </remarks>
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.InnerProperty )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty( true ), LocalizedDescription( "SR_2007" )]
		public AxisMargin Far
		{
			get
			{
				return this._Far;
			}
			set
			{
				this._Far = value;
				this.UpdateAll( false, true );				
			}
		}

		/// <summary>
		/// Serializer for the Far property.
		/// </summary>
		/// <returns>Returns true if the property needs to be serialized.</returns>
		public bool ShouldSerializeFar( )
		{
			return this._Far.ShouldSerialize();
		}

		/// <summary>
		/// Resets the Far property to its default value.
		/// </summary>
		public void ResetFar( )
		{
			this._Far.Reset( );
		}

		#endregion //Far

		#endregion //Public Properties

		#region Public Methods

		#region ShouldSerialize

		/// <summary>
		/// Returns true if the object has any non-default properties.
		/// </summary>
		/// <returns>False if all the properties have been reset, Otherwise, returns true.</returns>
		/// <exclude />
		public bool ShouldSerialize( )
		{
			return this._Far.ShouldSerialize() || this._Near.ShouldSerialize();
		}
		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Reinitializes the properties to their default values.
		/// </summary>
		public void Reset( )
		{
			this._Far.Reset();
			this._Near.Reset();
		}

		#endregion //Reset

		#region ToString

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>String representation of the property values</returns>
		public override string ToString( )
		{
			// Lists only margins that differ from their defaults, e.g. "Near Far " when both are
			// set and an empty string when neither is; a trailing space is kept.
			string returnValue = (this._Near.ShouldSerialize() ? "Near " : "") + (this._Far.ShouldSerialize() ? "Far " : "");

			return returnValue;
		}

		#endregion //ToString

		#region FixMargin

		/// <summary>
		/// Shrinks the axis mapping range inward by both margins; offsets are pixel distances from
		/// MapOffset, always non-negative except for negative Pixels or Percentage values.
		/// </summary>
		internal void FixMargin( Infragistics.UltraChart.Core.IAdvanceAxis axis )
		{
			double nearValue = this.Near.MapOffset( axis );
			double farValue = this.Far.MapOffset( axis );

			// The mapping may run in either direction, e.g. a vertical axis mapping from 400 down
			// to 0; offsets are applied toward the middle in both cases. With a 0..400 range and
			// 10% near, MapMinimum becomes 40.
			if ( axis.MapMinimum < axis.MapMaximum )
			{
				axis.MapMinimum += nearValue;
				axis.MapMaximum -= farValue;
			}
			else
			{
				// For a reversed range such as 400..0, subtracting the near offset and adding the
				// far offset still moves both ends inward.
				axis.MapMinimum -= nearValue;
				axis.MapMaximum += farValue;
			}
		}

		#endregion //FixMargin

		#endregion //Public Methods

		#region ICloneable Members

		object ICloneable.Clone( )
		{
			return this.Clone( );
		}

		/// <summary>
		/// Returns a clone of the current object.
		/// </summary>
		/// <returns>Clone of the current object</returns>
		/// <exclude />
		public AxisMarginAppearance Clone( )
		{
			AxisMarginAppearance appearance = new AxisMarginAppearance( this.parentAppearance, this.appearanceProperty, this.component );

			// The margins are cloned rather than shared so editing the copy never alters this
			// instance.
			appearance.Far = this.Far.Clone( );
			appearance.Near = this.Near.Clone( );

			return appearance;
		}

		#endregion //ICloneable Members
	}
	#endregion //AxisMarginAppearance

	#region AxisMargin
	/// <summary>
	/// An appearance that hosts the Near and Far margins of an axis.
	/// </summary>
	public class AxisMargin : AppearanceHelper, ICloneable
	{
		#region Constructors

		/// <summary>
		/// Initializes an instance of the AxisMargin class.
		/// </summary>
		public AxisMargin( )
			: this( null, null, null )
		{
		}

		/// <summary>
		/// Initializes an instance of the AxisMargin class with the specified parent and property name.
		/// </summary>
		/// <param name="parent">The parent appearance.</param>
		/// <param name="property">The property name of this appearance on the parent.</param>
		internal AxisMargin( ChartAppearance parent, string property ) :
			this( parent, property, null )
		{ }

		/// <summary>
		/// Initializes an instance of the AxisMargin class with the specified parent and property name.
		/// </summary>
		/// <param name="parent">The parent appearance.</param>
		/// <param name="property">The property name of this appearance on the parent.</param>
		/// <param name="component">The component to which the appearance applies.</param>
		internal AxisMargin( ChartAppearance parent, string property, IChartComponent component ) :
			base( parent, property, component )
		{
		}
		#endregion //Constructors

		#region Private Members

		/// <summary>
		/// Defaults must match the DefaultValue attributes and the ShouldSerialize checks below:
		/// Percentage and 0.
		/// </summary>
		private LocationType _MarginType = LocationType.Percentage;
		private double _Value = 0;
		#endregion //Private Members

		#region Public Properties

		#region MarginType

		/// <summary>
		/// Specifies the mechanism by which the value is specified.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specified the mechanism by which the <see cref="Value"/> is specified, i.e. percentage, value, pixels, and so on.</p> 
		/// </remarks>
		/// <seealso cref="Value"/>
		[NotifyParentProperty( true )]
		[DefaultValue( LocationType.Percentage )]
		[LocalizedDescription( "SR_2008" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		public LocationType MarginType
		{
			get
			{
				return this._MarginType;
			}
			set
			{
				this._MarginType = value;
				this.UpdateAll( true, true );
			}
		}

		/// <summary>
		/// Serializes the value.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeMarginType( )
		{
			return ( this._MarginType != LocationType.Percentage );
		}

		/// <summary>
		/// Resets the margin-type to percentage (the default)
		/// </summary>
		public void ResetMarginType( )
		{
			this.MarginType = LocationType.Percentage;
		}

		#endregion //MarginType

		#region Value

		/// <summary>
		/// The value in relation to the given <see cref="MarginType"/>.
		/// </summary>
		/// <seealso cref="MarginType"/>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[System.Web.UI.PersistenceMode( System.Web.UI.PersistenceMode.Attribute )]
		[DefaultValue( 0d )]
		[LocalizedDescription( "SR_2009" )]
		[NotifyParentProperty( true )]
		public double Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				this._Value = value;
				this.UpdateAll( true, true );
			}
		}

		/// <summary>
		/// Serializes the value.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeValue( )
		{
			return this._Value != 0;
		}

		/// <summary>
		/// Resets the value to zero (the default)
		/// </summary>
		public void ResetValue( )
		{
			this.Value = 0;
		}
		#endregion //Value

		#endregion //Public Properties

		#region Public Methods

		#region ShouldSerialize

		/// <summary>
		/// Returns true if the object has any non-default properties.
		/// </summary>
		/// <returns>False if all the properties have been reset, Otherwise, returns true.</returns>
		/// <exclude />
		public bool ShouldSerialize( )
		{
			// A margin is saved if either its type or its value differs from the default.
			return ShouldSerializeMarginType() || ShouldSerializeValue();
		}
		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Reinitializes the properties to their default values.
		/// </summary>
		public void Reset( )
		{
			this.ResetMarginType();
			this.ResetValue();
		}

		#endregion //Reset

		#region ToString

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>String representation of the property values</returns>
		public override string ToString( )
		{
			// The "##.###" format drops leading zeros, so a value of 0 shows as "Percentage()" and
			// 0.5 as "Percentage(.5)".
			return this._MarginType + "(" + this._Value.ToString( "##.###" ) + ")";
		}

		#endregion //ToString

		#region MapOffset

		/// <summary>
		/// Maps the margin offset in current margin type.
		/// </summary>
		/// <param name="axis">The axis to which we are calculating the map offset for.</param>
		/// <returns>The margin value in pixels.</returns>
		internal double MapOffset( Infragistics.UltraChart.Core.IAdvanceAxis axis )
		{
			double returnValue = 0;

			switch ( this._MarginType )
			{
				case LocationType.RowColumn:
					// Row/column offsets are the mapped distance from the axis zero, made positive
					// so FixMargin can apply the direction itself.
					returnValue = Math.Abs( axis.Map( this.Value ) - axis.Map( axis.Zero ) );

					break;
				case LocationType.DataValues:
					if ( axis.Zero is DateTime )
					{
						// On a date axis Value is not used; the offset comes from a fixed default
						// time value measured from the axis zero.
						returnValue = Math.Abs( axis.Map( DefaultConstants.DefTimeValue ) - axis.Map( axis.Zero ) );
					}
					else
					{
						returnValue = Math.Abs( axis.Map( this.Value ) - axis.Map( axis.Zero ) );
					}

					break;
				case LocationType.Percentage:
					// Percentage is of the absolute mapped range, e.g. 5 on a 0..400 axis gives 20
					// pixels regardless of axis direction.
					returnValue = this.Value * Math.Abs( axis.MapRange ) / 100.0;

					break;
				case LocationType.Pixels:
					returnValue = this.Value;

					break;

				// Unhandled location types give no margin.
				default:
					break;
			}

			return returnValue;
		}

		#endregion //MapOffset

		#endregion //Public Methods

		#region ICloneable Members

		object ICloneable.Clone( )
		{
			return this.Clone( );
		}

		/// <summary>
		/// Returns a clone of the current object.
		/// </summary>
		/// <returns>Clone of the current object</returns>
		/// <exclude />
		public AxisMargin Clone( )
		{
			AxisMargin appearance = new AxisMargin( this.parentAppearance, this.appearanceProperty, this.component );

			appearance.MarginType = this.MarginType;
			appearance.Value = this.Value;

			return appearance;
		}

		#endregion //ICloneable Members
	}
	#endregion //AxisMargin
}
