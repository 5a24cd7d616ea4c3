using System;
using System.ComponentModel;

#region FieldMetadataAttribute
/// <summary>
/// Use this attribute to attach a default value, a label and a group name to a field.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
public class FieldMetadataAttribute : Attribute
{
    private object          m_DefaultValue;
    private string			m_StringValue;
	private string			m_GroupName;
    /// <summary>
    /// Initializes a new instance of the FieldMetadataAttribute class with a label.
    /// </summary>
    /// <param name="strLabel">The label for the specified field.</param>
    public FieldMetadataAttribute(string strLabel)
    {
        m_StringValue = strLabel;
    }
	/// <summary>
	/// Initializes a new instance of the FieldMetadataAttribute class with a group name and a label.
	/// </summary>
	/// <param name="strGroupName">The group name for the specified field.</param>
	/// <param name="strLabel">The label for the specified field.</param>
	public FieldMetadataAttribute(string strGroupName,string strLabel)
	{			
		m_StringValue = strLabel;
		m_GroupName = strGroupName;
	}
    /// <summary>
    /// Access the default value of the specified field.
    /// </summary>
    public object DefaultValue
    {
        get
        {
            return m_DefaultValue;
        }
        set
        {
            m_DefaultValue = value;
        }
    }
	/// <summary>
	/// True when a group name was specified.
	/// </summary>
	public bool HasGroupName
	{
		get
		{
			return (null != m_GroupName) && (m_GroupName.Length > 0);
		}
	}
	/// <summary>
	/// Access the group name attribute of the specified field.
	/// </summary>
	public string GroupName
	{
		get
		{
			return m_GroupName;
		}
		set
		{
			m_GroupName = value;
		}
	}
	/// <summary>
	/// True when a label was specified.
	/// </summary>
	public bool HasLabel
	{
		get
		{
			return (null != m_StringValue) && (m_StringValue.Length > 0);
		}
	}
    /// <summary>
    /// Access the label of the specified field; falls back to the default value's text.
    /// </summary>
    public string Label
    {
        get
        {
            return HasLabel ? m_StringValue : m_DefaultValue.ToString();
        }
        set
        {
            m_StringValue = value;
        }
    }

}
#endregion FieldMetadataAttribute
