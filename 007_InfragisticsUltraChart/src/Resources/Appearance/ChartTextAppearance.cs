/*
 * Holds the display settings of one chart text entry, keyed by row and column: whether it is
 * shown, its font, color, format string, alignments and a position from 0 to 100. Each property
 * setter stores its value and then calls the inherited UpdateAll. Most Reset methods write fields
 * directly and skip that call. Match, GetHashCode and CompareTo all work from row, column and
 * visibility, and Match treats -2 as a wildcard. The ShouldSerialize methods tell the designer
 * which values to persist, and ChartTextAppearanceConverter rebuilds an instance from the
 * parameterless constructor.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
    [
        TypeConverter(typeof(ChartTextAppearanceConverter))
    ]
    public class ChartTextAppearance : ChartTypeAppearance, System.IComparable
    {
        /// <summary>
        /// Shared default for visibility, used both by the field initializer and by ResetVisible,
        /// so new entries start hidden.
        /// </summary>
        static bool defaultVisibility = false;

        /// <summary>
        /// Row and column default to 0; Match treats -2 in either of them as matching any index.
        /// </summary>
        int row = 0;
        int column = 0;
        bool visibility = defaultVisibility;
        System.Drawing.Font chartTextFont = DefaultConstants.D_ChartTextFont; 
        System.Drawing.Color fontColor = System.Drawing.Color.Black;
        /// <summary>
        /// The default format literal is repeated in ShouldSerializeItemFormatString and
        /// ResetItemFormatString, and all three must stay identical or a default value would be
        /// persisted.
        /// </summary>
        string itemFormatString = "<DATA_VALUE:00.##>";
		/// <summary>
		/// Kept in 0 to 100 by the PositionFromRadius setter; 50 is the default that its
		/// ShouldSerialize and Reset methods use.
		/// </summary>
		int positionFromRadius = 50;
		StringAlignment vertAlign = StringAlignment.Center;
        StringAlignment horzAlign = StringAlignment.Center;

        /// <summary>
        /// Field initializers run first, so this constructor replaces the Black initializer with
        /// the axis-X label font color. ShouldSerializeFontColor and ResetFontColor use that same
        /// color as the default, so a freshly built instance is not serialized for its color.
        /// </summary>
        public ChartTextAppearance()
            : base ()
        {
			this.chartTextFont = DefaultConstants.D_ChartTextFont;
            this.fontColor = DefaultConstants.D_AxisXLabelStyle.FontColor;
        }

      /// <summary>
      /// Assigns the fields directly instead of through the properties, so no UpdateAll call and no
      /// 0 to 100 check of positionFromRadiusPara happen here.
      /// </summary>
      public ChartTextAppearance(IChartComponent component, int rowPara, int colPara, bool visiblePara, Font chartTextFontPara, Color fontColorPara, string itemFormatStringPara, StringAlignment vertAlignPara, StringAlignment horzAlignPara, int positionFromRadiusPara)
            : base (component)
       {
           this.row = rowPara;
           this.column = colPara;
           this.visibility = visiblePara;
           this.chartTextFont = chartTextFontPara;
           this.fontColor = fontColorPara;
           this.itemFormatString = itemFormatStringPara;
           this.vertAlign = vertAlignPara;
           this.horzAlign = horzAlignPara;
           this.positionFromRadius = positionFromRadiusPara;
       }

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        public ChartTextAppearance Clone()
        {
            // Builds the copy through the parameterless constructor and then the public setters,
            // so each assignment below calls the inherited UpdateAll and PositionFromRadius is
            // validated again. The Font reference is shared with the original, and component is
            // copied as a field without a setter.
            ChartTextAppearance newChartTextAp = new ChartTextAppearance();
            newChartTextAp.ChartTextFont = this.ChartTextFont;
            newChartTextAp.Column = this.Column;
            newChartTextAp.component = this.component;
            newChartTextAp.FontColor = this.FontColor;
            newChartTextAp.HorizontalAlign = this.HorizontalAlign;
            newChartTextAp.ItemFormatString = this.ItemFormatString;
            newChartTextAp.PositionFromRadius = this.PositionFromRadius;
            newChartTextAp.Row = this.Row;
            newChartTextAp.VerticalAlign = this.VerticalAlign;
            newChartTextAp.Visible = this.Visible;
            return newChartTextAp;
        }

        /// <summary>
        /// A calculated hash code based on the row, column and visiblity properties. This is used to do faster searches.
        /// </summary>
        public override int GetHashCode()
        {
            // Shifts row above the low eight bits and ORs column into them, so row 2 and column 3
            // give 0x203, or 515. A hidden entry also sets bit 30, so the same cell hidden gives
            // 0x40000203.
            int rc = (this.row << 8) | this.column;

            if(!this.visibility)
                rc |= unchecked((int)0x40000000);

            return rc;
        }

        /// <summary>
        /// Returns true if the passed in row, column are a match for this appearance object.
        /// </summary>
        public bool Match(int IRow, int IColumn)
        {
            // -2 on either side acts as a wildcard for that axis. For example, an entry with Row
            // -2 and Column 1 matches (5, 1) and (0, 1) but not (5, 2), and a query of (-2, -2)
            // matches every entry.
            return ((Row == IRow || Row == -2 || IRow == -2) && (Column == IColumn || Column == -2 || IColumn == -2));
        }

        #region IComparable Members

        public int CompareTo(object other)
        {
            // Orders entries by the difference of their hash codes, so for the same row and column
            // a visible entry sorts before a hidden one. A null other throws
            // NullReferenceException when GetHashCode is called on it.
            return this.GetHashCode() - other.GetHashCode();
        }

        #endregion


		#region Row   	
		[ LocalizedDescription("SR_207")]
        [NotifyParentProperty(true)]
		public int Row
		{
			get
			{
				return row;
			}

			set
			{
                // Each setter in this class stores its value first and then calls the inherited
                // UpdateAll with both flags true, so the refresh sees the new value.
                row = value;
                UpdateAll(true, true);
			}
		}

        /// <summary>
        /// Always true, so Row is written even when it is 0.
        /// </summary>
        protected bool ShouldSerializeRow()
        {
            return true;
        }

        /// <summary>
        /// Sets the field directly, so unlike the Row setter it does not call UpdateAll.
        /// </summary>
        public void ResetHingeRow()
        {
            row = 0;
        }
        #endregion Row

		#region Column
        
		[ LocalizedDescription("SR_208")]
        [NotifyParentProperty(true)]
		public int Column
		{
			get
			{
				return column;
			}

			set
			{
                column = value;
                UpdateAll(true, true);
			}
		}

        protected bool ShouldSerializeColumn()
        {
            return true;
        }

        /// <summary>
        /// Same direct assignment as ResetHingeRow, with no UpdateAll.
        /// </summary>
        public void ResetHingeColumn()
        {
            column = 0;
        }
        #endregion Column


		#region Visiblity
        [ LocalizedDescription("SR_380")]
        [NotifyParentProperty(true)]
        public bool Visible
        {
            get
            {
                return this.visibility;
            }

            set
            {
                this.visibility = value;
                UpdateAll(true, true);
            }
        }

        /// <summary>
        /// Only true is serialized, because false equals defaultVisibility.
        /// </summary>
        protected bool ShouldSerializeVisible()
        {
            return this.visibility;
        }

        public void ResetVisible()
        {
            visibility = defaultVisibility;
        }
        #endregion

        #region ChartTextFont

        [ LocalizedDescription("SR_137")]
        [NotifyParentProperty(true)]
        public System.Drawing.Font ChartTextFont
        {
            get
            {
                return this.chartTextFont;
            }

            set
            {
                this.chartTextFont = value;
                UpdateAll(true, true);
            }
        }


        protected bool ShouldSerializeChartTextFont()
        {
            return true;
        }

		/// <summary>
		/// Resets the ChartTextFont value to it's default.
		/// </summary>
        public void ResetChartTextFont()
        {
			// Goes through the ChartTextFont setter, so unlike the other Reset methods here it
			// also calls UpdateAll.
			ChartTextFont = DefaultConstants.D_ChartTextFont;
        }



        #endregion

        #region Font color

        [ LocalizedDescription("SR_138")]
        [NotifyParentProperty(true)]
        public System.Drawing.Color FontColor
        {
          get
          {
              return this.fontColor;
          }

          set
          {
              this.fontColor = value;
              UpdateAll(true, true);
          }
        }


        protected bool ShouldSerializeFontColor()
        {
                // Compares against the axis-X label color that the default constructor assigns,
                // not against Black.
                return (this.fontColor != DefaultConstants.D_AxisXLabelStyle.FontColor);
        }

		/// <summary>
		/// Resets the FontColor value to it's default.
		/// </summary>
        public void ResetFontColor()
        {
                this.fontColor = DefaultConstants.D_AxisXLabelStyle.FontColor;
        }
        #endregion Font color

        #region ItemFormatString
        [ LocalizedDescription("SR_116")]
        [NotifyParentProperty(true)]
        public string  ItemFormatString
        {
            get
            {
				return this.itemFormatString;
            }

            set
            {
                // Null is stored as given, and ShouldSerializeItemFormatString then returns true
                // because null differs from the default literal.
                this.itemFormatString = value;
                UpdateAll(true, true);
            }
        }

        protected bool ShouldSerializeItemFormatString()
        {
            return ( this.itemFormatString != "<DATA_VALUE:00.##>" );
        }

		/// <summary>
		/// Resets the ItemFormatString value to it's default.
		/// </summary>
        public void ResetItemFormatString()
        {
            this.itemFormatString = "<DATA_VALUE:00.##>";
        }

        #endregion

		#region HorizontalAlign
        [ LocalizedDescription("SR_140")]
        [NotifyParentProperty(true)]
        public StringAlignment HorizontalAlign
        {
            get
            {
				return this.horzAlign;
            }

            set
            {
                this.horzAlign = value;
                UpdateAll(true, true);
            }
        }

		protected bool ShouldSerializeHorizontalAlign()
		{
            // Center is the default for both alignments, matching the field initializers.
            return (this.horzAlign != StringAlignment.Center);
		}

		/// <summary>
		/// Resets the HorizontalAlign value to it's default.
		/// </summary>
		public void ResetHorizontalAlign()
		{
            this.horzAlign = StringAlignment.Center;
		}

        #endregion

		#region VerticalAlign
        [ LocalizedDescription("SR_141")]
        [NotifyParentProperty(true)]
        public StringAlignment VerticalAlign
        {
            get
            {
				return this.vertAlign;
            }

            set
            {
                this.vertAlign = value;
                UpdateAll(true, true);
            }
        }

		protected bool ShouldSerializeVerticalAlign()
		{
            return (this.vertAlign != StringAlignment.Center);
		}

		/// <summary>
		/// Resets the VerticalAlign value to it's default.
		/// </summary>
		public void ResetVerticalAlign()
		{
            this.vertAlign = StringAlignment.Center;
		}

        #endregion 


		#region PositionFromRadius
		public int PositionFromRadius
		{
			get
			{
				return this.positionFromRadius;
			}
			set
			{
				// The range 0 to 100 is checked by the inherited ValidatePropertyInt before the
				// field is written and UpdateAll runs.
				this.ValidatePropertyInt ("PositionFromRadius", value, 0, 100);

				this.positionFromRadius = value;
				this.UpdateAll (true, true);
			}
		}

		protected bool ShouldSerializePositionFromRadius ()
		{
			return (this.positionFromRadius != 50);
		}

		/// <summary>
		/// Resets the PositionFromRadius value to it's default.
		/// </summary>
		public void ResetPositionFromRadius ()
		{
			this.positionFromRadius = 50;
		}
		#endregion PositionFromRadius

        /// <summary>
        /// Returns true for every instance, because ShouldSerializeColumn, ShouldSerializeRow and
        /// ShouldSerializeChartTextFont always return true, so the remaining checks never change
        /// the result.
        /// </summary>
        public override bool ShouldSerialize()
        {
            return (
                ShouldSerializeColumn() ||
                ShouldSerializeRow() ||
                ShouldSerializeVisible() ||
                ShouldSerializeChartTextFont() ||
                ShouldSerializeFontColor() ||
                ShouldSerializeItemFormatString() ||
                ShouldSerializeVerticalAlign() ||
                ShouldSerializeHorizontalAlign() ||
                ShouldSerializePositionFromRadius()
                );
        }
    }
}
