/*
 * Holds two column settings: the spacing between columns, limited to 0 to 20, and how null values
 * are plotted, defaulting to Zero. Each setter calls the inherited UpdateAll with false and true.
 * ShouldSerialize reports whether either value differs from its default. NullHandling and its
 * serialization methods are virtual, so a derived appearance can keep its own value.
 */
#region Using directives

using System.ComponentModel;

using Infragistics.UltraChart.Shared.Styles;

#endregion

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Summary description for ColumnChart3DAppearance.
	/// </summary>
	public class ColumnChart3DAppearance : ChartTypeAppearance
	{

        // member variables

		int								column_spacing					= 0;

        #region Constructors:  ctor, ctor(component)

        // constructors
		public ColumnChart3DAppearance () : base ()
		{
		}
		public ColumnChart3DAppearance (IChartComponent component) : base (component)
		{
		}

		#endregion Constructors

        #region ColumnSpacing

        [
            NotifyParentProperty (true),
            LocalizedDescription("SR_69")
        ]
        public int ColumnSpacing
        {
            get 
            { 
                return this.column_spacing;
            }
            set 
            {
				// Checked against 0 to 20 before the field is written and UpdateAll runs.
				this.ValidatePropertyInt ("ColumnSpacing", value, 0, 20);
	
                this.column_spacing = value; 
                UpdateAll ( false, true );
            }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeColumnSpacing() 
        { 
            return (this.column_spacing != 0); 
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetColumnSpacing() 
        { 
            // Resets through the setter, so the range check and UpdateAll run as well, unlike
            // ResetNullHandling, which writes the field directly.
            this.ColumnSpacing = 0;
        }

        #endregion

        #region NullHandling
        //	NullHandling property
		private NullHandling			nullHandling					= NullHandling.Zero;

        /// <summary>
        /// Gets or sets the <see cref="Infragistics.UltraChart.Shared.Styles.NullHandling"/> setting that determines how a null value will be plotted.
        /// </summary>
        [
            NotifyParentProperty (true),
            LocalizedDescription("SR_278")
        ]
        public virtual NullHandling NullHandling
        {
            get { return this.nullHandling; }
            set { this.nullHandling = value; UpdateAll( false, true ); }
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeNullHandling() 
        {
            return ( this.nullHandling != NullHandling.Zero );
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetNullHandling() 
        { 
            this.nullHandling = NullHandling.Zero; 
        }
		#endregion

        #region ShouldSerialize

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ShouldSerialize() 
        {
            // The null-handling check is a virtual call, so an override in a derived class decides
            // that part of the result.
            return (
                this.ShouldSerializeColumnSpacing() || 
                this.ShouldSerializeNullHandling()
                );
        }
        #endregion ShouldSerialize
	}
}
