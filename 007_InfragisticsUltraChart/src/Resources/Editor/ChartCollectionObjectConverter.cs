using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Chart collection type converter for the visual designer. 
	/// </summary>
	internal class ChartCollectionObjectConverter : TypeConverter
	{
        /// <summary>
        /// Check whether this converter can convert the object to the given type, the default
        /// implementation of TypeConverter class just invokes the CanConvertTo method of its 
		/// associated type converter.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        /// <returns>Returns true if this object can perform the conversion.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			// Lets the designer ask for an InstanceDescriptor, which it uses to emit constructor
			// code for the value.
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// indicate that this converter can perform conversion to InstanceDescriptor
				return true;
			}

			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Returns an InstanceDescriptor for the object given, or null if the object cannot be described.
		/// </summary>
		/// <param name="value">The value to create an InstanceDescriptor for.</param>
		/// <returns>An InstanceDescriptor that describes the object.</returns>
		protected virtual InstanceDescriptor CreateInstanceDescriptor(object value) 
		{
			// Throws if value is null; the designer only calls this for an existing object.
			Type objType = value.GetType();

			// find a required costructor, create an InstanceDescriptor from it.
			//
			ConstructorInfo constructorInfo = objType.GetConstructor(new Type[] {});

			// false marks the description as incomplete, so the designer also writes out the
			// object's properties after constructing it.
			return new InstanceDescriptor(constructorInfo, new object[] {}, false);

		}

		/// <summary>
		/// Perform the conversion to the given destination type.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
		/// <param name="culture">A CultureInfo. If Null, then the culture for the current thread should be used.</param>
		/// <param name="value">The Object to convert.</param>
		/// <param name="destinationType">The Type to convert the value parameter to.</param>
		/// <returns>An Object which is the result of the conversion.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			// if we've been asked for an InstanceDescriptor, do that.
			//
			if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
			{				
				return this.CreateInstanceDescriptor(value);
			} 
			
			return base.ConvertTo(context, culture, value, destinationType);
		}        
	}
}
