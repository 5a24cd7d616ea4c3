#region Using directives

using System;
using System.ComponentModel;
using System.Drawing.Design;


//importing Infragistics UltraChart enumerations
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
#endregion
namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// Specifies line style for axis' start and end, gridlines
	/// and other possible areas of the chart.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class LineStyle : AppearanceHelper, ICloneable
	{
		private LineCapStyle startStyle = LineCapStyle.NoAnchor;
		private LineCapStyle endStyle = LineCapStyle.NoAnchor;
		private LineDrawStyle drawStyle = LineDrawStyle.Solid;
		private bool midPointAnchors = false;

		public LineStyle()
		{
		}

		/// <summary>
		/// Constructor for the LineStyle class.
		/// </summary>
		/// <param name="parent">Parent appearance object with which this object will be associated.</param>
		/// <param name="propertyName">Name of the property this object will represent on the parent.</param>
		/// <param name="component">DLL Component object which this style will be assigned to.</param>
		public LineStyle( ChartAppearance parent, string propertyName, Infragistics.UltraChart.Resources.IChartComponent component ) : base( parent, propertyName, component )
		{
		}

		/// <summary>
		/// Copies the state of another object into this object.
		/// </summary>
		/// <param name="copy">Source object to make the copy from.</param>
		public LineStyle( LineStyle copy )
		{
			// The parent, property name and component from the base are not copied, only the four
			// style values.
			startStyle = copy.startStyle;
			endStyle = copy.endStyle;
			drawStyle = copy.drawStyle;
			midPointAnchors = copy.midPointAnchors;
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="startStyle">The cap style used at the start of the line.</param>
		/// <param name="endStyle">The cap style used at the end of the line.</param>
		/// <param name="drawStyle">The style of line drawn.</param>
		public LineStyle ( LineCapStyle startStyle, LineCapStyle endStyle, LineDrawStyle drawStyle )
		{
			// MidPointAnchors keeps its default of false.
			this.startStyle = startStyle;
			this.endStyle = endStyle;
			this.drawStyle = drawStyle;
		}

		#region Properties

		/// <summary>
		/// Gets or sets the cap style at the start of the line.
		/// </summary>
		[LocalizedDescription("SR_340")]
		[NotifyParentProperty(true)]
		[DefaultValue(LineCapStyle.NoAnchor)]
		public LineCapStyle StartStyle
		{
			get
			{
				return startStyle;
			}
			set
			{
				startStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual void ResetStartStyle()
		{
			StartStyle = LineCapStyle.NoAnchor;
		}

		/// <summary>
		/// Gets or sets the cap style at the end of the line.
		/// </summary>
		[LocalizedDescription("SR_341")]
		[NotifyParentProperty(true)]
		[DefaultValue(LineCapStyle.NoAnchor)]
		public LineCapStyle EndStyle
		{
			get
			{
				return endStyle;
			}
			set
			{
				endStyle = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual void ResetEndStyle()
		{
			EndStyle = LineCapStyle.NoAnchor;
		}

		/// <summary>
		/// Gets or sets the draw style of the line.
		/// </summary>
		[LocalizedDescription("SR_342")]
		[NotifyParentProperty(true)]
		[DefaultValue(LineDrawStyle.Solid)]
		[Editor("Infragistics.UltraChart.Resources.Editor.LineStyleEditor, Infragistics.Win.UltraChart.v7.1.Design, Version=7.1.20071.1059, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(UITypeEditor))]
		public LineDrawStyle DrawStyle
		{
			get
			{
				return drawStyle;
			}
			set
			{
				drawStyle = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Protected, unlike ResetStartStyle and ResetEndStyle, yet still reachable through Reset.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected virtual void ResetDrawStyle()
		{
			DrawStyle = LineDrawStyle.Solid;
		}

		/// <summary>
		/// Determines whether the line will be drawn with anchors in the middle.
		/// </summary>
		[LocalizedDescription("SR_343")]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		public bool MidPointAnchors
		{
			get
			{
				return midPointAnchors;
			}
			set
			{
				midPointAnchors = value;
				UpdateAll(false, true);
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]	
		protected virtual void ResetMidPointAnchors()
		{
			MidPointAnchors = false;
		}

		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Makes a copy of the current object and returns it.
		/// </summary>
		/// <returns>Copy of the current object.</returns>
		public LineStyle Clone()
		{
			// The new instance is built with the parameterless constructor, so it has no parent
			// association.
			LineStyle newLineStyle = new LineStyle();
			
			newLineStyle.DrawStyle					= this.DrawStyle			;
			newLineStyle.EndStyle					= this.EndStyle				;
			newLineStyle.MidPointAnchors			= this.MidPointAnchors		;
			newLineStyle.StartStyle					= this.StartStyle			;

			return newLineStyle;
		}

		#endregion

		#region ShouldSerialize and Reset methods

		
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual bool ShouldSerialize()
		{
			// The defaults come from a freshly built LineStyle, so they follow the field
			// initializers.
			return !this.Match( new LineStyle() );
		}

		
		[EditorBrowsable( EditorBrowsableState.Never )]	
		public virtual void Reset()
		{
			ResetDrawStyle();
			ResetEndStyle();
			ResetMidPointAnchors();
			ResetStartStyle();
		}

		/// <summary>
		/// Determines if this Instance's Property Values Match that of Argument
		/// </summary>
		/// <param name="styleB"></param>
		/// <returns></returns>
		public bool Match( LineStyle styleB )
		{
			return	styleB != null			&& 
				this.DrawStyle == styleB.DrawStyle							&&
				this.EndStyle == styleB.EndStyle							&&
				this.MidPointAnchors == styleB.MidPointAnchors				&&
				this.StartStyle == styleB.StartStyle						;
		}

		#endregion

		public override string ToString()
		{
			return "LineStyle (" + this.DrawStyle.ToString() + ")";
		}

	}
}
