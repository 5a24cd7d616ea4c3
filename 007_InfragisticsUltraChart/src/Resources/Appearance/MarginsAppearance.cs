/*
 * Exposes the four edges of a Margins value as separate integer properties for a chart appearance.
 * Each setter writes into the private Margins instance and then calls UpdateParentProperty, so a
 * change made in code or in a property grid reaches the owning appearance. The ShouldSerialize and
 * Reset pairs compare each edge against the title margin defaults in DefaultConstants. This lets
 * the designer persist only the edges that differ, and restore them one at a time.
 */
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;
using System.Runtime.Serialization.Formatters.Binary;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Layers;

namespace Infragistics.UltraChart.Resources.Appearance
{
	public class MarginsAppearance : AppearanceHelper
	{

		/// <summary>
		/// Starts with all four edges at zero. No parent is passed to the base constructor.
		/// </summary>
		public MarginsAppearance()
		{
			this.margins = new Infragistics.UltraChart.Shared.Styles.Margins( 0, 0, 0, 0 );
		}

		
		/// <summary>
		/// Used when a parent appearance owns these margins, with property naming the parent's
		/// member for the base class. A new Margins is built from the one given, and later edits go
		/// to that new instance.
		/// </summary>
		internal MarginsAppearance( ChartAppearance parent, string property, Infragistics.UltraChart.Shared.Styles.Margins margins )
			: base( parent, property )
		{
			this.margins = new Infragistics.UltraChart.Shared.Styles.Margins( margins );
		}

		private Infragistics.UltraChart.Shared.Styles.Margins margins;

		/// <summary>
		/// Determines the Top edge of the visual element
		/// </summary>
		[LocalizedDescription("SR_95")]
		[NotifyParentProperty(true)]
		public int Top
		{
			get { return this.margins.Top; }
			// The field is written before UpdateParentProperty runs, so the parent sees the new
			// value when it is notified.
			set { this.margins.Top = value; this.UpdateParentProperty( ); }
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeTop( )
		{
			// Only a Top that differs from the title default is written out by the designer.
			return this.margins.Top != DefaultConstants.D_TitleMargins.Top;
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetTop( )
		{
			// Goes through the Top setter rather than the field, so a reset also notifies the
			// parent.
			this.Top = DefaultConstants.D_TitleMargins.Top;
		}

		/// <summary>
		/// Determines the Left edge of the visual element
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_96")]
		public int Left
		{
			get { return this.margins.Left; }
			set { this.margins.Left = value; this.UpdateParentProperty( ); }
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeLeft( )
		{
			return this.margins.Left != DefaultConstants.D_TitleMargins.Left;
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetLeft( )
		{
			this.Left = DefaultConstants.D_TitleMargins.Left;
		}


		/// <summary>
		/// Determines the Right edge of the visual element
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_97")]
		public int Right
		{
			get { return this.margins.Right; }
			set { this.margins.Right = value; this.UpdateParentProperty( ); }
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeRight( )
		{
			return this.margins.Right != DefaultConstants.D_TitleMargins.Right;
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetRight( )
		{
			this.Right = DefaultConstants.D_TitleMargins.Right;
		}

		/// <summary>
		/// Determines the Bottom edge of the visual element
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_98")]
		public int Bottom
		{
			get { return this.margins.Bottom; }
			set { this.margins.Bottom = value; this.UpdateParentProperty( ); }
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeBottom( )
		{
			return this.margins.Bottom != DefaultConstants.D_TitleMargins.Bottom;
		}
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetBottom( )
		{
			this.Bottom = DefaultConstants.D_TitleMargins.Bottom;
		}


		/// <summary>
		/// Edges appear in Top, Left, Right, Bottom order. For example, Top 1, Left 2, Right 3,
		/// Bottom 4 gives "(1 2 3 4)".
		/// </summary>
		public override string ToString( )
		{
			return "("
				+ this.margins.Top.ToString( ) + " "
				+ this.margins.Left.ToString( ) + " "
				+ this.margins.Right.ToString( ) + " "
				+ this.margins.Bottom.ToString( ) + ")";
		}
	}
}
