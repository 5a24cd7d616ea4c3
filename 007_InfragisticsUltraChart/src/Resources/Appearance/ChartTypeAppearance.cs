using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Reflection.Emit;
using System.Web;
using System.Web.UI;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;


using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Base class for all Appearances that have a 1:1 relationship to a Chart type.
	/// </summary>
	[TypeConverter( typeof( ChartTypeAppearance.ChartTypeAppearanceConverter ) )]
	public abstract class ChartTypeAppearance : ChartAppearance
	{
		/// <summary>
		/// Determines if the serialization of this chart type appearance is needed. This is used by the 
		/// UltraChartSerializer to determine if the chart type appearances should be serialized.
		/// </summary>
		/// <returns></returns>
		public abstract bool ShouldSerialize();

		/// <summary>
		/// Constructor that will initialize this ChartTypeAppearance class.
		/// </summary>
		public ChartTypeAppearance() : base( ) 
		{ 
		}

		/// <summary>
		/// Constructor that will initialize this ChartTypeAppearance class.
		/// </summary>
		public ChartTypeAppearance( IChartComponent component ) : base( component ) 
		{ }

		/// <summary>
		/// Copy this object's properties to the one provided as a parameter
		/// </summary>
		/// <param name="copyTo">An instance of ChartAppearance to be updated</param>
		public virtual void CopyProperties( ChartTypeAppearance copyTo )
		{
			// Only the base state is copied; subclasses that add fields must override this to copy
			// them too.
			copyTo.component = component;
			copyTo.dirty = dirty;
			copyTo.noUpdate = noUpdate;
		}


		/// <summary>
		/// Serializes the current ChartTypeAppearance object to a string type value.
		/// </summary>
		/// <returns>The string value of the object.</returns>
		public override string ToString( )
		{
			return SR.GetString( "SR_61" );
		}

		/// <summary>
		/// Returns an InstanceDescriptor that can be used by inheriting classes
		/// to serialize them into code they way they should be.
		/// </summary>
		/// <returns></returns>
		protected virtual System.ComponentModel.Design.Serialization.InstanceDescriptor CreateInstanceDescriptor( )
		{
			Type t = this.GetType( );

			// Requires a public parameterless constructor on the runtime type; without one
			// GetConstructor returns null.
			ConstructorInfo ci = t.GetConstructor( new Type[ 0 ] );

			// The false flag marks the descriptor as incomplete, so the designer serializes the
			// remaining properties after constructing the object.
			return new System.ComponentModel.Design.Serialization.InstanceDescriptor( ci, new object[ 0 ], false );
		}


		internal class ChartTypeAppearanceConverter : ExpandableObjectConverter
		{

			#region CanConvertTo
			/// <summary>
			/// Returns whether this object supports a conversion to the specified
			/// type.
			/// </summary>
			/// <param name="context"> A formatter context. This object can be null.
			/// </param>	
			/// <param name="destinationType">The Type to which the conversion is desired.
			/// </param>
			/// <returns> true if conversion is possible, false otherwise.</returns>

			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{

				// Reporting InstanceDescriptor support lets code serialization create chart type
				// appearances from their constructors.
				if ( destinationType == typeof(InstanceDescriptor) )
				{
					return true;
				}

				return base.CanConvertTo(context, destinationType);

			}	

						
			#endregion //CanConvertTo

			#region ConvertTo

			/// <summary>
			/// Converts the given value to the specified type.
			/// </summary>
			/// <param name="context">A formatter context. This object can be null.
			/// </param>
			/// <param name="culture">The CultureInfo object to which the value is to be
			/// converted.
			/// </param>
			/// <param name="value">The object to be converted.</param>
			/// <param name="destinationType">The Type to convert the object to.
			/// </param>
			/// <returns> The converted object.</returns>

			[SuppressMessage("Microsoft.Usage", "CA2202")]
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
		

		
				if ( destinationType == typeof(InstanceDescriptor) )
				{
					// The cast assumes the converter is only applied to ChartTypeAppearance
					// values.
					return ((ChartTypeAppearance)value).CreateInstanceDescriptor( );
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}

			#endregion //ConvertTo
			#region CanConvertFrom

			/// <summary>
			/// Returns whether this object supports a conversion from the specified
			/// type.
			/// </summary>
			/// <param name="context"> A formatter context. This object can be null.
			/// </param>
			/// <param name="sourceType">The Type to convert from.
			/// </param>
			/// <returns> true if conversion is possible, false otherwise.</returns>
			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				// Every source type is reported as convertible, but ConvertFrom is not overridden
				// and falls back to the base converter.
				return true;
			}

			#endregion //CanConvertFrom 
		}
	}
}
