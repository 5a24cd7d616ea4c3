/*
 * Holds four integer edge offsets that can be built empty, from values or from another instance,
 * and compares two instances by all four values.
 */
#region Using directives


#endregion // Using directives

namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>
	/// Class Margins
	/// </summary>
	public class Margins
	{
		#region Class Margins

		#region Member Variables

		private int top;
		private int left;
		private int right;
		private int bottom;

		#endregion Member Variables

		#region Constructors

		public Margins()
		{
		}

		/// <summary>
		/// Parameter order is top, left, right, bottom; new Margins(1, 2, 3, 4) gives Left 2 and
		/// Right 3.
		/// </summary>
		public Margins(int top, int left, int right, int bottom)
		{
			this.top	= top;
			this.left	= left;
			this.right	= right;
			this.bottom	= bottom;
		}

		/// <summary>
		/// Copies the four values, so later changes to either instance leave the other unchanged; a
		/// null argument throws.
		/// </summary>
		public Margins(Margins m)
		{
			this.top	= m.Top;
			this.left	= m.Left;
			this.right	= m.Right;
			this.bottom = m.Bottom;
		}

		#endregion Constructors

		#region Properties

		public int Top
		{
			get { return this.top; }
			set { this.top = value; }
		}

		public int Left
		{
			get { return this.left; }
			set { this.left = value; }
		}

		public int Right
		{
			get { return this.right; }
			set { this.right = value; }
		}

		public int Bottom
		{
			get { return this.bottom; }
			set { this.bottom = value; }
		}

		#endregion Properties

		#region Methods

		public override bool Equals(object o)
		{
			// Null or any non-Margins object yields false.
			Margins m = o as Margins;
			if (m == null)
				return false;

			return (m.Top == this.Top &&
				m.Left == this.Left &&
				m.Right == this.Right &&
				m.Bottom == this.Bottom);
		}

		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		#endregion Methods

		#endregion Class Margins
	}
}
