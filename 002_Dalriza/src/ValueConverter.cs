/*
 * Turns simple values into strings and back, keyed by a TELNOLIXTypeCode. ToTypeCode picks the
 * code from the value's runtime type, Serialize writes the value in that code's form, and
 * Deserialize reads the string with the same code, so a round trip needs the code kept alongside
 * the string. Primitives go through XmlConvert's culture-independent formats and byte arrays
 * through Base64 via StringUtil. Other objects that TELNOLIXFactory accepts are written by
 * TELNOLIXBinaryFormatter into a Base64 string and read back through an optional IObjectBinder.
 */
using System;
using System.IO;
using System.Xml;

using Dalriza;

/// <summary>
/// Converts simple values to and from their string form.
/// </summary>
public class ValueConverter
{
    /// <summary>
    /// Private, so the class is used only through its static members.
    /// </summary>
    private ValueConverter() {}

    /// <summary>
    /// Returns the type code used to convert the given value.
    /// </summary>
    /// <param name="inObject"></param>
    /// <returns></returns>
    public static Dalriza.TELNOLIXTypeCode ToTypeCode(object inObject)
    {
        // A null value maps to Empty, which Serialize writes as a fixed StringDecoder text and
        // Deserialize turns back into null.
        if(null == inObject) return Dalriza.TELNOLIXTypeCode.Empty;
        // Type.GetTypeCode reports an enum by its underlying type, so an enum value gets that
        // integer's code and Deserialize returns a plain number, not the enum.
        switch(System.Type.GetTypeCode(inObject.GetType()))
        {
            case TypeCode.Boolean:      return Dalriza.TELNOLIXTypeCode.Boolean;
            case TypeCode.Byte:         return Dalriza.TELNOLIXTypeCode.Byte;
            case TypeCode.Char:         return Dalriza.TELNOLIXTypeCode.Char;
            case TypeCode.DateTime:     return Dalriza.TELNOLIXTypeCode.DateTime;
            // DBNull has its own code, so it is written as an empty string and read back as
            // DBNull.Value rather than null.
            case TypeCode.DBNull:       return Dalriza.TELNOLIXTypeCode.DBNull;
            case TypeCode.Decimal:      return Dalriza.TELNOLIXTypeCode.Decimal;
            case TypeCode.Double:       return Dalriza.TELNOLIXTypeCode.Double;
            case TypeCode.Empty:        return Dalriza.TELNOLIXTypeCode.Empty;
            case TypeCode.Int16:        return Dalriza.TELNOLIXTypeCode.Int16;
            case TypeCode.Int32:        return Dalriza.TELNOLIXTypeCode.Int32;
            case TypeCode.Int64:        return Dalriza.TELNOLIXTypeCode.Int64;
            case TypeCode.SByte:        return Dalriza.TELNOLIXTypeCode.SByte;
            case TypeCode.Single:       return Dalriza.TELNOLIXTypeCode.Single;
            case TypeCode.String:       return Dalriza.TELNOLIXTypeCode.String;
            case TypeCode.UInt16:       return Dalriza.TELNOLIXTypeCode.UInt16;
            case TypeCode.UInt32:       return Dalriza.TELNOLIXTypeCode.UInt32;
            case TypeCode.UInt64:       return Dalriza.TELNOLIXTypeCode.UInt64;

            // Tested in order: byte array, Guid, TimeSpan, ISerializableElement, then
            // TELNOLIXFactory.CanSerialize, so a type matching several tests takes the first code.
            // A value matching none is rejected with an ArgumentException naming its type.
            case TypeCode.Object:
                // Only these object types have a special string conversion.
                if(inObject is System.Byte[]) 
                    return Dalriza.TELNOLIXTypeCode.ByteArray;
                else if(inObject is System.Guid) 
                    return Dalriza.TELNOLIXTypeCode.Guid;
                else if(inObject is System.TimeSpan) 
                    return Dalriza.TELNOLIXTypeCode.TimeSpan;
                else if(inObject is ISerializableElement) 
                    return Dalriza.TELNOLIXTypeCode.ModelSerializable;
                else if(TELNOLIXFactory.CanSerialize(inObject))
                    return Dalriza.TELNOLIXTypeCode.Internal;
                else 
                    throw new System.ArgumentException(String.Format(
                        StringDecoder.DecodeString("\u001580?9.z5<z.#*?z}!j'}z9;445.z8?z*?()3).?>z-3.2z*(?<?(?49?)"),
                            inObject.GetType().Name), StringDecoder.DecodeString("580"));
            // Every TypeCode member has a case above, so this is reached only for a value outside
            // that enum.
            default: 
                return Dalriza.TELNOLIXTypeCode.Empty;
        }
    }

    /// <summary>
    /// Converts the value to its string form according to the given type code.
    /// </summary>
    /// <param name="serializedObject"></param>
    /// <param name="asThisType"></param>
    /// <returns></returns>
    static public string Serialize(object serializedObject, 
                                    Dalriza.TELNOLIXTypeCode asThisType)
    {
        // Each cast must match the boxed type exactly, so the code should come from ToTypeCode for
        // the same value; e.g. a boxed int passed with Int64 throws InvalidCastException.
        switch(asThisType)
        {
            case Dalriza.TELNOLIXTypeCode.Boolean:                                                                        
            return XmlConvert.ToString((bool)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Byte:
            return XmlConvert.ToString((byte)serializedObject);

            case Dalriza.TELNOLIXTypeCode.ByteArray:
            // Stored as Base64 text; Deserialize reverses this with DecodeBase64OrNull.
            return StringUtil.ToBase64((byte[])serializedObject);

            case Dalriza.TELNOLIXTypeCode.Char:
            return XmlConvert.ToString((char)serializedObject);

            case Dalriza.TELNOLIXTypeCode.DateTime:
            return XmlConvert.ToString((DateTime)serializedObject);

            case Dalriza.TELNOLIXTypeCode.DBNull:
            // DBNull needs no content; the code alone restores it.
            return "";

            case Dalriza.TELNOLIXTypeCode.Decimal:    
            return XmlConvert.ToString((decimal)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Double:   
            return XmlConvert.ToString((double)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Empty:    
            // The value is ignored and a fixed StringDecoder text is written.
            return StringDecoder.DecodeString("4/66");

            case Dalriza.TELNOLIXTypeCode.Guid:    
            return XmlConvert.ToString((Guid)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Int16:            
            return XmlConvert.ToString((short)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Int32:                                                               
            return XmlConvert.ToString((int)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Int64:                    
            return XmlConvert.ToString((long)serializedObject);

            case Dalriza.TELNOLIXTypeCode.SByte:                    
            return XmlConvert.ToString((sbyte)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Single:   
            return XmlConvert.ToString((float)serializedObject);

            case Dalriza.TELNOLIXTypeCode.String:
            // Strings pass through unchanged, and a null string stays null.
            return (string)serializedObject;

            case Dalriza.TELNOLIXTypeCode.TimeSpan:    
            return XmlConvert.ToString((TimeSpan)serializedObject);

            case Dalriza.TELNOLIXTypeCode.UInt16:        
            return XmlConvert.ToString((ushort)serializedObject);

            case Dalriza.TELNOLIXTypeCode.UInt32:
            return XmlConvert.ToString((uint)serializedObject);

            case Dalriza.TELNOLIXTypeCode.UInt64:    
            return XmlConvert.ToString((ulong)serializedObject);

            case Dalriza.TELNOLIXTypeCode.Internal:
            // Objects the factory accepts are written by the binary formatter and wrapped in
            // Base64.
            return ValueConverter.SerializeBinary(serializedObject);

            default:
            // Any code without a case here gives an empty string.
            return String.Empty;
        }
    }

    /// <summary>
    /// Converts the string form back to a value according to the given type code.
    /// </summary>
    /// <param name="serializedString"></param>
    /// <param name="asThisType"></param>
    /// <param name="ValueTypeBinder"></param>
    /// <returns></returns>
    static public object Deserialize(                   string serializedString, 
                                                        Dalriza.TELNOLIXTypeCode asThisType,
                                                        IObjectBinder ValueTypeBinder)
    {
        // Each case parses with the matching XmlConvert reader, which throws on malformed or
        // out-of-range text; e.g. "300" read as Byte overflows.
        switch(asThisType)
        {
            case Dalriza.TELNOLIXTypeCode.Boolean:                                                                        
            return System.Xml.XmlConvert.ToBoolean(serializedString);

            case Dalriza.TELNOLIXTypeCode.Byte:
            return System.Xml.XmlConvert.ToByte(serializedString);

            case Dalriza.TELNOLIXTypeCode.ByteArray:
            // The helper's result is returned as it is, so this case may return null.
            return StringUtil.DecodeBase64OrNull(serializedString);
        
            case Dalriza.TELNOLIXTypeCode.Char:
            return System.Xml.XmlConvert.ToChar(serializedString);

            case Dalriza.TELNOLIXTypeCode.DateTime:
            return System.Xml.XmlConvert.ToDateTime(serializedString);

            case Dalriza.TELNOLIXTypeCode.DBNull:
            // The string is ignored; DBNull is rebuilt from the code alone.
            return System.DBNull.Value;

            case Dalriza.TELNOLIXTypeCode.Decimal:    
            return System.Xml.XmlConvert.ToDecimal(serializedString);

            case Dalriza.TELNOLIXTypeCode.Double:   
            return System.Xml.XmlConvert.ToDouble(serializedString);

            case Dalriza.TELNOLIXTypeCode.Empty:    
            // Empty always yields null, whatever text was stored.
            return null;

            case Dalriza.TELNOLIXTypeCode.Guid:    
            return System.Xml.XmlConvert.ToGuid(serializedString);

            case Dalriza.TELNOLIXTypeCode.Int16:            
            return System.Xml.XmlConvert.ToInt16(serializedString);

            case Dalriza.TELNOLIXTypeCode.Int32:                                                               
            return System.Xml.XmlConvert.ToInt32(serializedString);

            case Dalriza.TELNOLIXTypeCode.Int64:                    
            return System.Xml.XmlConvert.ToInt64(serializedString);

            case Dalriza.TELNOLIXTypeCode.SByte:                    
            return System.Xml.XmlConvert.ToSByte(serializedString);

            case Dalriza.TELNOLIXTypeCode.Single:   
            return System.Xml.XmlConvert.ToSingle(serializedString);

            case Dalriza.TELNOLIXTypeCode.String:
            // Returned without any parsing.
            return serializedString;

            case Dalriza.TELNOLIXTypeCode.TimeSpan:    
            return System.Xml.XmlConvert.ToTimeSpan(serializedString);

            case Dalriza.TELNOLIXTypeCode.UInt16:        
            return System.Xml.XmlConvert.ToUInt16(serializedString);

            case Dalriza.TELNOLIXTypeCode.UInt32:
            return System.Xml.XmlConvert.ToUInt32(serializedString);

            case Dalriza.TELNOLIXTypeCode.UInt64:    
            return System.Xml.XmlConvert.ToUInt64(serializedString);

            case Dalriza.TELNOLIXTypeCode.Internal:
            // The binder is passed on so the formatter can use it while loading.
            return ValueConverter.DeserializeBinary(serializedString, 
                                                            ValueTypeBinder);
            default:
            // Unknown codes give an empty string rather than null, so by value alone they look
            // like a stored empty string.
            return String.Empty;
        }
    }

    /// <summary>
    /// Writes the object into an in-memory stream and returns the stream's bytes as Base64.
    /// </summary>
    static protected string SerializeBinary(object TELNOLIXObject)
    {
        MemoryStream byteStream = new MemoryStream();
        try
        {
            TELNOLIXBinaryFormatter formatter = new TELNOLIXBinaryFormatter();
            formatter.Save(byteStream, TELNOLIXObject);
        }
        finally { byteStream.Close();}

        // MemoryStream.ToArray still works after Close, which is why the stream can be closed in
        // finally before its bytes are read.
        return StringUtil.ToBase64(byteStream.ToArray());
    }
    static protected object DeserializeBinary(string serializedString,
                                                    IObjectBinder binder)
    {
        Object returnObject = null;
        // When the decoder returns null, loading is skipped and the method returns null.
        byte[] data = StringUtil.DecodeBase64OrNull(serializedString);
        if(null != data)
        {
            // Closing in finally releases the stream even when Load throws.
            Stream byteStream = new MemoryStream(data);
            try
            {
                TELNOLIXBinaryFormatter formatter = new TELNOLIXBinaryFormatter();
                // Without a binder the formatter keeps its own setting.
                if(null != binder) formatter.Binder = binder;
                returnObject = formatter.Load(byteStream);
            }
            finally { byteStream.Close();}
        }
        // Null both when the text did not decode and when Load itself produced null.
        return returnObject;
    }
}
