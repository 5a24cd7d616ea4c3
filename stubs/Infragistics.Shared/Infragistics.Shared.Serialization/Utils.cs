// Stand-in for Infragistics.Shared.Serialization.Utils (vendor base library, not in the tree): only the members this tree calls.
// Writes and reads property values of ISerializable objects.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	public static class Utils
	{
		/// <summary>Adds a value under a name; null values are left out.</summary>
		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			if ( value == null )
				return;
			info.AddValue( name, value );
		}

		/// <summary>
		/// Reads an entry as the given type; a value that cannot be turned into that type yields the
		/// default value passed in.
		/// </summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;
			if ( value == null )
				return defaultValue;
			if ( type.IsInstanceOfType( value ) )
				return value;
			try
			{
				if ( type.IsEnum )
				{
					if ( value is string )
						return Enum.Parse( type, (string)value );
					return Enum.ToObject( type, value );
				}
				TypeConverter converter = TypeDescriptor.GetConverter( type );
				if ( value is string && converter.CanConvertFrom( typeof( string ) ) )
					return converter.ConvertFromInvariantString( (string)value );
				return Convert.ChangeType( value, type, System.Globalization.CultureInfo.InvariantCulture );
			}
			catch ( Exception ex ) when ( ex is InvalidCastException || ex is FormatException || ex is ArgumentException || ex is NotSupportedException )
			{
				return defaultValue;
			}
		}
	}
}
