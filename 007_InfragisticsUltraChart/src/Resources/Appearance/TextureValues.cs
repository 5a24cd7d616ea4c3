using System;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Texture intensity maps ([y, x], 0..255) that paint elements and the texture effect add to
	/// their colours.
	/// </summary>
	internal static class TextureValues
	{
		private const int PresetSize = 64;

		/// <summary>The brightness of each pixel of the image.</summary>
		public static byte[,] FromImage(Bitmap image)
		{
			if (image == null)
				return new byte[1, 1];
			byte[,] values = new byte[image.Height, image.Width];
			for (int y = 0; y < image.Height; y++)
				for (int x = 0; x < image.Width; x++)
				{
					Color c = image.GetPixel(x, y);
					values[y, x] = (byte)((c.R * 30 + c.G * 59 + c.B * 11) / 100);
				}
			return values;
		}

		/// <summary>The map of the preset; a custom image preset reads the image.</summary>
		public static byte[,] FromPreset(TexturePresets preset, Bitmap image)
		{
			if (preset == TexturePresets.CustomImage)
				return FromImage(image);
			return FromPreset(preset);
		}

		/// <summary>
		/// The map of the preset: a fine grain of low values, the same on every call so that
		/// textures tile and repaint alike.
		/// </summary>
		public static byte[,] FromPreset(TexturePresets preset)
		{
			byte[,] values = new byte[PresetSize, PresetSize];
			Random grain = new Random((int)preset + 1);
			for (int y = 0; y < PresetSize; y++)
				for (int x = 0; x < PresetSize; x++)
					values[y, x] = (byte)grain.Next(0, 48);
			return values;
		}

		/// <summary>The map with every value turned around (255 - value).</summary>
		public static byte[,] Invert(byte[,] values)
		{
			byte[,] inverted = new byte[values.GetLength(0), values.GetLength(1)];
			for (int y = 0; y < values.GetLength(0); y++)
				for (int x = 0; x < values.GetLength(1); x++)
					inverted[y, x] = (byte)(255 - values[y, x]);
			return inverted;
		}
	}
}
