using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// Allows browsing the field in the property editor for a specific PaintElementType.
	/// <p class="body">Usage:</p>
	/// <code>BrowsableForPaintElementType(PaintElementType.SolidFill)</code>
	/// <p class="body">
	/// Will display the decorated member in the editor when the user has specified that the 
	/// PaintElementType of PaintElement is PaintElementType.SolidFill.
	/// </p>
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.All)]
	public class BrowsableForPaintElementTypeAttribute : ConditionallyBrowsableAttributeBitwise
	{		
		/// <summary>
		/// Construct the attribute
		/// </summary>
		/// <param name="paintElementType">The PaintElementType to allow display for.</param>
		public BrowsableForPaintElementTypeAttribute( PaintElementType paintElementType )
		{
			this.Value = paintElementType;
		}

		/// <summary>
		/// Every listed fill type combined, so the default overlaps with any one of them.
		/// </summary>
		static BrowsableForPaintElementTypeAttribute _Default = new BrowsableForPaintElementTypeAttribute( PaintElementType.SolidFill | PaintElementType.Hatch | PaintElementType.Gradient | PaintElementType.Image | PaintElementType.Texture | PaintElementType.CustomBrush );

		/// <summary>
		/// Specifies the default, which allows all paint element types.
		/// </summary>
		public static BrowsableForPaintElementTypeAttribute Default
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
