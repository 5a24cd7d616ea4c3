using System;
using System.ComponentModel;
using Infragistics.UltraChart.Core.Primitives;
using System.Web.UI;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// ChartType appearance that is utilized by the Area chart.
	/// </summary>
	public class AreaChartAppearance : ChartTypeAppearance
	{
		#region Member Variables
		
		private ChartTextCollection	chartTextAppearance					= null;

		private LineAppearanceCollection	_LineAppearances				= null;
		
		private EmptyAppearanceCollection	_EmptyStyles					= null;
		

		#endregion Member Variables

		#region constructors 
		/// <summary>
		/// Constructs an AreaChartAppearance.
		/// </summary>
		public AreaChartAppearance() : this( null )
		{
		}
		#endregion constructors 

		#region Private Data Members
		private int lineThickness = 2;
		private LineCapStyle startStyle = LineCapStyle.DiamondAnchor;
		private LineCapStyle endStyle = LineCapStyle.DiamondAnchor;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private bool midPointAnchors = true;
		private NullHandling nullHandling = NullHandling.Zero;
		private bool _TreatDateTimeAsString = true;

		#endregion
		#region constructors 

		/// <summary>
		/// Constructs a AreaChartAppearance with specific parent appearance.
		/// </summary>
		/// <param name="component">The IChartcomponent that it is attached too</param>
		public AreaChartAppearance( IChartComponent component ) : base ( component ) 
		{
			// The text collection gets this appearance as its owner, unlike the line and empty
			// collections, which get the component.
			this.chartTextAppearance = new ChartTextCollection( this );

			this._LineAppearances = new LineAppearanceCollection( component );
			this._EmptyStyles = new EmptyAppearanceCollection( component );
		}
		#endregion constructors 

		#region Public Properties

		/// <summary>
		/// The Line Thickness for all the lines in the Area  Chart
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_0")] 
		public int LineThickness
		{
			get
			{
				return this.lineThickness;
			}

			set
			{
				// Rejects thickness outside 0 to 100 before storing, so an invalid value never
				// reaches the field.
				this.ValidatePropertyInt("LineThickness", value, 0, 100);
				this.lineThickness = value;
				this.UpdateAll( false, true);
			}
		}

		/// <summary>
		/// Checks to if the property LineThickness should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeLineThickness()
		{
			// The literal 2 must match the field initializer and ResetLineThickness.
			return this.lineThickness != 2;
		}

		/// <summary>
		///  Resets the property LineThickness tot its default value. Used by the Designer.
		/// </summary>
		public void ResetLineThickness()
		{
			LineThickness = 2; 
		}

		/// <summary>
		/// The Line Cap Style for the Starting points of the lines in the Area  Chart
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_1")] 
		public LineCapStyle LineStartCapStyle
		{
			get
			{
				return this.startStyle;
			}

			set
			{
				this.startStyle = value;
				this.UpdateAll( false, true);
			
			}
		}

		/// <summary>
		/// Checks to if the property LineStartCapStyle should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeLineStartCapStyle()
		{
			return this.startStyle != LineCapStyle.DiamondAnchor;
		}

		/// <summary>
		///  Resets the property LineStartCapStyle tot its default value. Used by the Designer.
		/// </summary>
		public void ResetLineStartCapStyle()
		{
			LineStartCapStyle = LineCapStyle.DiamondAnchor; 
		}

		/// <summary>
		/// The Line Cap Style for the Ends of the lines in the Area  Chart
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_2")] 
		public LineCapStyle LineEndCapStyle
		{
			get
			{
				return this.endStyle;
			}

			set
			{
				this.endStyle = value;
				this.UpdateAll( false, true);
			}
		}

		/// <summary>
		/// Checks to if the property LineEndCapStyle should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeLineEndCapStyle()
		{
			return this.endStyle != LineCapStyle.DiamondAnchor;
		}

		/// <summary>
		///  Resets the property LineEndCapStyle tot its default value. Used by the Designer.
		/// </summary>
		public void ResetLineEndCapStyle()
		{
			LineEndCapStyle = LineCapStyle.DiamondAnchor; 
		}

		/// <summary>
		/// The Line Draw Style for all the lines in the Area  Chart.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_3")] 
		public LineDrawStyle LineDrawStyle
		{
			get
			{
				return this.drawStyle;
			}

			set
			{
				this.drawStyle = value;
				this.UpdateAll( false, true);
			}
		}

		/// <summary>
		/// Checks to if the property LineDrawStyle should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeDrawStyle()
		{
			// This serializer and its reset use the name DrawStyle rather than the property name
			// LineDrawStyle.
			return this.drawStyle != LineDrawStyle.Solid;
		}

		/// <summary>
		///  Resets the property LineDrawStyle tot its default value. Used by the Designer.
		/// </summary>
		public void ResetDrawStyle()
		{
			LineDrawStyle = LineDrawStyle.Solid; 
		}

		/// <summary>
		/// Indicates if Anchors should be drawn on corners of this lines
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_4")] 
		public bool MidPointAnchors
		{
			get
			{
				return this.midPointAnchors;
			}

			set
			{
				this.midPointAnchors = value;
				this.UpdateAll( false, true);
			}
		}

		/// <summary>
		/// Checks to if the property MidPointAnchors should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeMidPointAnchors()
		{
			bool defaultValue = true;
			return this.midPointAnchors != defaultValue;
		}
		/// <summary>
		///  Resets the property MidPointAnchors tot its default value. Used by the Designer.
		/// </summary>
		public void ResetMidPointAnchors()
		{
			MidPointAnchors = true; 
		}

		/// <summary>
		/// Indicates how nulls should be handled when the Null Handling property is set to DisplayAsProvided. Options are Average,Zero, and Interpolate
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_212")] 
		public Infragistics.UltraChart.Shared.Styles.NullHandling NullHandling
		{
			get
			{
				return this.nullHandling;
			}

			set
			{
				this.nullHandling = value;
				this.UpdateAll( false, true);
			}
		}

		/// <summary>
		/// Checks to if the property NullHandling should be Serialized. Used by the Designer.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeNullHandling()
		{
			return this.nullHandling != Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
		}
		/// <summary>
		///  Resets the property NullHandling tot its default value. Used by the Designer.
		/// </summary>
		public void ResetNullHandling()
		{
			// This reset writes the field directly, so unlike the other resets it does not call
			// UpdateAll.
			this.nullHandling = Infragistics.UltraChart.Shared.Styles.NullHandling.Zero;
		}



		/// <summary>
		/// Returns a reference to the ChartTextAppearnace collectino associated with this type.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_283") ]
		public ChartTextCollection ChartText
		{
			get
			{
				return this.chartTextAppearance;
			}
		}

		/// <summary>
		/// Used to determine if serialization should occur on the ChartText property.
		/// If the collection does not contain any ChartText objects then we do not
		/// need to serialize this value.
		/// </summary>
		protected bool ShouldSerializeChartText()
		{
			if ( this.chartTextAppearance.Count > 0 )
				return true;
			else
				return false;
		}


		/// <summary>
		/// Resets the aap chart text collection of this property.
		/// </summary>
		public void ResetChartText()
		{
			this.chartTextAppearance.Clear();
			// The owner is set again after clearing so the collection still refers back to this
			// appearance.
			this.chartTextAppearance.cApp = this;
			UpdateAll( false, true );
		}

		/// <summary>
		/// Checks to see if any of the properties of AreaAppearance should be serialized.
		/// </summary>
		/// <returns>A boolean indicating if the state of the AreaAppearance.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool ShouldSerialize()
		{
			// The appearance is serialized if any single member differs from its default or any
			// collection is non-empty.
			return ShouldSerializeLineAppearances()
			|| ShouldSerializeEmptyStyles()
			|| ShouldSerializeTreatDateTimeAsString()
			|| ShouldSerializeDrawStyle()
			|| ShouldSerializeLineEndCapStyle()
			|| ShouldSerializeLineStartCapStyle()
			|| ShouldSerializeLineThickness()
			|| ShouldSerializeMidPointAnchors()
			|| ShouldSerializeNullHandling()
			|| ShouldSerializeChartText();
		}
		#endregion

		#region public methods 



		/// <summary>
		/// Do/Don't convert date time values to string values.
		/// e.g. because of this property, dates within a chart
		/// will not have times associated with them. In other words,
		/// when this property is set to true, the times will always 
		/// be 12:00:00.000.
		/// </summary>
		[Infragistics.UltraChart.Resources.Editor.CompositeChartBrowsable(false)]
		[DefaultValue( true )]
		[PersistenceMode( PersistenceMode.Attribute )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		public virtual bool TreatDateTimeAsString
		{
			get
			{ 
				return _TreatDateTimeAsString;
			}
			set
			{ 
				_TreatDateTimeAsString = value;
				// In design mode the demo data is rebuilt so the designer reflects the new date
				// handling.
				if ( this.component != null && this.component.IsDesignMode() )
				{
					this.component.ResetDemoData();
				}

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Resets the property 'TreatDateTimeAsString' to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public void ResetTreatDateTimeAsString()
		{
			TreatDateTimeAsString = true;
		}
		/// <summary>
		/// This function returns true if the value of the property
		/// 'TreatDateTimeAsString' differs from its default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTreatDateTimeAsString() 
		{
			return TreatDateTimeAsString == false ? true : false;
		}
		#endregion public methods 

		#region SetComponent
		/// <summary>
		/// Sets the component for this ChartAppearance and its children.
		/// </summary>
		/// <param name="component"></param>
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );

			this.LineAppearances.SetComponent( component );

			
			this.EmptyStyles.SetComponent( component );
			

			// Attaching to a design-mode component rebuilds its demo data after the child
			// collections are given the component.
			if ( component != null && component.IsDesignMode() )
			{
				component.ResetDemoData();
			}
			
		}
		#endregion SetComponent

		#region LineAppearance

		/// <summary>
		/// Gets the collection of LineAppearances used by the lines of this chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_20063_03")]
		public virtual LineAppearanceCollection LineAppearances
		{
			get
            {
				return this._LineAppearances;
			}
		}

				
		/// <summary>
		/// Used to determine if the values of the LineAppearance property should be serialized.
		/// </summary>
		/// <returns>True if the values of the LineAppearance property differ from their default values.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeLineAppearances( )
		{
			return this.LineAppearances.Count > 0;
		}
				     
		/// <summary>
		/// Used to reset the the value of the LineAppearances property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetLineAppearances( ) 
		{
			this.LineAppearances.Clear();
		}

				
		#endregion
			
		#region EmptyAppearance

		/// <summary>
		/// Appearance used by special datapoints in the chart that are either empty or null.
		/// </summary>
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_20063_02")]
		public virtual EmptyAppearanceCollection EmptyStyles
		{
			get
            {
				return this._EmptyStyles;
			}
		}

					
		/// <summary>
		/// Used to determine if the values of the EmptyAppearance property should be serialized.
		/// </summary>
		/// <returns>True if the values of the EmptyAppearance property differ from their default values.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeEmptyStyles( )
		{
			return this.EmptyStyles.Count > 0;
		}
			     
		/// <summary>
		/// Used to reset the the value of the EmptyAppearance property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetEmptyStyles( ) 
		{
	
			this.EmptyStyles.Clear();
	
			
		}
		
		#endregion
	}
}
