using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>
	/// The chart's string and bitmap resources, looked up by key in the resources embedded in this
	/// assembly. A key that is not there comes back as itself (strings) or as null (bitmaps).
	/// </summary>
	internal static class SR
	{
		private const string StringsName = "Infragistics.UltraChart.strings";

		// Null when the assembly carries no string resources.
		private static readonly ResourceManager strings =
			Array.IndexOf(typeof(SR).Assembly.GetManifestResourceNames(), StringsName + ".resources") >= 0
				? new ResourceManager(StringsName, typeof(SR).Assembly)
				: null;

		public static string GetString(string name)
		{
			if (strings == null || name == null)
				return name;
			try
			{
				return strings.GetString(name) ?? name;
			}
			catch (MissingManifestResourceException)
			{
				return name;
			}
		}

		public static Bitmap GetBitmap(string name)
		{
			Stream stream = typeof(SR).Assembly.GetManifestResourceStream(name);
			return stream == null ? null : new Bitmap(stream);
		}
	}

	/// <summary>A description read from the chart's string resources.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool localized;

		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		public override string Description
		{
			get
			{
				if (!this.localized)
				{
					this.localized = true;
					this.DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}

	/// <summary>A category read from the chart's string resources.</summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			return SR.GetString(value);
		}
	}
}
