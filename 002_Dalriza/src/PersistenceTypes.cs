using System;

// The store's identifiers and descriptors named by the persistence interfaces (PersistenceInterfaces.cs).

/// <summary>Identifies a stored structure (a type as written to a store).</summary>
public struct StoreStructureId
{
	private readonly int value;

	public StoreStructureId(int value)
	{
		this.value = value;
	}

	public int Value
	{
		get { return value; }
	}
}

/// <summary>Identifies one stored instance, so that later references to it load the same object.</summary>
public struct StoreStructureInstanceId
{
	private readonly long value;

	public StoreStructureInstanceId(long value)
	{
		this.value = value;
	}

	public long Value
	{
		get { return value; }
	}
}

/// <summary>Identifies a written structure descriptor.</summary>
public struct StoreStructureDescriptorId
{
	private readonly int value;

	public StoreStructureDescriptorId(int value)
	{
		this.value = value;
	}

	public int Value
	{
		get { return value; }
	}
}

/// <summary>The kinds of field data a store writes.</summary>
public enum StoreFieldType
{
	Value,
	Structure,
	Array,
	String,
	Binary,
}

/// <summary>The type of a stored structure with the layout it is written in.</summary>
public class StoreTypeInfo
{
	public StoreTypeInfo(Type type, Dalriza.Model.Persistence.StoreStructureLayout layout)
	{
		Type = type;
		Layout = layout;
	}

	public Type Type { get; private set; }
	public Dalriza.Model.Persistence.StoreStructureLayout Layout { get; private set; }
}

/// <summary>The field names and versions a stored structure holds.</summary>
public class StoreStructureDescriptor
{
	public StoreStructureDescriptor(StoreStructureDescriptorId id, string[] fieldNames, int[] versions)
	{
		Id = id;
		FieldNames = fieldNames;
		Versions = versions;
	}

	public StoreStructureDescriptorId Id { get; private set; }
	public string[] FieldNames { get; private set; }
	public int[] Versions { get; private set; }
}

/// <summary>The field values of one instance, in descriptor order, as handed to the store.</summary>
public class FieldDataBlock
{
	public FieldDataBlock(object[] values)
	{
		Values = values;
	}

	public object[] Values { get; private set; }
}

/// <summary>What a save hook is told about the save under way.</summary>
public class SaveContext
{
	public SaveContext(IStoreRecordStream stream, object instance)
	{
		Stream = stream;
		Instance = instance;
	}

	public IStoreRecordStream Stream { get; private set; }
	public object Instance { get; private set; }
}
