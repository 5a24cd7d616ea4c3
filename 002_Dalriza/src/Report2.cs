using System;
using System.Collections;
using System.Reflection;

/// <summary>
/// A report made from a template: processing finds each field of the template in turn and puts
/// the field's value in its place. A field's value comes from the report objects (a field
/// "name.Property" reads the property of the object set under "name"), from the report
/// processor's properties that carry [ReportBinding(field)], or from the data source.
/// A derived report (TextControlReport) works the template's text.
/// </summary>
public abstract class Report2 : IDisposable
{
	private ReportProcessor processor;
	private ReportDataSource dataSource;
	private Hashtable reportObjects = new Hashtable();
	private int position;

	public abstract void LoadTemplate(string path);
	public abstract void LoadTemplateFromString(string text);
	/// <summary>Puts the processed sub-report in at the current position; gives the position after it.</summary>
	public abstract int LoadSubReport(Report2 subReport);
	public abstract void SetLeftIndent(int mm);
	public abstract void DeleteNextChar(int length);
	/// <summary>The next field at or after start (null when there is none); start moves past it.</summary>
	protected abstract ReportField FindNextField(ref int start);
	/// <summary>Puts the field's value in its place; gives the position to go on from.</summary>
	protected abstract int SubstituteField(ReportField field, int increment);
	protected abstract int SubstituteSpecialField(ReportField field, int increment);
	protected abstract void CompleteReportProcessing();
	/// <summary>Removes the text from increment to nextIfStart; gives the position to go on from.</summary>
	protected abstract int SkipReport(int increment, int nextIfStart);

	/// <summary>Puts the values of all the template's fields in their places.</summary>
	public virtual void ProcessReport(ReportDataSource dataSource)
	{
		this.dataSource = dataSource;
		int start = 0;
		ReportField field;
		while ((field = FindNextField(ref start)) != null)
		{
			start = field.IsSpecial ? SubstituteSpecialField(field, start) : SubstituteField(field, start);
			position = start;
		}
		CompleteReportProcessing();
	}

	/// <summary>A new, empty report of the same kind for the same processor and data source; with inheritObjects it also gets this report's objects.</summary>
	public virtual Report2 CreateSubReport(bool inheritObjects)
	{
		Report2 subReport = (Report2)Activator.CreateInstance(GetType());
		subReport.processor = processor;
		subReport.dataSource = dataSource;
		if (inheritObjects)
			subReport.reportObjects = (Hashtable)reportObjects.Clone();
		return subReport;
	}

	public void SetReportObject(string name, object value)
	{
		reportObjects[name] = value;
	}

	public ReportDataSource GetDataSource()
	{
		return dataSource;
	}

	public void SetReportProcessor(ReportProcessor processor)
	{
		this.processor = processor;
	}

	protected int GetPosition()
	{
		return position;
	}

	protected void SetPosition(int value)
	{
		position = value;
	}

	/// <summary>The field's value, or null when nothing gives one.</summary>
	protected virtual object GetFieldValue(ReportField field)
	{
		string name = field.Name;
		int dot = name.IndexOf('.');
		if (dot > 0 && reportObjects.ContainsKey(name.Substring(0, dot)))
			return ReadPath(reportObjects[name.Substring(0, dot)], name.Substring(dot + 1));
		if (reportObjects.ContainsKey(name))
			return reportObjects[name];
		if (processor != null)
		{
			foreach (PropertyInfo property in processor.GetType().GetProperties())
			{
				ReportBindingAttribute binding = (ReportBindingAttribute)Attribute.GetCustomAttribute(property, typeof(ReportBindingAttribute));
				if (binding != null && binding.FieldName == name)
					return property.GetValue(processor, null);
			}
		}
		return dataSource != null ? dataSource.GetValue(name) : null;
	}

	protected virtual string GetFieldValueString(ReportField field, object value)
	{
		if (processor != null)
			return processor.GetFieldValueString(field, value);
		return value == null ? String.Empty : value.ToString();
	}

	// Follows a property path ("A.B") from the object; null when a step is missing.
	private static object ReadPath(object target, string path)
	{
		foreach (string step in path.Split('.'))
		{
			if (target == null)
				return null;
			PropertyInfo property = target.GetType().GetProperty(step);
			if (property == null)
				return null;
			target = property.GetValue(target, null);
		}
		return target;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}

/// <summary>
/// A field of a report template: its name and where it stands. The template writes a field as
/// an opening mark of two characters, the name and a closing mark of two characters; a name
/// that starts with "rtf:" marks a special field whose value is rich text.
/// </summary>
public class ReportField
{
	private const string SpecialPrefix = "rtf:";
	private string name = String.Empty;
	private bool special;
	private int start;
	private int end;

	/// <summary>The field written by text (marks included) that stands from start to end; type tells plain (0) or special (1) fields apart.</summary>
	public static ReportField CreateField(string text, ref int type, int start, int end)
	{
		ReportField field = new ReportField();
		field.start = start;
		field.end = end;
		field.Parse(text, start);
		type = field.special ? 1 : 0;
		return field;
	}

	/// <summary>Reads the name (and kind) from the field's text, marks included.</summary>
	public void Parse(string text, int fieldStart)
	{
		string inner = text.Length >= 4 ? text.Substring(2, text.Length - 4).Trim() : String.Empty;
		special = inner.StartsWith(SpecialPrefix, StringComparison.OrdinalIgnoreCase);
		name = special ? inner.Substring(SpecialPrefix.Length).Trim() : inner;
	}

	public string Name
	{
		get { return name; }
	}

	public bool IsSpecial
	{
		get { return special; }
	}

	public int GetStart()
	{
		return start;
	}

	public int GetEnd()
	{
		return end;
	}
}

/// <summary>The values a report's fields read by name.</summary>
public class ReportDataSource
{
	private readonly Hashtable values = new Hashtable();

	public void SetValue(string name, object value)
	{
		values[name] = value;
	}

	/// <summary>The value under the name; null when there is none.</summary>
	public object GetValue(string name)
	{
		return values[name];
	}
}
