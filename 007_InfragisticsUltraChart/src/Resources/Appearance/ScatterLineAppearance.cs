/*
 * Combines a scatter chart appearance and a line chart appearance, each with its own
 * DataAppearance, into one object for a combined scatter-and-line chart. The constructor builds
 * all four children against the same chart component. Every setter replaces a null value with a
 * fresh child, rebinds the child to this object's component and then calls UpdateAll(false, true);
 * the two data setters also mark the new child dirty before notifying. SetComponent forwards a new
 * component to all four children, and ShouldSerialize persists the whole object when any child
 * reports settings that differ from its defaults.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>
    /// Summary description for ScatterLineAppearance.
    /// </summary>
    public class ScatterLineAppearance : ChartTypeAppearance
    {
        #region Data Members

        /// <summary>
        /// These four children are created in the constructor and are never null afterwards,
        /// because every setter swaps null for a new instance.
        /// </summary>
        ScatterChartAppearance scatterAppearance;
        LineChartAppearance lineAppearance;

        DataAppearance dataAppearanceScatter;
        DataAppearance dataAppearanceLine;

        #endregion Data Members

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public ScatterLineAppearance( )
            : this( null )
        {
        }

        /// <summary>
        /// Consturctor to pass in a chart component
        /// </summary>
        public ScatterLineAppearance( IChartComponent component )
            : base( component ) 
        {
            // All four children share the component passed in; when the parameterless constructor
            // is used, that component is null.
            this.scatterAppearance = new ScatterChartAppearance( component );
            this.lineAppearance = new LineChartAppearance( component );

            this.dataAppearanceScatter = new DataAppearance( component );
            this.dataAppearanceLine = new DataAppearance( component );
        }

        #endregion Constructor

        #region Properties

        #region LineAppearance

        /// <summary>
        /// Gets / sets the object containing the appearance properties for line chart
        /// </summary>
        [LocalizedCategory( "SR_1" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        [TypeConverter( typeof( ExpandableObjectConverter ) )]
        [NotifyParentPropertyAttribute( true )]
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [LocalizedDescription("Win_SR_17")]
        public LineChartAppearance Line
        {
            get
            {
                return this.lineAppearance;
            }
            set
            {
                if (value == null)
                {
                    // A null assignment is replaced by a fresh default line appearance bound to
                    // this object's component.
                    value = new LineChartAppearance(component);
                }
                this.lineAppearance = value;
                // Rebinding makes an appearance built for another component use this object's
                // component from now on.
                lineAppearance.SetComponent(component);
                this.UpdateAll(false, true);
            }
        }

        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        protected bool ShouldSerializeLine( )
        {
            return this.lineAppearance.ShouldSerialize( );
        }

        /// <summary>
        /// Resets the current line child property by property instead of replacing it, so the same
        /// instance stays in use.
        /// </summary>
        [EditorBrowsableAttribute( EditorBrowsableState.Never )]
        public void ResetLine( )
        {
            this.lineAppearance.ResetDrawStyle( );
            this.lineAppearance.ResetEndStyle( );
            this.lineAppearance.ResetMidPointAnchors( );
            this.lineAppearance.ResetNullHandling( );
            this.lineAppearance.ResetStartStyle( );
            this.lineAppearance.ResetThickness( );
        }
		#endregion LineAppearance

		#region ScatterAppearance

		/// <summary>
		/// Gets / sets the object containing the appearance properties for scatter line chart
		/// </summary>
		[LocalizedDescription( "Web_SR_15" )]
		[LocalizedCategory( "SR_1" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[NotifyParentPropertyAttribute( true )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		public ScatterChartAppearance Scatter
		{
			get
			{
				return this.scatterAppearance;
			}
			set
			{
                if (value == null)
                {
                    // As with Line, null becomes a new default scatter appearance bound to this
                    // object's component.
                    value = new ScatterChartAppearance(component);
                }
                this.scatterAppearance = value;
                scatterAppearance.SetComponent(component);
                this.UpdateAll(false, true);
            }
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeScatter( )
		{
            return this.scatterAppearance.ShouldSerialize( );
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetScatter( )
		{
			// Resets nine scatter properties in place on the current child; the child itself is
			// not replaced.
			this.scatterAppearance.ResetCharacter( );
			this.scatterAppearance.ResetCharacterFont ( );
			this.scatterAppearance.ResetColumnX( ); 
			this.scatterAppearance.ResetColumnY( );
			this.scatterAppearance.ResetConnectWithLines( );
			this.scatterAppearance.ResetGroupByColumn( );
			this.scatterAppearance.ResetIcon ( );
			this.scatterAppearance.ResetIconSize ( );
			this.scatterAppearance.ResetUseGroupByColumn( );
		}
		#endregion ScatterAppearance

		#region ScatterData

		/// <summary>
		/// Gets / sets the object containing the data appearance properties for scatter line chart
		/// </summary>
		[LocalizedCategory( "SR_1" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[NotifyParentPropertyAttribute( true )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("Win_SR_13")]
		public DataAppearance ScatterData
		{
			get
			{
				return this.dataAppearanceScatter;
			}
			set
			{
                if (value == null)
                {
                    value = new DataAppearance(component);
                }
                this.dataAppearanceScatter = value;
                dataAppearanceScatter.SetComponent(component);
                // The new data appearance is marked dirty before the owner is notified.
                this.dataAppearanceScatter.SetDirty(true);
                this.UpdateAll(false, true);
            }
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeScatterData( )
		{
			return this.dataAppearanceScatter.ShouldSerialize( );
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetScatterData( )
		{
			// Assigning null makes the setter build a new default DataAppearance, mark it dirty
			// and notify the owner; the previous instance is no longer referenced here.
			this.ScatterData = null;
		}

		#endregion ScatterData

		#region LineData
		/// <summary>
		/// Gets / sets the object containing the data appearance properties for line chart
		/// </summary>
		[LocalizedCategory( "SR_1" )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[NotifyParentPropertyAttribute( true )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[LocalizedDescription("Win_SR_13")]
		public DataAppearance LineData
		{
			get
			{
				return this.dataAppearanceLine;
			}
			set
			{
                if (value == null)
                {
                    value = new DataAppearance(component);
                }
                this.dataAppearanceLine = value;
                dataAppearanceLine.SetComponent(component);
                // Same order as ScatterData: bind the component, mark the child dirty, then
                // notify.
                this.dataAppearanceLine.SetDirty(true);
                this.UpdateAll(false, true);
            }
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLineData( )
		{
			return this.dataAppearanceLine.ShouldSerialize( );
		}

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public void ResetLineData( )
		{
			// Resets by assigning null, which makes the setter supply a fresh DataAppearance.
			this.LineData = null;
		}
		#endregion LineData

		#endregion Properties

        #region Base class overrides

        /// <summary>
        /// Override SetComponent( )
        /// </summary>
        public override void SetComponent(IChartComponent chartComponent)
        {
            // The base is updated first, then each child through its getter; the getters never
            // return null, because the constructor fills all four fields and the setters never
            // store null.
            base.SetComponent(chartComponent);
            this.Line.SetComponent( chartComponent );
            this.LineData.SetComponent( chartComponent );
            this.Scatter.SetComponent( chartComponent );
            this.ScatterData.SetComponent( chartComponent );
        }

        #endregion Base class overrides

		#region Base class overrides

		[EditorBrowsableAttribute( EditorBrowsableState.Never )]
		public override bool ShouldSerialize( )
		{
			// True when any of the four children has non-default settings; evaluation stops at the
			// first child that does.
			return this.scatterAppearance.ShouldSerialize( ) 
				    || this.lineAppearance.ShouldSerialize( ) 
				    || this.dataAppearanceScatter.ShouldSerialize( ) 
				    || this.dataAppearanceLine.ShouldSerialize( );
		}

		#endregion Base class overrides
	}
}
