using Infragistics.UltraChart.Shared.Styles;
using System.ComponentModel;


namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An appearance class used to affect the appearance of a Bar Chart.
	/// </summary>
	public class BarChart3DAppearance : ChartTypeAppearance
	{
		#region definition
		// Variables/Constructors
		private int bar_spacing = 0;
		/// <summary>
		/// Zero is the default; ShouldSerializeNullHandling and ResetNullHandling must use the same
		/// value.
		/// </summary>
		private NullHandling nullHandling = NullHandling.Zero;
		#endregion //definition

		#region Constructors
		
		/// <summary>
		/// Creates a new instance of the BarChart3DAppearance class.
		/// </summary>
		public BarChart3DAppearance() : base() { }

		/// <summary>
		/// Creates a new instance of the BarChart3DAppearance class.
		/// </summary>
		public BarChart3DAppearance( IChartComponent component ) : base( component ) { }
		#endregion //Constructors

		#region Properties

		#region BarSpacing

		/// <summary>
		/// Gets or sets the percentage of space between two bars.
		/// </summary>
		[LocalizedDescription("SR_36")]
		[NotifyParentProperty( true )]
		public int BarSpacing
		{
			get
			{
				return this.bar_spacing;
			}
			set
			{
				// Values outside 0 to 20 are rejected here before being stored.
				this.ValidatePropertyInt("BarSpacing", value, 0, 20);
				this.bar_spacing = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Serializer for the BarSpacing property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeBarSpacing()
		{
			return ( this.bar_spacing != 0 );
		}

		/// <summary>
		/// Resets the bar spacing to their default values.
		/// </summary>
		public void ResetBarSpacing()
		{
			this.BarSpacing = 0;
		}

		#endregion // BarSpacing

		#region NullHandling

		/// <summary>
		/// Gets or sets the treatment of null-values in the data.
		/// </summary>
		[LocalizedDescription("SR_278")]
		[NotifyParentProperty( true )]
		public NullHandling NullHandling
		{
			get
			{
				return this.nullHandling;
			}
			set
			{
				this.nullHandling = value;
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Serializer for the NullHandling property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeNullHandling()
		{
			return ( this.nullHandling != NullHandling.Zero );
		}

		/// <summary>
		/// Resets the null handling to its default value.
		/// </summary>
		public void ResetNullHandling()
		{
			// The field is set directly, so unlike the setter no update is raised and the chart is
			// not redrawn by the reset.
			this.nullHandling = NullHandling.Zero;
		}
		#endregion //NullHandling

		#endregion //Properties

		#region ShouldSerialize

		/// <summary>
		/// Determines if the appearance or any children have values which should be serialized.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override bool ShouldSerialize()
		{
			// The base ShouldSerialize is not consulted, so only bar spacing and null handling
			// decide whether this appearance is saved.
			return this.ShouldSerializeBarSpacing() || this.ShouldSerializeNullHandling();
		}



		#endregion
	}
}
