using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Infragistics.Win.UltraWinChart.WinChartHelper
{
	/// <summary>
	/// Saves a chart's settings as XML and reads them back. Each property whose value differs from
	/// its default is written as an element: values as text (in the invariant culture), setting
	/// objects as nested elements. A preset carries its name, description and type in a leading
	/// PresetInfo comment.
	/// </summary>
	public class Serializer
	{
		private const int MaxDepth = 8;
		private readonly object target;

		public Serializer(object target)
		{
			this.target = target;
		}

		/// <summary>The XML document read from a Stream, TextReader, XmlReader or file path.</summary>
		public XmlDocument GetDocumentFromStream(object source)
		{
			XmlDocument document = new XmlDocument();
			if (source is Stream)
				document.Load((Stream)source);
			else if (source is TextReader)
				document.Load((TextReader)source);
			else if (source is XmlReader)
				document.Load((XmlReader)source);
			else if (source is string)
				document.Load((string)source);
			else
				return null;
			return document;
		}

		#region Presets

		public static void SavePreset(object component, string filePath, string name, string desc, PresetType presetType)
		{
			using (StreamWriter writer = new StreamWriter(filePath))
				SavePreset(component, writer, name, desc, presetType);
		}

		public static void SavePreset(object component, Stream stream, string name, string desc, PresetType presetType)
		{
			StreamWriter writer = new StreamWriter(stream);
			SavePreset(component, writer, name, desc, presetType);
			writer.Flush();
		}

		public static void SavePreset(object component, TextWriter writer, string name, string desc, PresetType presetType)
		{
			XmlDocument document = new XmlDocument();
			XmlElement info = document.CreateElement("PresetInfo");
			info.SetAttribute("PresetName", name ?? "");
			info.SetAttribute("PresetDescription", desc ?? "");
			info.SetAttribute("PresetType", presetType.ToString());
			document.AppendChild(document.CreateComment(info.OuterXml));
			document.AppendChild(Write(document, component.GetType().Name, component, 0));
			document.Save(writer);
		}

		public static void LoadPreset(object component, string filePath, bool reset)
		{
			using (StreamReader reader = new StreamReader(filePath))
				LoadPreset(component, reader, reset);
		}

		public static void LoadPreset(object component, Stream stream, bool reset)
		{
			LoadPreset(component, new StreamReader(stream), reset);
		}

		/// <summary>Applies the saved settings; with reset, the other settings go back to their defaults first.</summary>
		public static void LoadPreset(object component, TextReader reader, bool reset)
		{
			XmlDocument document = new Serializer(component).GetDocumentFromStream(reader);
			if (reset)
				Reset(component, 0);
			Read(document.DocumentElement, component, 0);
		}

		#endregion

		#region Writing and reading

		internal static XmlElement Write(XmlDocument document, string name, object value, int depth)
		{
			XmlElement element = document.CreateElement(XmlConvert.EncodeLocalName(name));
			if (depth > MaxDepth)
				return element;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
			{
				if (!property.IsBrowsable || property.DesignTimeOnly)
					continue;
				object child;
				try
				{
					child = property.GetValue(value);
				}
				catch (Exception)
				{
					continue;
				}
				if (child == null)
					continue;
				if (IsSettings(property))
				{
					XmlElement nested = Write(document, property.Name, child, depth + 1);
					if (nested.HasChildNodes)
						element.AppendChild(nested);
				}
				else if (!property.IsReadOnly && property.ShouldSerializeValue(value) && property.Converter.CanConvertTo(typeof(string)) && property.Converter.CanConvertFrom(typeof(string)))
				{
					XmlElement simple = document.CreateElement(XmlConvert.EncodeLocalName(property.Name));
					simple.InnerText = property.Converter.ConvertToInvariantString(child);
					element.AppendChild(simple);
				}
			}
			return element;
		}

		internal static void Read(XmlElement element, object value, int depth)
		{
			if (element == null || depth > MaxDepth)
				return;
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value);
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null)
					continue;
				PropertyDescriptor property = properties[XmlConvert.DecodeName(child.LocalName)];
				if (property == null)
					continue;
				if (IsSettings(property))
				{
					object nested = property.GetValue(value);
					if (nested != null)
						Read(child, nested, depth + 1);
				}
				else if (!property.IsReadOnly)
					property.SetValue(value, property.Converter.ConvertFromInvariantString(child.InnerText));
			}
		}

		private static void Reset(object value, int depth)
		{
			if (depth > MaxDepth)
				return;
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value))
			{
				if (!property.IsBrowsable)
					continue;
				if (IsSettings(property))
				{
					object nested = property.GetValue(value);
					if (nested != null)
						Reset(nested, depth + 1);
				}
				else if (!property.IsReadOnly && property.CanResetValue(value))
				{
					// A setting whose reset cannot run in the chart's present state keeps its value.
					try
					{
						property.ResetValue(value);
					}
					catch (System.Reflection.TargetInvocationException)
					{
					}
				}
			}
		}

		// A property holding an object of chart settings, saved as nested elements.
		private static bool IsSettings(PropertyDescriptor property)
		{
			DesignerSerializationVisibilityAttribute visibility = (DesignerSerializationVisibilityAttribute)property.Attributes[typeof(DesignerSerializationVisibilityAttribute)];
			Type type = property.PropertyType;
			return visibility != null && visibility.Visibility == DesignerSerializationVisibility.Content
				&& type.IsClass && type != typeof(string) && type.Namespace != null && type.Namespace.StartsWith("Infragistics.", StringComparison.Ordinal)
				&& !typeof(System.Collections.IEnumerable).IsAssignableFrom(type);
		}

		#endregion
	}

	/// <summary>Saves and loads a component's settings as XML (the older layout format, without preset information).</summary>
	internal static class XmlPersist
	{
		public static void Persist(object component, string filePath)
		{
			using (StreamWriter writer = new StreamWriter(filePath))
				Persist(component, writer);
		}

		public static void Persist(object component, TextWriter writer)
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(Serializer.Write(document, component.GetType().Name, component, 0));
			document.Save(writer);
		}

		public static void Persist(object component, XmlTextWriter writer)
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(Serializer.Write(document, component.GetType().Name, component, 0));
			document.Save(writer);
		}

		public static void UnPersist(object component, string filePath)
		{
			using (StreamReader reader = new StreamReader(filePath))
				UnPersist(component, reader);
		}

		public static void UnPersist(object component, StreamReader reader)
		{
			XmlDocument document = new XmlDocument();
			document.Load(reader);
			Serializer.Read(document.DocumentElement, component, 0);
		}

		public static void UnPersist(object component, XmlTextReader reader)
		{
			XmlDocument document = new XmlDocument();
			document.Load(reader);
			Serializer.Read(document.DocumentElement, component, 0);
		}
	}
}
