using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Allows browsing the field in the property editor for a specific LocationOffsetMode.
	/// <p class="body">Usage:</p>
	/// <code>BrowsableForOffsetMode(LocationOffsetMode.Manual)</code>
	/// <p class="body">
	/// Will display the decorated member in the editor when the user has specified that the 
	/// LocationOffsetMode is LocationOffsetMode.Manual.
	/// </p>
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.All)]
	public class BrowsableForOffsetModeAttribute : ConditionallyBrowsableAttributeBitwise
	{		
		/// <summary>
		/// Construct the attribute
		/// </summary>
		/// <param name="offsetMode">The LocationOffsetMode to allow display for.</param>
		public BrowsableForOffsetModeAttribute( LocationOffsetMode offsetMode )
		{
			this.Value = offsetMode;
		}

		/// <summary>
		/// Both modes combined, so the default overlaps with either mode in the bitwise test.
		/// </summary>
		static BrowsableForOffsetModeAttribute _Default = new BrowsableForOffsetModeAttribute( LocationOffsetMode.Automatic | LocationOffsetMode.Manual );

		/// <summary>
		/// Specifies the default, which allows all offset modes.
		/// </summary>
		public static BrowsableForOffsetModeAttribute Default
		{
			get { return _Default; }
		}

		/// <summary>
		/// DefaultValue to determine if attribute is a default setting.
		/// </summary>
		public override ConditionallyBrowsableAttribute DefaultValue
		{
            get { return Default; }
		}
	}
}
