using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Encapsulates all the DataSource information needed for data binding a <see cref="BoxSetSeries"/>.
    /// </summary>
    public class BoxSetSeriesDataAppearance : SeriesDataAppearance
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BoxSetSeriesDataAppearance() : this(null) { }

        /// <summary>
        /// All column names start as null and must be set before a DataTable source is loaded,
        /// since a null name makes the row lookup in BoxSetSeries throw.
        /// </summary>
        private string _MinColumn = null;
        private string _MaxColumn = null;
        private string _Q1Column = null;
        private string _Q2Column = null;
        private string _Q3Column = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public BoxSetSeriesDataAppearance(IChartComponent chartComponent) 
            : base(chartComponent)
        {
        }

        /// <summary>
        /// Gets/sets the name of the column that holds the minimum values.
        /// </summary>
        [PersistenceMode(PersistenceMode.Attribute)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentPropertyAttribute(true)]
        public string MinColumn
        {
            get
            {
                return _MinColumn;
            }
            set
            {
                // The setter only stores the name; it neither checks the column nor asks for a
                // redraw, so a change takes effect on the next data load.
                _MinColumn = value;
            }
        }

        /// <summary>
        /// Gets/sets the name of the column that holds the maximum values.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentPropertyAttribute(true)]
        public string MaxColumn
        {
            get
            {
                return _MaxColumn;
            }
            set
            {
                _MaxColumn = value;
            }
        }

        /// <summary>
        /// Gets/sets the name of the column that holds the first quartiles.
        /// </summary>
        [NotifyParentPropertyAttribute(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public string Q1Column
        {
            get
            {
                return _Q1Column;
            }
            set
            {
                _Q1Column = value;
            }
        }

        /// <summary>
        /// Gets/sets the name of the column that holds the medians.
        /// </summary>
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentPropertyAttribute(true)]
        public string Q2Column
        {
            get
            {
                return _Q2Column;
            }
            set
            {
                _Q2Column = value;
            }
        }

        /// <summary>
        /// Gets/sets the name of the column that holds the third quartiles.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [PersistenceMode(PersistenceMode.Attribute)]
        [NotifyParentPropertyAttribute(true)]
        public string Q3Column
        {
            get
            {
                return _Q3Column;
            }
            set
            {
                _Q3Column = value;
            }
        }
    }
}
