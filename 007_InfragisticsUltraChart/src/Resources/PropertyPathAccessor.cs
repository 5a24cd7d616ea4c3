using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// Reads and writes a property of an object by its dotted path ("Axis.X.Labels.Font"),
	/// following the properties from the root object.
	/// </summary>
	internal static class PropertyPathAccessor
	{
		public static object DigAndGetProperty(string path, object root)
		{
			object owner;
			PropertyDescriptor property = Dig(path, root, out owner);
			return property.GetValue(owner);
		}

		/// <summary>Sets the property and returns the value it had before.</summary>
		public static object DigAndSetProperty(string path, object root, object value)
		{
			object owner;
			PropertyDescriptor property = Dig(path, root, out owner);
			object old = property.GetValue(owner);
			if (value != null && !property.PropertyType.IsInstanceOfType(value))
			{
				TypeConverter converter = property.Converter;
				value = value is string && converter.CanConvertFrom(typeof(string))
					? converter.ConvertFromInvariantString((string)value)
					: Convert.ChangeType(value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
			}
			property.SetValue(owner, value);
			return old;
		}

		private static PropertyDescriptor Dig(string path, object root, out object owner)
		{
			if (root == null)
				throw new ArgumentNullException("root");
			string[] names = (path ?? "").Split('.');
			owner = root;
			for (int i = 0; ; i++)
			{
				PropertyDescriptor property = TypeDescriptor.GetProperties(owner)[names[i]];
				if (property == null)
					throw new ArgumentException("No property " + names[i] + " on " + owner.GetType().Name + ".", "path");
				if (i == names.Length - 1)
					return property;
				owner = property.GetValue(owner);
				if (owner == null)
					throw new ArgumentException("The property " + names[i] + " is null.", "path");
			}
		}
	}
}
