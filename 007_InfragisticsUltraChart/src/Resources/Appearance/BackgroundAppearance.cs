using Infragistics.UltraChart.Shared.Styles;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Infragistics.UltraChart.Resources.Appearance
{
	#region BackgroundAppearance
	/// <summary>
	/// The BackgroundAppearance object is used to affect the color of the background of a ChartLayer.
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// This appearance class is used by the ChartLayer to affect its background color.
	/// In addition, there is a singleton instance of this class that can be used to affect the color of
	/// the chart background, the area before the first chart layer.
	/// </p>
	/// </remarks>
	public class BackgroundAppearance : ChartAppearance
	{
		#region Private Variables
		/// <summary>
		/// The default colour must match the one checked in ShouldSerializeColor and restored by
		/// ResetColor.
		/// </summary>
		Color backColor = DefaultConstants.D_TitleLayerBackgroundColor;
		string backImagePath = string.Empty;
		bool backImageTile = false;
		#endregion


		#region Constructors
		/// <summary>
		/// Creates a new instance of the BackgroundAppearance class
		/// </summary>
		public BackgroundAppearance()
			:
			base()
		{
		}

		/// <summary>
		/// Creates a new instance of the BackgroundAppearance class
		/// </summary>
		public BackgroundAppearance(IChartComponent component)
			:
			base(component)
		{
		}
		#endregion


		#region Color
		/// <summary>
		/// Gets or sets the backcolor.
		/// </summary>
		[LocalizedDescription("SR_33")]
		[NotifyParentProperty( true )]
		public Color Color
		{
			get
			{
				return this.backColor;
			}
			set
			{
				this.backColor = value;
				// Colour changes notify with false as first flag, unlike margin Value which passes
				// true.
				this.UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Serializer for the backcolor.
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeColor()
		{
			return ( this.Color != DefaultConstants.D_TitleLayerBackgroundColor );
		}

		/// <summary>
		/// Resets the backcolor to their default values.
		/// </summary>
		public void ResetColor()
		{
			this.Color = DefaultConstants.D_TitleLayerBackgroundColor;
		}
		#endregion Color


		#region BackImagePath
		/// <summary>
		/// Gets or sets the BackImagePath.
		/// </summary>
		[LocalizedCategory("SR_32")]
		[LocalizedDescription("SR_34")]
		public string BackImagePath
		{
			get
			{
				return this.backImagePath;
			}
			set
			{
				// The path is stored as given; nothing here checks that it exists.
				this.backImagePath = value;
				this.UpdateAll( false, true );
			}
		}
		#endregion BackImagePath


		#region BackgroundImageTile
		/// <summary>
		/// Gets or sets the BackImageTile.
		/// </summary>
		[LocalizedCategory("SR_32")]
		[LocalizedDescription("SR_35")]
		public bool BackgroundImageTile
		{
			get
			{
				return this.backImageTile;
			}
			set
			{
				this.backImageTile = value;
				// No ShouldSerialize or Reset pair exists for the image properties, so the
				// designer handles them by its own defaults.
				this.UpdateAll( false, true );
			}
		}
		#endregion BackgroundImageTile
	}
	#endregion BackgroundAppearance
}
