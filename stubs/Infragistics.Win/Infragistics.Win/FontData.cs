// Stand-in for Infragistics.Win.FontData (vendor base library, not in the tree): only the members this tree calls.
using System;

namespace Infragistics.Win
{
	/// <summary>Font settings of an appearance; unset values fall back to the control's font. Tells its listeners of each change.</summary>
	[Serializable]
	public class FontData : Infragistics.Shared.SubObjectBase
	{
		private string name;
		private float sizeInPoints;
		private DefaultableBoolean bold, italic, strikeout;

		public string Name { get { return name; } set { name = value; NotifyPropChange(AppearancePropFlags.FontData); } }
		public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; NotifyPropChange(AppearancePropFlags.FontData); } }
		public DefaultableBoolean Bold { get { return bold; } set { bold = value; NotifyPropChange(AppearancePropFlags.FontData); } }
		public DefaultableBoolean Italic { get { return italic; } set { italic = value; NotifyPropChange(AppearancePropFlags.FontData); } }
		public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; NotifyPropChange(AppearancePropFlags.FontData); } }

		public string BoldAsString
		{
			get { return bold.ToString(); }
			set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); }
		}

		/// <summary>Number of settings that differ from the default (0 when nothing is set).</summary>
		public int NonDefaultSettings
		{
			get
			{
				int n = 0;
				if (!string.IsNullOrEmpty(name)) n++;
				if (sizeInPoints != 0) n++;
				if (bold != DefaultableBoolean.Default) n++;
				if (italic != DefaultableBoolean.Default) n++;
				if (strikeout != DefaultableBoolean.Default) n++;
				return n;
			}
		}

		public void Reset()
		{
			name = null;
			sizeInPoints = 0;
			bold = italic = strikeout = DefaultableBoolean.Default;
			NotifyPropChange(AppearancePropFlags.FontData);
		}

		/// <summary>Creates the font these settings give over a base font (null when nothing is set).</summary>
		public System.Drawing.Font CreateFont(System.Drawing.Font baseFont)
		{
			if (NonDefaultSettings == 0 || baseFont == null)
				return null;
			System.Drawing.FontStyle style = baseFont.Style;
			style = Apply(style, System.Drawing.FontStyle.Bold, bold);
			style = Apply(style, System.Drawing.FontStyle.Italic, italic);
			style = Apply(style, System.Drawing.FontStyle.Strikeout, strikeout);
			return new System.Drawing.Font(string.IsNullOrEmpty(name) ? baseFont.Name : name, sizeInPoints != 0 ? sizeInPoints : baseFont.SizeInPoints, style);
		}

		private static System.Drawing.FontStyle Apply(System.Drawing.FontStyle style, System.Drawing.FontStyle flag, DefaultableBoolean value)
		{
			if (value == DefaultableBoolean.True) return style | flag;
			if (value == DefaultableBoolean.False) return style & ~flag;
			return style;
		}
	}
}
