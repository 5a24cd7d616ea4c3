using System;
using System.Xml;
using System.IO;

namespace Infragistics.Win.UltraWinChart.WinChartHelper
{
	/// <summary>
	/// PresetInfo
	/// </summary>
	public class PresetInfo
	{
        private FileInfo fileInfo = null;
        private string name = string.Empty;
        private string description = string.Empty;
        private PresetType  presetType = PresetType.All;

		/// <param name="fileInfo"></param>
		/// <param name="name"></param>
		/// <param name="description"></param>
		/// <param name="presetType"></param>
		public PresetInfo(FileInfo fileInfo, string name, string description, PresetType presetType)
		{
			this.fileInfo = fileInfo;
            this.name = name;
			this.description = description;
			this.presetType = presetType;
		}

		/// <param name="stream"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static PresetInfo LoadFromXml(Stream stream, object target)
        {
			return LoadFromXmlStreamOrReader(stream, target);
        }

		/// <summary>
		/// Accepts either a Stream or a TextReader as object so both public overloads share one
		/// path. Any XmlException is swallowed and the default preset is returned, not null.
		/// </summary>
		private static PresetInfo LoadFromXmlStreamOrReader( object reader, object target )
		{
			PresetInfo preset = null;

			try
			{
				// Initialize the return PresetInfo
				//
				preset = new PresetInfo( null, string.Empty, string.Empty, PresetType.All );

				Serializer ser = new Serializer(target);
				XmlDocument xmlDoc = ser.GetDocumentFromStream(reader);

				// Only a null document from the serializer gives a null result; every later
				// failure keeps the defaults.
				if ( xmlDoc == null )
					return null;

				// this is a bit unorthadox but, since we didn't write out a preset
				// info in the first place, we're going to simply look for comments
				// during deserialization and parse them into attributes. Get rid
				// of any comments near the end of the archive (there could be several)
				// find the first comment
				XmlNode node = xmlDoc.FirstChild;

				// Seek to the begining
				//
				if ( ( reader as Stream ) != null )
					( reader as Stream ).Seek( 0, SeekOrigin.Begin );

				// Stops at the first comment among the top-level nodes; if none exists the loop
				// ends on the last sibling, which the type check below then rejects.
				while (node != null && node.NodeType != XmlNodeType.Comment && node.NextSibling != null)
					node = node.NextSibling;

				if (node != null && node.NodeType == XmlNodeType.Comment)
				{
					// parse the comment into it's own document
					XmlTextReader commentReader = new XmlTextReader(node.InnerText.Trim(), XmlNodeType.Element, null);
					XmlDocument doc = new XmlDocument();
					doc.Load(commentReader);

					XmlNode presetNode = doc.DocumentElement;
					if (presetNode != null)
					{
						// verify that we have a preset node
						if (String.Compare(presetNode.Name, "PresetInfo", true) == 0)
						{
							// look for preset attributes and extract them into our structure
							XmlAttribute attribute;
							attribute = presetNode.Attributes["PresetType"];
							// Empty attributes are skipped, so a blank value never overwrites the
							// default. Enum.Parse ignores case, but an unknown name throws
							// ArgumentException, which the XmlException catch does not handle.
							if (attribute != null && attribute.Value != null && attribute.Value.Length > 0)
								preset.presetType = (PresetType) Enum.Parse(typeof(PresetType), attribute.Value, true);

							attribute = presetNode.Attributes["PresetDescription"];
							if (attribute != null && attribute.Value != null && attribute.Value.Length > 0)
								preset.description = attribute.Value;

							attribute = presetNode.Attributes["PresetName"];
							if (attribute != null && attribute.Value != null && attribute.Value.Length > 0)
								preset.name = attribute.Value;
						}
					}
				}
			}
			catch( XmlException )
			{
			}

            return preset;
		}

		/// <summary>
		/// Loads a PresetInfo from text file
		/// </summary>
        /// <param name="stream"></param>
		/// <param name="target"></param>
		/// <returns></returns>
		public static PresetInfo LoadFromXml(TextReader stream, object target)
		{
			return LoadFromXmlStreamOrReader(stream, target);
		}

		/// <summary>
		/// Loads a PresetInfo from given disk file
		/// </summary>
		/// <param name="fileInfo"></param>
		/// <param name="target"></param>
		/// <returns></returns>
		public static PresetInfo LoadFromXml(FileInfo fileInfo, object target)
		{
			// A missing file gives null, unlike an unreadable file body, which still gives the
			// default preset.
			if (fileInfo == null || !fileInfo.Exists)
				return null;

			PresetInfo preset = null;

			Stream stream = null;

			try
			{
				stream = fileInfo.OpenRead();

				preset = PresetInfo.LoadFromXmlStreamOrReader(stream, target);

				if (preset != null)
				{
					preset.fileInfo = fileInfo;
					// Falls back to the file name, extension included, when the comment carries no
					// PresetName.
					if (preset.name == null || preset.name.Length == 0)
						preset.name = fileInfo.Name;
				}
			}
			catch (FileLoadException)
			{
				preset = null;
			}
			finally
			{
				// Closing in finally releases the file handle even when parsing throws something
				// other than FileLoadException.
				if (stream != null)
					stream.Close();

				stream = null;
			}

			return preset;
		}

        /// <summary>
        /// Gets fileInfo
        /// </summary>
        public FileInfo FileInfo
        {
            get { return fileInfo; }
        }

        /// <summary>
        /// Gets description
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// Gets name
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets presetType
        /// </summary>
        public PresetType PresetType
        {
            get { return presetType; }
        }
	}
}
