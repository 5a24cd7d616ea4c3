/*
 * Extends the column appearance with series spacing, its own null-handling value and a collection
 * of chart text entries, and exposes column and series spacing through IGroupSpacing. The text
 * collection is created with this object as its owner, so adding, inserting or removing entries
 * refreshes this appearance. ShouldSerialize covers column spacing, series spacing, null handling
 * and whether any text entry exists. The default for series spacing depends on the component's
 * chart type.
 */
#region Using directives

using System.ComponentModel;
using System.Web.UI;

using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for ColumnChartAppearance.
	/// </summary>
	public class ColumnChartAppearance : ColumnChart3DAppearance, IGroupSpacing
	{
        #region IGroupSpacing Implementation
		/// <summary>
		/// ItemSpacing is read from ColumnSpacing, so both names give the same value.
		/// </summary>
		int IGroupSpacing.ItemSpacing
		{
			get { return this.ColumnSpacing; }
		}

		int IGroupSpacing.SeriesSpacing
		{
			get { return this.SeriesSpacing; }
		}
		#endregion

		// member variables
		private int series_spacing = 1;
		/// <summary>
		/// ResetChartText replaces this collection rather than clearing it, so code holding the old
		/// collection keeps the old instance.
		/// </summary>
		private ChartTextCollection chartTextAppearance;

        #region Constructors:  ctor, ctor(component)
        // constructors
		public ColumnChartAppearance() : base()
		{
			// The collection reads component from this object now and later falls back to it
			// lazily through cApp if that value was null.
			this.chartTextAppearance = new ChartTextCollection((ChartAppearance)this);		
		}

		public ColumnChartAppearance(IChartComponent component) : base(component)
		{
			this.chartTextAppearance = new ChartTextCollection((ChartAppearance)this);
		}
		#endregion Constructors


		#region NullHandling
		//	NullHandling property
		private NullHandling			nullHandling					= NullHandling.Zero;

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.UltraChart.Shared.Styles.NullHandling"/> setting that determines how a null value will be plotted.
		/// </summary>
		[
            NotifyParentProperty (true),
        LocalizedDescription("SR_212")
		]
		public override NullHandling NullHandling
		{
			// Overrides the base property with a separate field, so this property leaves the base
			// class's nullHandling field untouched and virtual calls made in the base read this
			// value.
			get { return this.nullHandling; }
			set { this.nullHandling = value; UpdateAll( false, true ); }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool ShouldSerializeNullHandling() 
		{
			return ( this.nullHandling != NullHandling.Zero );
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void ResetNullHandling() 
		{ 
			this.nullHandling = NullHandling.Zero; 
		}
		#endregion

        #region SeriesSpacing

        [NotifyParentProperty (true), LocalizedDescription("SR_70")]
        public int SeriesSpacing
        {
            get 
            { 
                return this.series_spacing;
            }
            set 
            {
				// Accepts 0 to 20, the same range as ColumnSpacing.
				this.ValidatePropertyInt ("SeriesSpacing", value, 0, 20);

                this.series_spacing = value; 
                this.UpdateAll ( false, true );
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeSeriesSpacing() 
        {
			// For a ColumnLineChart the default is treated as 0, otherwise as 1. So spacing 1 is
			// serialized under ColumnLineChart but not for other chart types, and spacing 0 the
			// other way round; without a component the default of 1 applies.
			if ( this.component != null )
			{
                if ( this.component.ChartType == ChartType.ColumnLineChart )
				{
					return ( this.series_spacing != 0 );
				}
			}

            return ( this.series_spacing != 1 ); 
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetSeriesSpacing() 
        { 
			// Always resets to 1, whatever the chart type, and goes through the setter, so
			// validation and UpdateAll run.
			this.SeriesSpacing = 1;
        }

        #endregion

        #region MetaData: Serialization, TitleAppearance



        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Content), LocalizedDescription("SR_283"), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartTextCollection ChartText
        {
            get
            {
                // we can initialize it, because there is nothing visible (default values) in us
                return this.chartTextAppearance; 
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeChartText() 
        {
            // Any entry at all causes the collection to be written; an empty collection is not.
            if (this.chartTextAppearance.Count > 0) 
            {
                return true;
            }

            return false;
        }

        /// <summary>
		/// Resets the ChartText value to it's default.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetChartText() 
        {
            // A new empty collection owned by this object replaces the old one, and the old
            // entries are not cleared.
            this.chartTextAppearance = new ChartTextCollection((ChartAppearance)this);
            UpdateAll ( false, true );
        }

        #endregion

        #region ShouldSerialize

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ShouldSerialize() 
        {
            // Adds series spacing and the text collection to the column spacing and null handling
            // checks of the base class.
            return (
                this.ShouldSerializeColumnSpacing() || 
                this.ShouldSerializeSeriesSpacing() ||
                this.ShouldSerializeNullHandling() ||
				this.ShouldSerializeChartText()
                );
        }

        #endregion ShouldSerialize
	}
}
