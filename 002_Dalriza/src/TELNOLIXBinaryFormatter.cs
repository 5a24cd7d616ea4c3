using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>Tells which objects the binary formatter can store.</summary>
public class TELNOLIXFactory
{
	/// <summary>True for objects of a serializable type.</summary>
	public static bool CanSerialize(object value)
	{
		return value != null && value.GetType().IsSerializable;
	}
}

/// <summary>
/// Stores an object graph as bytes and reads it back (over the framework's binary formatter).
/// Loading into an existing object copies the stored object's serializable fields into it.
/// </summary>
public class TELNOLIXBinaryFormatter : ISerializer
{
	private IObjectBinder binder;

	public IObjectBinder Binder
	{
		get { return binder; }
		set { binder = value; }
	}

	public bool HasSurrogate(Type type)
	{
		return false;
	}

	public void Save(Stream stream, object graph)
	{
		new BinaryFormatter().Serialize(stream, graph);
	}

	public object Load(Stream stream)
	{
		return new BinaryFormatter().Deserialize(stream);
	}

	public void Load(Stream stream, object target)
	{
		object loaded = Load(stream);
		if (loaded == null || !loaded.GetType().Equals(target.GetType()))
			throw new SerializationException("The stored object is not of the target's type.");
		MemberInfo[] members = FormatterServices.GetSerializableMembers(target.GetType());
		FormatterServices.PopulateObjectMembers(target, members, FormatterServices.GetObjectData(loaded, members));
	}
}
