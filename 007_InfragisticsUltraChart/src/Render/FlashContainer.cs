using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Render.Flash;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using System.Drawing.Drawing2D;
using Infragistics.UltraChart.Shared.Events;
using System.IO;
using System.Globalization;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Render
{
    /// <summary>
    /// Collects the Flash tags for one movie; CreateFile must be called first and CloseFile last.
    /// </summary>
    internal class FlashContainer
    {
		internal ArrayList programPrimitive = new ArrayList();
		FlashDocument flashDocument = new FlashDocument();

		private string eventFunctionName = "";

		private Infragistics.UltraChart.Shared.Styles.GradientStyle gradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.None;
		private string urlString = "";

		internal string toolTipsText = "";
		
		internal Infragistics.Win.UltraWinChart.UltraChart chartControl = null;

		private BasicFlashDrawing drawing = new BasicFlashDrawing(); 
        private ArrayList defineButtons = new ArrayList();
        private ArrayList urls = new ArrayList();
        private ArrayList clips = new ArrayList();

        internal Infragistics.UltraChart.Shared.Styles.GradientStyle GradientStyle { get { return gradientStyle; } set { gradientStyle = value; } }

        internal ArrayList DefineButtons { get { return defineButtons; } set { defineButtons = value; } }

        internal ArrayList Urls { get { return urls; } set { urls = value; } }

        internal ArrayList Clips { get { return clips; } set { clips = value; } }

        internal BasicFlashDrawing BasicFlashDrawing { get { return drawing; } set { drawing = value; } }

        internal string UrlString { get { return urlString; } }

        /// <summary>
        /// Points the document back to this container on every read, so a document assigned through
        /// the setter is relinked before use.
        /// </summary>
        internal FlashDocument FlashDocument { get { flashDocument.FlashContainer = this; 
                                                    return flashDocument; } set { flashDocument = value; } }

		/// <summary>
		/// This method is invoked once per file. Call this method first.
		/// </summary>
		internal void CreateFile(string SECU_KEY, Infragistics.Win.UltraWinChart.UltraChart chartControl, int width, int height, string eventName)
		{
			this.chartControl = chartControl;
			//set the name of the function to call
			eventFunctionName = eventName;

			//set the header
            this.flashDocument.Set(width, height);
		}

        /// <summary>
        /// Creates the object tags for IE and Navigator 
        /// </summary>
        /// <param name="output">The HtmlTextWriter that is rendering to the output stream. </param>
        /// <param name="width">Width of the swf file.  Used if width is not set on the control (url)</param>
        /// <param name="height">Height of the swf file.  Used if width is not set on the control</param>
        /// <param name="fileName">The name of the swf file being referenced by this object</param>
        /// <param name="chartControl">The chartControl. </param>
        private void CreateTag(Infragistics.Win.UltraWinChart.UltraChart chartControl, HtmlTextWriter output, string fileName, int width, int height)
        {
            string tag;
            string attributes;
            string embedContent;
            string attributeWidth;
            // The control size wins over the passed size; only an empty Unit falls back to the
            // width and height arguments.
            if(chartControl.Width != Unit.Empty)
                attributeWidth = ((int)chartControl.Width).ToString();
            else
                attributeWidth = width.ToString(CultureInfo.InvariantCulture);
            string attributeHeight;   
            if(chartControl.Height != Unit.Empty)
                attributeHeight = ((int)chartControl.Height).ToString();
            else
                attributeHeight = height.ToString(CultureInfo.InvariantCulture);

            attributes = "width =\"" + attributeWidth +
                            "\" height =\"" + attributeHeight + "\" ";

            // IE object TAG
            tag = "<OBJECT  classid = \"clsid:D27CDB6E-AE6D-11cf-96B8-444553540000\" "
                            + "codebase = \"http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0\" "
                            + attributes + "id=\"UltraChart\" >"
                            + "<PARAM name=\"movie\" value=\"" + fileName + "\">"
                            + "<PARAM name=\"scale\" value=\"exactfit\" />";

            // Tag the content that is shown in non-IE browsers
            embedContent   = "<EMBED src=\"" + fileName + "\"  "
                            + "width =\"" + attributeWidth + "\" height =\"" + attributeHeight + "\" "
                            + " scale =\"exactfit\"NAME=\"UltraChart\"  type = \"application/x-shockwave-flash\" "
                            + "pluginspage = \"http://www.macromedia.com/go/getflashplayer\"></EMBED></OBJECT>";

            // EMBED sits inside OBJECT so the closing OBJECT tag is written at the end of
            // embedContent.
            output.Write(tag + embedContent);
        }

		/// <summary>
		/// This method is invoked once per file. Call this method last.
		/// </summary>
		internal void CloseFile(System.IO.Stream stream, Infragistics.Win.UltraWinChart.UltraChart chartControl)
		{
			// Closes any button left open by the last primitive before the frame and end tags are
			// added.
			this.BasicFlashDrawing.CloseButton();

            ArrayList bytes = new ArrayList();

            ShowFrame showFrame = new ShowFrame();
            showFrame.Set();
            this.flashDocument.Set(showFrame);

			EndTag endTag = new EndTag();
			endTag.Set();

            this.flashDocument.Set(endTag);
			
			// GetSize(true) caches the serialized bytes, so Add below writes that same buffer and
			// the length matches what is written.
			int size = this.flashDocument.GetSize(true);
			BasicType type = new BasicType();
			type.Set(FieldType.UI32,size);
            int pos = 0;
            this.flashDocument.Add(bytes, ref pos);
            // Bytes 4 to 7 hold the 32-bit file length field written as 0 by the header; they are
            // patched now that the total size is known.
            bytes[4] = type.ByteArray[0];
            bytes[5] = type.ByteArray[1];
            bytes[6] = type.ByteArray[2];
            bytes[7] = type.ByteArray[3];
            stream.Write((byte[])bytes.ToArray(typeof(byte)), 0, bytes.Count);
		}

		/// <summary>
		/// Replaces the fileName's extension with *.swf
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		internal static string SetSwfExtension(string fileName)
		{
			return System.IO.Path.ChangeExtension(fileName, "swf");
		}

		/// <summary>
		/// Sets the url and tooltip values of the given primitive.
		/// </summary>
		/// <param name="primitive"></param>
		internal void SetPrimitiveValues(Infragistics.UltraChart.Core.Primitives.Primitive primitive)
		{
			//set the event object
			ChartDataEventArgs UECoreChartInfo = null;

			// Lookup failures are swallowed; a primitive with no chart info gets neither a link
			// nor a tooltip.
			try{UECoreChartInfo = chartControl.ChartCore.GetChartInfoFromPrimitive(primitive);
			}catch{}

            if (eventFunctionName != "" && UECoreChartInfo != null)
			{
				// Only primitives that accept click or mouse tracking get a script link and an
				// opened button.
				if((primitive.Caps & (PCaps.Click | PCaps.MouseTrack)) > 0)
				{
					try
					{
						// Labels are escaped for single-quoted script strings; the value uses
						// invariant culture so decimals always use a dot.
						urlString = "javascript:" + eventFunctionName + "( null, " + 
									UECoreChartInfo.DataRow + ", " + UECoreChartInfo.DataColumn + ", " + UECoreChartInfo.DataValue.ToString(CultureInfo.InvariantCulture) +
									", '" + EscapeScriptString(Convert.ToString(UECoreChartInfo.RowLabel)) + "', '" + EscapeScriptString(Convert.ToString(UECoreChartInfo.ColumnLabel)) + "', 'MOUSE_CLICKED' , '" + 
									EscapeScriptString(Convert.ToString(UECoreChartInfo.LayerID)) + "' )";

						BasicFlashDrawing.OpenButton();
					}catch{}
				}
			}

            if (UECoreChartInfo != null)
            {
                try
                {
                    this.toolTipsText = Infragistics.UltraChart.Core.Util.LabelFormatter.replaceKeywords(chartControl.ChartCore.Environment, Infragistics.UltraChart.Core.Layers.TooltipLayer.GetTooltipFormat(chartControl.ChartType, primitive, chartControl.Tooltips, chartControl.ChartCore));
                }catch{
                    // If the tooltip format cannot be resolved, the raw data value is shown
                    // instead.
                    this.toolTipsText = UECoreChartInfo.DataValue.ToString(CultureInfo.InvariantCulture);
                }
            } else
                this.toolTipsText = "";
		}

		private static string EscapeScriptString(string value)
		{
			if(value == null)
				return value;
			// Backslashes are doubled before quotes are escaped, otherwise the backslashes added
			// for quotes would be doubled too.
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		/// <summary>
		/// Makes primitive properties invisible for next primitive
		/// </summary>
		internal void ClosePrimitiveValues()
		{
			toolTipsText = "";
			urlString = "";
		}
    }
}
