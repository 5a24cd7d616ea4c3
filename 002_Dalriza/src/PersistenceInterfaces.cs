/// <summary>
/// Declares the contracts for two serialization paths. In the binary path, ISerializer saves to and
/// loads from a Stream, and IBinaryDataStream and IStoreRecordStream describe typed reads and
/// writes plus structure descriptors, instance ids and object registration. In the element path,
/// IElementReader and IElementWriter read and write ISerializableElement objects as a named tree.
/// Binders and surrogate selectors each expose chaining methods, so several of them can be linked
/// together. Objects can take part through byte-array custom load/save, field version hooks,
/// in-place loading and pre/post save hooks.
/// </summary>
public interface IObjectBinder
{
    object CreateObject(StoreStructureId structureId);
    /// <summary>
    /// ChainBinder takes a bool first, so the caller chooses where the added binder goes.
    /// </summary>
    void ChainBinder(IObjectBinder binder, bool first);
}

public interface ICustomLoader
{
    /// <summary>
    /// ICustomLoader and ICustomSaver mirror each other over a byte array.
    /// </summary>
    void CustomLoad(byte[] data);
}

public interface ICustomSaver
{
    byte[] CustomSave();
}

public interface IFieldDataHandler
{
    void SetExtraFieldData(string fieldName, int version, object data);
    /// <summary>
    /// The data is passed by ref and the method returns bool, so an implementer can replace the
    /// value as well as report a result.
    /// </summary>
    bool SetMismatchedFieldVersionData(string fieldName, int version, ref object data);
    bool InitializeMissingField(string fieldName, int version, bool required);
}

public interface IInPlaceLoader
{
    /// <summary>
    /// The value comes back through out, so an implementation must assign it on every return path,
    /// even when it returns false.
    /// </summary>
    bool PerformInPlaceLoad(string fieldName, int version, out object value);
}

public interface ISurrogateSelector
{
    void ChainSelector(ISurrogateSelector selector);
    ISurrogateSelector GetNextSelector();
    /// <summary>
    /// Returns the surrogate and also passes back an ISurrogateSelector through out.
    /// </summary>
    ISaveSurrogate GetSurrogate(System.Type type, out ISurrogateSelector selector);
    bool HasSurrogate(System.Type type);
}

public interface ISaveSurrogate
{
    /// <summary>
    /// Both surrogate interfaces receive the real object through SetRealObject. IRealObjectProvider
    /// works the other way and returns one.
    /// </summary>
    void SetRealObject(object realObject);
    object GetSaveObjectInstance();
    StoreFieldType GetSaveObjectFieldType();
}

public interface IRealObjectProvider
{
    object GetRealObject();
}

public interface IStoreSurrogate
{
    void SetRealObject(object realObject);
    StoreFieldType GetStoreFieldType();
    object GetFieldData(string fieldName, int version, StoreFieldType fieldType);
}

public interface IFieldLoader
{
    /// <summary>
    /// Receives the target, the field name and version, the stored field type, the raw data and the
    /// expected valueType, and returns the object to use.
    /// </summary>
    object LoadFieldData(object target, string fieldName, int version, StoreFieldType fieldType, object data, System.Type valueType, bool required);
}

public interface ISerializer
{
    bool HasSurrogate(System.Type type);
    void Save(System.IO.Stream stream, object graph);
    /// <summary>
    /// Load has two forms: this one fills an existing target, and the overload below returns a new
    /// object.
    /// </summary>
    void Load(System.IO.Stream stream, object target);
    object Load(System.IO.Stream stream);
    /// <summary>
    /// The binder is settable, so a serializer can have its object creation replaced after
    /// construction.
    /// </summary>
    IObjectBinder Binder
    {
        get;
        set;
    }
}

public interface IBinaryDataStream
{
    void Write(bool value);
    void Write(byte value);
    void Write(sbyte value);
    void Write(char value);
    void Write(System.DateTime value);
    void Write(decimal value);
    void Write(double value);
    void Write(short value);
    void Write(int value);
    void Write(long value);
    void Write(ushort value);
    void Write(uint value);
    void Write(ulong value);
    void Write(float value);
    void Write(string value);
    /// <summary>
    /// Passing an enum to a System.Enum parameter boxes it. The matching reader, Enum, needs the
    /// enum Type and returns object, so callers must cast.
    /// </summary>
    void Write(System.Enum value);
    void Write(System.Drawing.Color value);
    void Write(System.Drawing.Point value);
    void Write(System.Drawing.PointF value);
    void Write(System.Drawing.Rectangle value);
    void Write(System.Drawing.RectangleF value);
    void Write(System.Drawing.Size value);
    void Write(System.Drawing.SizeF value);
    /// <summary>
    /// Write(byte[]) pairs with Binary(), and WriteRawBytes pairs with ReadRawBytes. Only the raw
    /// reader needs a count from the caller.
    /// </summary>
    void Write(byte[] value);
    void WriteRawBytes(byte[] bytes);
    void Write(System.Guid value);
    /// <summary>
    /// Counts and ids have their own write and read methods, separate from Write(int) and
    /// Write(long). Values should be read back with the counterpart of the method that wrote them.
    /// </summary>
    void WriteCount(int count);
    void WriteID(long id);
    bool Boolean();
    byte Byte();
    sbyte SByte();
    char Char();
    System.DateTime DateTime();
    decimal Decimal();
    double Double();
    short Short();
    int Int();
    long Long();
    ushort UShort();
    uint UInt();
    ulong ULong();
    float Float();
    string String();
    object Enum(System.Type enumType);
    System.Drawing.Color Color();
    System.Drawing.Point Point();
    System.Drawing.PointF PointF();
    System.Drawing.Rectangle Rectangle();
    System.Drawing.RectangleF RectangleF();
    System.Drawing.Size Size();
    System.Drawing.SizeF SizeF();
    System.Guid Guid();
    byte[] Binary();
    byte[] ReadRawBytes(int count);
    int ReadCount();
    long ReadID();
    /// <summary>
    /// SaveObject writes an object. LoadExistingObject takes a target and LoadObject returns a new
    /// one, matching the two forms of ISerializer.Load.
    /// </summary>
    void SaveObject(object value);
    void LoadExistingObject(object target);
    object LoadObject();
}

/// <summary>
/// Extends IBinaryDataStream with record types, structure descriptor and instance ids, object
/// registration and exception generation.
/// </summary>
public interface IStoreRecordStream : IBinaryDataStream
{
    Dalriza.Model.Persistence.Impl.StoreRecordType ReadRecordType();
    void WriteRecordType(Dalriza.Model.Persistence.Impl.StoreRecordType recordType);
    /// <summary>
    /// Both id lookups return an isNew flag through out along with the id.
    /// </summary>
    StoreStructureInstanceId GetStoreStructureInstanceId(object instance, out bool isNew);
    void WriteStoreStructureReference(StoreStructureInstanceId instanceId);
    void WriteStoreStructureNullReference();
    StoreStructureDescriptorId GetStoreStructureDescriptorId(StoreTypeInfo typeInfo, out bool isNew);
    void WriteStoreStructureId(StoreStructureId structureId);
    void WriteStoreStructureDescriptorId(StoreStructureDescriptorId descriptorId);
    StoreStructureDescriptorId ReadStoreStructureDescriptorId();
    /// <summary>
    /// Registering and looking up descriptors both take a loading flag, as does GenerateException.
    /// </summary>
    void RegisterStoreStructureDescriptor(StoreStructureDescriptor descriptor, bool loading);
    StoreStructureDescriptor GetRegisteredStoreStructureDescriptor(StoreStructureDescriptorId descriptorId, bool loading);
    void WriteStoreStructureDescriptor(StoreTypeInfo typeInfo, StoreStructureDescriptor descriptor);
    void SaveFieldData(StoreTypeInfo typeInfo, FieldDataBlock fieldData);
    StoreStructureId ReadStoreStructureId();
    StoreStructureInstanceId ReadStoreStructureInstanceId();
    void WriteStoreStructureInstanceId(StoreStructureInstanceId instanceId);
    object CreateLoadingObject(StoreStructureId structureId);
    void RegisterObject(StoreStructureInstanceId instanceId, object instance);
    object GetRegisteredObjectInstance(StoreStructureInstanceId instanceId);
    void GenerateException(System.Exception exception, bool loading);
}

public interface ISaveObjectHook
{
    /// <summary>
    /// PreSaveObjectData returns bool and PostSaveObjectData returns void. Both receive a
    /// SaveContext.
    /// </summary>
    bool PreSaveObjectData(SaveContext context);
    void PostSaveObjectData(SaveContext context);
}

public interface IObjectDataBinder
{
    /// <summary>
    /// PerformAutomaticBinding returns bool, and SetObjectData takes an automatic flag.
    /// </summary>
    bool PerformAutomaticBinding(StoreStructureId structureId, string fieldName, int version);
    void SetObjectData(StoreStructureId structureId, string fieldName, int version, object value, bool automatic);
}

public interface IElementReader
{
    /// <summary>
    /// GetElement is overloaded. This form returns bool and passes the element through ref, so the
    /// caller's variable must be assigned first; the next form returns the element directly.
    /// </summary>
    bool GetElement(IElement parent, string name, ref IElement element);
    IElement GetElement(IElement parent, string name);
    /// <summary>
    /// GetFirstChild and GetNextChild take the parent and the current child, which allows walking
    /// children one at a time without a collection.
    /// </summary>
    IElement GetFirstChild(IElement parent);
    IElement GetNextChild(IElement parent, IElement child);
    string GetSerializationType(IElement element);
    ISerializableElement CreateElement(IElement element);
    void ReadElement(ISerializableElement target, IElement element);
    ISerializableElement ExtractElement(IElement element);
    string GetText(IElement element);
    /// <summary>
    /// Each value reader has two forms. One reads a given element, and the other takes a name and a
    /// parent element.
    /// </summary>
    bool Boolean(IElement element);
    byte Byte(IElement element);
    char Char(IElement element);
    /// <summary>
    /// DateTime readers take a format string, as does the DateTime Write on IElementWriter.
    /// </summary>
    System.DateTime DateTime(IElement element, string format);
    decimal Decimal(IElement element);
    double Double(IElement element);
    short Short(IElement element);
    int Int(IElement element);
    long Long(IElement element);
    float Float(IElement element);
    string String(IElement element);
    object Enum(System.Type enumType, IElement element);
    System.Drawing.Color Color(IElement element);
    System.Drawing.Size Size(IElement element);
    System.Drawing.SizeF SizeF(IElement element);
    System.Guid Guid(IElement element);
    byte[] BinHex(IElement element);
    /// <summary>
    /// Print setting readers also take PrinterSettings.
    /// </summary>
    System.Drawing.Printing.PageSettings PageSettings(IElement element, System.Drawing.Printing.PrinterSettings printerSettings);
    bool Boolean(string name, IElement parent);
    byte Byte(string name, IElement parent);
    char Char(string name, IElement parent);
    System.DateTime DateTime(string name, IElement parent, string format);
    decimal Decimal(string name, IElement parent);
    double Double(string name, IElement parent);
    short Short(string name, IElement parent);
    int Int(string name, IElement parent);
    long Long(string name, IElement parent);
    float Float(string name, IElement parent);
    string String(string name, IElement parent);
    object Enum(string name, System.Type enumType, IElement parent);
    System.Drawing.Color Color(string name, IElement parent);
    System.Drawing.Size Size(string name, IElement parent);
    System.Drawing.SizeF SizeF(string name, IElement parent);
    System.Guid Guid(string name, IElement parent);
    byte[] BinHex(string name, IElement parent);
    System.Drawing.Printing.PageSettings PageSettings(string name, IElement parent, System.Drawing.Printing.PrinterSettings printerSettings);
    System.Drawing.Printing.Margins Margins(string name, IElement parent);
    System.Drawing.Printing.PaperSize PaperSize(string name, IElement parent, System.Drawing.Printing.PrinterSettings printerSettings);
    System.Drawing.Printing.PaperSource PaperSource(string name, IElement parent, System.Drawing.Printing.PrinterSettings printerSettings);
    System.Drawing.Printing.PrinterResolution PrinterResolution(string name, IElement parent, System.Drawing.Printing.PrinterSettings printerSettings);
}

public interface ISerializableElement
{
    string SerializationTypeString
    {
        get;
    }
    /// <summary>
    /// Write takes an isRoot flag, as StartModelElement and EndModelElement do.
    /// </summary>
    void Write(IElementWriter writer, bool isRoot);
    void Read(IElementReader reader, IElement element);
}

public interface IElement
{
    string Name
    {
        get;
    }
}

public interface IElementWriter
{
    /// <summary>
    /// StartModelElement pairs with EndModelElement, and StartList pairs with EndList.
    /// </summary>
    void StartModelElement(ISerializableElement element, bool isRoot);
    void EndModelElement(bool isRoot);
    void StartList(string name);
    void EndList();
    void Write(string name, string value);
    void Write(string name, ISerializableElement element);
    /// <summary>
    /// Writes any IEnumerable under one name, with a separate itemName for each element.
    /// </summary>
    void Write(string name, string itemName, System.Collections.IEnumerable items);
    void Write(string name, bool value);
    void Write(string name, byte value);
    void Write(string name, char value);
    void Write(string name, System.DateTime value, string format);
    void Write(string name, decimal value);
    void Write(string name, double value);
    void Write(string name, short value);
    void Write(string name, int value);
    void Write(string name, long value);
    void Write(string name, float value);
    void Write(string name, System.Enum value);
    void Write(string name, System.Drawing.Color value);
    void Write(string name, System.Drawing.Size value);
    void Write(string name, System.Drawing.SizeF value);
    void Write(string name, byte[] value);
    void Write(string name, System.Drawing.Printing.PageSettings value);
    void Write(string name, System.Drawing.Printing.Margins value);
    void Write(string name, System.Drawing.Printing.PaperSize value);
    void Write(string name, System.Drawing.Printing.PaperSource value);
    void Write(string name, System.Drawing.Printing.PrinterResolution value);
    void Write(string name, System.Guid value);
}
