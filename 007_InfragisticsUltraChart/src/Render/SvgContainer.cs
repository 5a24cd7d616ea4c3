/*
 * Writes a chart as an SVG document through one XmlTextWriter. CreateFile opens the svg root
 * element and stores the chart control and event function name. SetPrimitiveValues fills the
 * per-primitive data args, click URL and tooltip text, and ClosePrimitiveValues clears the URL and
 * tooltip again. OpenSection wraps following output in nested link, transform and clip elements,
 * counting them in sectionLevel so CloseSection can end them all. CloseFile ends any open section,
 * appends a hidden tooltip group with an inline script that shows it on mouse events, and closes
 * the root. The writer, section depth and clip counter are shared by these calls, so CreateFile
 * has to run before any of the others.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Web;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;


namespace Infragistics.UltraChart.Render
{
	using UltraChart = Infragistics.Win.UltraWinChart.UltraChart;
	internal class SvgContainer
	{
		internal SvgContainer()
		{
		}

		/// <summary>
		/// Set only by SetPrimitiveValues here, and null when the current primitive lacks
		/// PCaps.SendDataInfo.
		/// </summary>
		internal ChartDataEventArgs Args
		{
			get
			{
				return _Args;
			}
			set
			{
				_Args = value;
			}
		}

		internal Primitive Primitive
		{
			get
			{
				return _Primitive;
			}
			set
			{
				_Primitive = value;
			}
		}

		/// <summary>
		/// Returns the writer created by CreateFile, or null before that call. Assigning a
		/// different writer redirects every later write, including those made by OpenSection,
		/// CloseSection and CloseFile.
		/// </summary>
		internal XmlTextWriter TextWriter
		{
			get
			{
				return this.svgTextWriter;
			}
			set
			{
				this.svgTextWriter = value;
			}
		}

		internal GradientStyle GradientStyle
		{
			get
			{
				return this.gradientStyle;
			}
			set
			{
				this.gradientStyle = value;
			}
		}		

		/// <summary>
		/// Set to the empty string by ClosePrimitiveValues, and by SetPrimitiveValues when the
		/// primitive carries no data args.
		/// </summary>
		internal string TooltipString
		{
			get
			{
				return _ToolTipString;
			}
			set
			{
				_ToolTipString = value;
			}
		}
		
		/// <summary>
		/// Reads the primitive's chart data, builds a JavaScript click URL from it when an event
		/// function name was given to CreateFile, and formats the tooltip text. OpenSection later
		/// reads the URL to decide whether to open a link element.
		/// </summary>
		internal void SetPrimitiveValues(Primitive primitive)
		{
			// Caps is a flag set. Primitives without SendDataInfo clear Args and Primitive so
			// values from the previous primitive do not carry over.
			if ((primitive.Caps & PCaps.SendDataInfo) > 0)
			{
				Args = this.chartControl.ChartCore.GetChartInfoFromPrimitive(primitive);
				Primitive = primitive;
			}
			else 
			{
				Args = null;
				Primitive = null;
			}

			if (eventFunctionName != null && eventFunctionName.Length > 0 && Args != null)
			{
				this.urlString = "javascript:top." + this.eventFunctionName + 
					"( null, " + 
					Args.DataRow + 
					", " + Args.DataColumn + 
					", " + Args.DataValue.ToString(CultureInfo.InvariantCulture) +
					", '" + EscapeScriptString(Args.RowLabel) + 
					"', '" + EscapeScriptString(Args.ColumnLabel) + 
					"', 'MOUSE_CLICKED' , '" + 
					Args.LayerID +
					"' )";
			}

			if (Args != null)
			{
				// These environment keys must be filled before replaceKeywords runs, so that the
				// keywords in the tooltip format resolve to this primitive's labels and values.
				chartControl.ChartCore.Environment["ITEM_LABEL"] = Args.ColumnLabel;
				chartControl.ChartCore.Environment["SERIES_LABEL"] = Args.RowLabel;
				chartControl.ChartCore.Environment["DATA_COLUMN"] = Args.DataColumn;
				chartControl.ChartCore.Environment["DATA_ROW"] = Args.DataRow;
				chartControl.ChartCore.Environment["DATA_VALUE"] = Args.DataValue;
			
				TooltipString = LabelFormatter.replaceKeywords(chartControl.ChartCore.Environment, TooltipLayer.GetTooltipFormat( chartControl.ChartType, primitive, chartControl.Tooltips, chartControl.ChartCore ) );
			}
			else 
				TooltipString = "";
			
		}

		private static string EscapeScriptString(string value)
		{
			if (value == null)
				return "";

			StringBuilder builder = new StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (c < 0x20 || c == '\\' || c == '\'' || c == '"' || c == '%' || c == '<' || c == '>' || c == '&' || c == '\u2028' || c == '\u2029')
					builder.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
				else
					builder.Append(c);
			}
			return builder.ToString();
		}

		/// <summary>
		/// Called after a primitive is done, so that the next OpenSection for a primitive without
		/// data does not reuse this URL as a link.
		/// </summary>
		internal void ClosePrimitiveValues()
		{
			TooltipString = "";
			this.urlString = "";
		}

		/// <summary>
		/// Path.ChangeExtension replaces or adds the extension; for example, "chart.png" becomes
		/// "chart.svg".
		/// </summary>
		internal static string SetSvgExtension(string fileName)
		{
			return System.IO.Path.ChangeExtension(fileName, "svg");
		}

		/// <summary>
		/// Starts a new document on the stream and leaves the svg root element open until
		/// CloseFile. The root's id is the control name; the tooltip script later uses that id to
		/// find the hosting HTML element.
		/// </summary>
		internal void CreateFile(Stream stream,
			string SECU_KEY,
			UltraChart chartControl, 
			int width, 
			int height, 
			string eventName)
		{			
			this.chartControl = chartControl;
			this.eventFunctionName = eventName;
		
			this.svgTextWriter = new XmlTextWriter(stream, Encoding.UTF8);
			this.svgTextWriter.Formatting = Formatting.Indented;
			this.svgTextWriter.WriteStartDocument();

			this.svgTextWriter.WriteStartElement("svg");
			this.svgTextWriter.WriteAttributeString("xmlns", SvgContainer.XMLNS_SVG);
			this.svgTextWriter.WriteAttributeString("xmlns:xlink", SvgContainer.XMLNS_XLINK);
			this.svgTextWriter.WriteAttributeString("xmlns:igchart", SvgContainer.XMLNS_IGCHART);
			this.svgTextWriter.WriteAttributeString("id", chartControl.Name);
			this.svgTextWriter.WriteAttributeString("width", "100%");
			this.svgTextWriter.WriteAttributeString("height", "100%");
			// The viewBox uses the drawing size in user units, while width and height are 100% and
			// preserveAspectRatio is none. The chart therefore stretches to fill its host. For
			// example, 400 by 300 gives "0 0 400 300".
			this.svgTextWriter.WriteAttributeString("viewBox", "0 0 " + width.ToString() + " " + height.ToString());
			this.svgTextWriter.WriteAttributeString("preserveAspectRatio", "none");
		}

		internal void CloseFile()
		{
			this.CloseFile(true);
		}

		/// <summary>
		/// The parameterless overload passes true. Closing the XmlTextWriter also closes the
		/// underlying stream.
		/// </summary>
		internal void CloseFile(bool closeStream)
		{
			// Open link, transform and clip elements must end first, so that the tooltip group and
			// script become direct children of the svg root rather than being clipped or
			// transformed.
			this.CloseSection();

			this.CreateTooltipsScript();

			this.svgTextWriter.WriteEndElement();
			this.svgTextWriter.WriteEndDocument();
			// Flush ensures all buffered output reaches the stream even when the caller keeps the
			// stream open.
			this.svgTextWriter.Flush();

			if (closeStream)
			{
				this.svgTextWriter.Close();
			}
		}

		private void CreateTag(UltraChart chartControl, 
			string fileName, 
			int width, 
			int height)
		{
			string inlineStyle = "";
			string htmlWidth;
			string htmlHeight;

			if (chartControl.Width != System.Web.UI.WebControls.Unit.Empty )
			{
				int integerUnitValue = chartControl.Width;
				htmlWidth = integerUnitValue.ToString();
			}
			else 
				htmlWidth = width.ToString();

			if (chartControl.Height != System.Web.UI.WebControls.Unit.Empty)
			{
				int integerUnitValue = chartControl.Height;
				htmlHeight = integerUnitValue.ToString();
			}
			else 
				htmlHeight = height.ToString();

			string htmlId = chartControl.Name;

			string htmlTag = "<embed width=" + htmlWidth + " height=" +
				htmlHeight + " style=\"" + inlineStyle + "\" src=\"" + fileName + 
				"\" type=image/svg+xml id=" + htmlId + " />";

			
		}

		/// <summary>
		/// Emits a hidden tooltip group (background rect, text and a tref) and, unless tooltips are
		/// set to Never, a script that positions the group, fills it and shows it for the element
		/// under the mouse.
		/// </summary>
		private void CreateTooltipsScript()
		{
			this.svgTextWriter.WriteStartElement("g");
			this.svgTextWriter.WriteAttributeString("id", "tooltips");
			this.svgTextWriter.WriteAttributeString("display", "none");

			this.svgTextWriter.WriteStartElement("rect");
			this.svgTextWriter.WriteAttributeString("id", "tooltipsBackground");
			GraphicsSvg.SetAttribute("fill", this.chartControl.Tooltips.BackColor, this.svgTextWriter);
			GraphicsSvg.SetAttribute("stroke", this.chartControl.Tooltips.BorderColor, this.svgTextWriter);
			// The rect spans y from -17 to 0 and the text baseline is at y -4, x 4, so the text
			// sits inside the box above the group's origin. The width of 80 is only initial; the
			// script resets it to the measured text length plus 8.
			this.svgTextWriter.WriteAttributeString("y", "-17");
			this.svgTextWriter.WriteAttributeString("height", "17");
			this.svgTextWriter.WriteAttributeString("width", "80");
			this.svgTextWriter.WriteAttributeString("shape-rendering", "crispEdges");
			this.svgTextWriter.WriteEndElement();

			this.svgTextWriter.WriteStartElement("text");
			this.svgTextWriter.WriteAttributeString("id", "tooltipsText");
			GraphicsSvg.SetAttribute("fill", this.chartControl.Tooltips.FontColor, this.svgTextWriter);			
			this.svgTextWriter.WriteAttributeString("y", "-4");
			this.svgTextWriter.WriteAttributeString("x", "4");
			this.svgTextWriter.WriteAttributeString("font-size", "12");
			this.svgTextWriter.WriteAttributeString("text-rendering", "optimizeLegibility");

			// The tref initially points at "#active". ShowTooltips rewrites its href to the id of
			// the hovered or clicked element.
			this.svgTextWriter.WriteStartElement("tref");
			this.svgTextWriter.WriteAttributeString("id", "tooltipsHref");
			this.svgTextWriter.WriteAttributeString("xlink:href", "#active");
			this.svgTextWriter.WriteEndElement();

			this.svgTextWriter.WriteEndElement();

			this.svgTextWriter.WriteEndElement();

			string tooltipsDomEventType;
			string checkSumData;

			// MouseClick maps to the DOM "click" event. Any other setting uses its lowercased enum
			// name, which must match the name of a DOM event type.
			if (chartControl.Tooltips.Display == TooltipDisplay.MouseClick)
				tooltipsDomEventType = "click";
			else
				tooltipsDomEventType = chartControl.Tooltips.Display.ToString().ToLower();

			// The tooltip group above is written in every case, but without this script it stays
			// hidden.
			if ( chartControl.Tooltips.Display != TooltipDisplay.Never )
			{
				// OnAllEvent ignores repeat events that have the same target and position. On the
				// chosen tooltip event it cancels any pending display and records the target. It
				// then reads the igchart:DataArgs child into a plain object and schedules
				// ShowTooltips.
				checkSumData = @"				if( document.rootElement != null )
				{
					function OnAllEvent(event)
					{
						var xPosition = event.clientX + 4;
						var yPosition = event.clientY - 1;

						if( target == event.target && xCoordinate == xPosition && yCoordinate == yPosition )
						{
							return;
						}
                        if (event.type == tooltipEvent)
                        {
                            if(timeout)
						    {                    
								HideTooltips();
						    }
                            target = event.target;
						}
						if(event.target.id)
						{
                            var dataArgs = event.target.getElementsByTagName('igchart:DataArgs');
                            if (dataArgs && (dataArgs = dataArgs.item(0)))
                            {
                                var tmpA = new Object();
                                tmpA.dataRow = dataArgs.getAttribute('datarow');
                                tmpA.dataColumn = dataArgs.getAttribute('datacolumn');
                                tmpA.rowLabel = dataArgs.getAttribute('rowlabel');
                                tmpA.columnLabel = dataArgs.getAttribute('columnlabel');
                                tmpA.layerId = dataArgs.getAttribute('layerid');
                                tmpA.dataValue = dataArgs.getAttribute('dataValue');
                                dataArgs = tmpA;
                            }
							xCoordinate = xPosition;
							yCoordinate = yPosition;
                            if (event.type == tooltipEvent)
                            {
							    timeout = setTimeout('ShowTooltips()', ";
				// Click mode shows the tooltip after 1 ms; the other modes wait 500 ms.
				if (chartControl.Tooltips.Display == TooltipDisplay.MouseClick)
					checkSumData += "1";
				else
					checkSumData += "500";
				checkSumData += @");
                            }
                            if (dataArgs)
                            {
                                switch (event.type)
                                {
";
					
				// These four lines close, in order, the switch, the dataArgs check, the
				// event.target.id check and the OnAllEvent function.
				checkSumData += "                              }\r\n";
				checkSumData += "                            }\r\n";
				checkSumData += "\t\t\t\t\t\t}\r\n";
				checkSumData += "\t\t\t\t\t}\r\n";
				checkSumData += "\t\t\t\t\tdocument.rootElement.addEventListener( 'mousemove', OnAllEvent, false );\r\n";
				checkSumData += "                    document.rootElement.addEventListener( 'click', OnAllEvent, false );\r\n";
				checkSumData += "\t\t\t\t\tdocument.rootElement.addEventListener( 'mouseout', OnAllEvent, false );\r\n";
				// The variables below are script-level state shared by OnAllEvent, HideTooltips
				// and ShowTooltips.
				checkSumData += "                    var tooltipEvent = '" + tooltipsDomEventType + "';\r\n";
				checkSumData += "\t\t\t\t\tvar xCoordinate;\r\n";
				checkSumData += "\t\t\t\t\tvar yCoordinate;\r\n";
				checkSumData += "\t\t\t\t\tvar target;\r\n";
				checkSumData += "\t\t\t\t\tvar tooltipsBackground = document.getElementById( 'tooltipsBackground' );\r\n";
				checkSumData += "\t\t\t\t\tvar tooltips = document.getElementById( 'tooltips' );\r\n";
				checkSumData += "\t\t\t\t\tvar tooltipsHref = document.getElementById( 'tooltipsHref' );\r\n";
				checkSumData += "\t\t\t\t\tvar tooltipsText = document.getElementById( 'tooltipsText' );\r\n";
				// If getElementById does not return the tref, the script falls back to the first
				// tref inside the text element.
				checkSumData += "\t\t\t\t\tif (!tooltipsHref && tooltipsText.getElementsByTagName)\r\n";
				checkSumData += "\t\t\t\t\t{\r\n";
				checkSumData += "\t\t\t\t\t\ttooltipsHref = tooltipsText.getElementsByTagName('tref')[0];\r\n";
				checkSumData += "\t\t\t\t\t}\r\n";
				checkSumData += "\t\t\t\t\tvar timeout;\r\n";
				checkSumData += @"                    
                    function GetDescText(el)
                    {
                        var descNode = el.getElementsByTagName('desc');
                        if (descNode && (descNode = descNode.item(0)) && descNode.childNodes && (textContent = descNode.childNodes.item(0)))
                        {
                            return textContent.data;     
                        }
                        return '';
                    }
";
				checkSumData += "\t\t\t\t\tfunction HideTooltips()\r\n";
				checkSumData += "\t\t\t\t\t{\r\n";
				checkSumData += "\t\t\t\t\t\tclearTimeout(timeout);\r\n";
				checkSumData += "\t\t\t\t\t\ttimeout = null;\r\n";
				checkSumData += "\t\t\t\t\t\ttooltips.setAttribute( 'display', 'none' );\r\n";
				
				// In click mode the target is also cleared. Otherwise, OnAllEvent's early return
				// would ignore a second click at the same spot on the same element.
				if( chartControl.Tooltips.Display == TooltipDisplay.MouseClick )
				{
					checkSumData += "\t\t\t\t\t\ttarget = null;\r\n";
				}
				
				checkSumData += "\t\t\t\t\t}\r\n";
				checkSumData += "\t\t\t\t\tfunction ShowTooltips()\r\n";
				checkSumData += "\t\t\t\t\t{\r\n";
				checkSumData += "\t\t\t\t\t\ttimeout = null;\r\n";
				checkSumData += "\t\t\t\t\t\ttooltips.setAttribute( 'display', 'inline' );\r\n";
				// Scales client pixels into viewBox units using the size of the HTML element whose
				// id matches the svg root. For example, with viewBox "0 0 400 300" on an 800×600
				// host, clientX 200 becomes xCoordinate 204 and then a translate x of 102. Firefox
				// copies the target's text content; other browsers use the target's desc text.
				checkSumData += @"						
						var xTranslate = xCoordinate;
						var yTranslate = yCoordinate;
						if (tooltips && tooltips.viewportElement)
						{
							var viewBox = tooltips.viewportElement.getAttribute('viewBox');
							var svgHtmlElement = this.parent && this.parent.document ? this.parent.document.getElementById(document.documentElement.id) : null;

							if (viewBox && svgHtmlElement)
							{
								var viewBoxTokens = viewBox.split(' ');
								var viewBoxWidth  = viewBoxTokens[2];
								var viewBoxHeight = viewBoxTokens[3];
								var pixelWidth    = svgHtmlElement.clientWidth;
								var pixelHeight   = svgHtmlElement.clientHeight;

								var xScale = viewBoxWidth / pixelWidth;
								var yScale = viewBoxHeight / pixelHeight;
								xTranslate *= xScale;
								yTranslate *= yScale;
							}
						}
						tooltips.setAttribute( 'transform', 'translate(' + xTranslate + ',' + yTranslate + ') scale(' + xScale + ',' + yScale + ')');
						tooltipsHref.setAttribute( 'xlink:href', '#' + target.id );
                        var textContent;
						if (navigator.userAgent && navigator.userAgent.toLowerCase().indexOf('firefox') != -1)
						{
                            textContent = tooltipsText.textContent = target.textContent;
							setTimeout('tooltipsBackground.setAttribute(""width"", tooltipsText.getComputedTextLength() + 8 );', 10);
						}
						else
						{
                            textContent = GetDescText(target);
							if (typeof(tooltipsText.getComputedTextLength) != ""unknown"")
							{
								tooltipsBackground.setAttribute( 'width', tooltipsText.getComputedTextLength() + 8 );
							}
						}
";
				// In click mode the tooltip hides itself 2000 ms after it is shown.
				if( tooltipsDomEventType == "click" )
				{
					checkSumData += "\t\t\t\t\t\tsetTimeout(\"HideTooltips()\", 2000);";
				}
				checkSumData += "\t\t\t\t\t}\r\n";
				checkSumData += "\t\t\t\t}";

				// Writing the script as CDATA lets its <, > and & characters stand without XML
				// escaping.
				this.svgTextWriter.WriteStartElement("script");
				this.svgTextWriter.WriteCData(checkSumData);
				this.svgTextWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Opens up to three nested elements, each counted in sectionLevel: a link when urlString
		/// is set, a group for a non-identity transform, and a clip group. Every element written
		/// before CloseSection ends up inside them.
		/// </summary>
		internal void OpenSection(Graphics graphics)
		{		
			if( this.urlString != "" )
			{
				this.svgTextWriter.WriteStartElement("a");
				this.svgTextWriter.WriteAttributeString("xlink:href", this.urlString);
				this.sectionLevel++;
			}
			
			if (!graphics.Transform.IsIdentity)
			{
				float[] elements = graphics.Transform.Elements;
				// Matrix.Elements returns m11, m12, m21, m22, dx and dy, which is the same order
				// as SVG's matrix(a b c d e f). The invariant culture keeps the decimal points.
				string matrix = string.Format(CultureInfo.InvariantCulture, "matrix({0} {1} {2} {3} {4} {5})", elements[0], elements[1], elements[2], elements[3], elements[4], elements[5]);
				
				this.svgTextWriter.WriteStartElement("g");
				this.svgTextWriter.WriteAttributeString("transform", matrix);
				this.sectionLevel++;
			}

			RectangleF bounds = graphics.ClipBounds;
			// A clip path and clip group are written only when the clip bounds' X differs from
			// this fixed value.
			if ( bounds.X != -4194304.0f )
			{
				this.svgTextWriter.WriteStartElement("clipPath");
				// The counter is never reset, so each clip path in the document gets a distinct
				// id: ClipRegion1, ClipRegion2 and so on.
				this.regionID++;
				this.svgTextWriter.WriteAttributeString("id", "ClipRegion" + this.regionID);
				this.svgTextWriter.WriteAttributeString("clipPathUnits", "userSpaceOnUse");
				this.svgTextWriter.WriteStartElement("rect");
				this.svgTextWriter.WriteAttributeString("x", bounds.X.ToString(CultureInfo.InvariantCulture));
				this.svgTextWriter.WriteAttributeString("y", bounds.Y.ToString(CultureInfo.InvariantCulture));
				this.svgTextWriter.WriteAttributeString("width", bounds.Width.ToString(CultureInfo.InvariantCulture));
				this.svgTextWriter.WriteAttributeString("height", bounds.Height.ToString(CultureInfo.InvariantCulture));
				this.svgTextWriter.WriteEndElement();
				// The clipPath element itself ends here, so only the following clip group counts
				// toward sectionLevel.
				this.svgTextWriter.WriteEndElement();
				
				this.svgTextWriter.WriteStartElement("g");
				this.svgTextWriter.WriteAttributeString("clip-path", "url(#ClipRegion" + this.regionID + ")");

				this.sectionLevel++;
			}
		}

		/// <summary>
		/// Ends exactly as many elements as OpenSection opened, then resets the depth. Calling it
		/// with nothing open writes nothing.
		/// </summary>
		internal void CloseSection()
		{
			for( int index = this.sectionLevel; index > 0; index-- )
			{
				this.svgTextWriter.WriteEndElement();
			}
			this.sectionLevel = 0;
		}

		internal System.Collections.ArrayList programPrimitive = new ArrayList();

		private GradientStyle gradientStyle = GradientStyle.None;

		private const string XMLNS_SVG = "http://www.w3.org/2000/svg";
		private const string XMLNS_XLINK = "http://www.w3.org/1999/xlink";
		private const string XMLNS_IGCHART = "http://www.infragistics.com/2006/chartSvg";

		private ChartDataEventArgs _Args;
		private Primitive _Primitive;

		private string urlString = "";

		private XmlTextWriter svgTextWriter = null;

		/// <summary>
		/// Counts the elements OpenSection has left open; CloseSection uses it to end them.
		/// </summary>
		private int sectionLevel = 0;
		private int regionID = 0;

		private string eventFunctionName;

		private string _ToolTipString = "";

		private UltraChart chartControl = null;
	}
}
