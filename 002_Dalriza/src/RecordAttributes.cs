using System;
using Dalriza.Model.Persistence;

/// <summary>Names the data column a record property reads and writes.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public sealed class FieldMappingAttribute : Attribute
{
	private string columnName;

	public FieldMappingAttribute(string columnName)
	{
		this.columnName = columnName;
	}

	public string ColumnName
	{
		get { return columnName; }
	}
}

/// <summary>Names the record property under which a property is shown and looked up (grids, reports, search).</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
public sealed class PropertyMappingAttribute : Attribute
{
	private string propertyName;

	public PropertyMappingAttribute(string propertyName)
	{
		this.propertyName = propertyName;
	}

	public string PropertyName
	{
		get { return propertyName; }
	}
}

/// <summary>Marks the property that holds a record's id (the key calendar events and links refer to).</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class RecurringCalendarEventAttribute : Attribute
{
	private string name;

	public RecurringCalendarEventAttribute(string name)
	{
		this.name = name;
	}

	public string Name
	{
		get { return name; }
	}
}

/// <summary>A model method or property that the record exposes to the model under this name.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class ModelMethodAttribute : Attribute
{
	private string name;

	public ModelMethodAttribute(string name)
	{
		this.name = name;
	}

	public string Name
	{
		get { return name; }
	}
}

/// <summary>A record property that is kept outside the record's own table.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class ExtendedPropertyAttribute : Attribute
{
}

/// <summary>Names a column of the record's class: one attribute per column (display name parts, sort keys).</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public sealed class ColumnNameAttribute : Attribute
{
	private string name;

	public ColumnNameAttribute(string name)
	{
		this.name = name;
	}

	public string Name
	{
		get { return name; }
	}
}

/// <summary>The report field a property fills.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class ReportBindingAttribute : Attribute
{
	private string fieldName;

	public ReportBindingAttribute(string fieldName)
	{
		this.fieldName = fieldName;
	}

	public string FieldName
	{
		get { return fieldName; }
	}
}

/// <summary>Where a related value is kept.</summary>
public enum RelationTargets
{
	Xml,
}

/// <summary>Tells where the value of a relation property is kept.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class RelationTargetAttribute : Attribute
{
	private RelationTargets target;

	public RelationTargetAttribute(RelationTargets target)
	{
		this.target = target;
	}

	public RelationTargets Target
	{
		get { return target; }
	}
}

/// <summary>The name under which a setting field is stored (kept when the field is renamed).</summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class PropertyAliasAttribute : Attribute
{
	private string alias;

	public PropertyAliasAttribute(string alias)
	{
		this.alias = alias;
	}

	public string Alias
	{
		get { return alias; }
	}
}

/// <summary>The id under which a settings class is stored.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
public sealed class ClassAliasAttribute : Attribute
{
	private string alias;

	public ClassAliasAttribute(string alias)
	{
		this.alias = alias;
	}

	public string Alias
	{
		get { return alias; }
	}
}

/// <summary>The id and store layout under which a settings class's form is stored.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
public sealed class FormAliasAttribute : Attribute
{
	private string alias;
	private StoreStructureLayout layout;

	public FormAliasAttribute(string alias, StoreStructureLayout layout)
	{
		this.alias = alias;
		this.layout = layout;
	}

	public string Alias
	{
		get { return alias; }
	}

	public StoreStructureLayout Layout
	{
		get { return layout; }
	}
}

/// <summary>The text shown for an enum value.</summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public sealed class LocalizedDescriptionAttribute : Attribute
{
	private string description;

	public LocalizedDescriptionAttribute(string description)
	{
		this.description = description;
	}

	public string Description
	{
		get { return description; }
	}
}

/// <summary>How a record property shows in record views: its label, or the default property and its setter.</summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class IRecordAttributesAttribute : Attribute
{
	private string label;
	private bool defaultProperty;
	private string setProperty;

	public string Label
	{
		get { return label; }
		set { label = value; }
	}

	public bool DefaultProperty
	{
		get { return defaultProperty; }
		set { defaultProperty = value; }
	}

	public string SetProperty
	{
		get { return setProperty; }
		set { setProperty = value; }
	}
}

namespace Dalriza.Record
{
	/// <summary>Names the record property a member stands for.</summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public sealed class PropertyAttribute : Attribute
	{
		private string name;

		public PropertyAttribute(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}
	}
}
