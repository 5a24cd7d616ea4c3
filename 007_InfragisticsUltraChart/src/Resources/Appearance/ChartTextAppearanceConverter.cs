/*
 * Lets the designer turn a ChartTextAppearance into an InstanceDescriptor for code generation,
 * while keeping the expandable property-grid behavior of ExpandableObjectConverter. The descriptor
 * names the parameterless constructor with no arguments and is marked incomplete. The serializer
 * therefore emits that constructor call and then writes the properties selected by the
 * ShouldSerialize methods.
 */
#region Using directives

using System;
using System.Reflection;
using System.Globalization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class ChartTextAppearanceConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object chartText, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                ConstructorInfo ci;
                Type myType = typeof(ChartTextAppearance);
                // The chartText value is not read, so every instance is described by the same
                // empty constructor call.
                ci = myType.GetConstructor(new Type[] { });
                return new InstanceDescriptor(ci, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, chartText, destinationType);
        }
    }
}
