using System.Collections;
using System.Drawing;

namespace Infragistics.UltraChart.Render.Flash
{
	/// <summary>The field types of the Flash file format.</summary>
	internal enum FieldType
	{
		UI8,
		UI16,
		UI32,
		SBN,
		UBN,
		FBN,
		RGB,
		RGBA,
	}

	/// <summary>
	/// One field of a Flash record as bytes: whole little-endian bytes for the byte-aligned types,
	/// or a bit field of Size bits, high bits first, whose first byte holds the odd bits.
	/// </summary>
	internal class BasicType
	{
		private readonly ArrayList bytes = new ArrayList();

		public ArrayList ByteArray { get { return this.bytes; } }

		/// <summary>The number of bits the field takes.</summary>
		public int Size { get; private set; }

		/// <summary>True when the field starts on a byte boundary.</summary>
		public bool Aligned { get; private set; }

		/// <summary>Makes this an empty field that only aligns what follows to a byte boundary.</summary>
		public void SetAligned()
		{
			this.Aligned = true;
			this.Size = 0;
			this.bytes.Clear();
		}

		public void Set(FieldType type, long val)
		{
			int count = type == FieldType.UI32 ? 4 : type == FieldType.UI16 ? 2 : 1;
			this.Aligned = true;
			this.Size = count * 8;
			this.bytes.Clear();
			for (int i = 0; i < count; i++)
				this.bytes.Add((byte)((val >> (8 * i)) & 0xFF));
		}

		public void Set(FieldType type, long val, int bitsNum)
		{
			this.Aligned = false;
			this.Size = bitsNum;
			this.bytes.Clear();
			if (bitsNum <= 0)
				return;
			long masked = bitsNum >= 64 ? val : val & ((1L << bitsNum) - 1);
			int count = (bitsNum + 7) / 8;
			for (int i = count - 1; i >= 0; i--)
				this.bytes.Add((byte)((masked >> (8 * i)) & 0xFF));
		}

		/// <summary>A fixed-point (16.16) bit field.</summary>
		public void Set(FieldType type, float val, int numOfBits)
		{
			this.Set(FieldType.SBN, (long)(val * 65536f), numOfBits);
		}

		public void Set(FieldType type, Color val)
		{
			this.Aligned = true;
			this.bytes.Clear();
			this.bytes.Add(val.R);
			this.bytes.Add(val.G);
			this.bytes.Add(val.B);
			if (type == FieldType.RGBA)
				this.bytes.Add(val.A);
			this.Size = this.bytes.Count * 8;
		}
	}
}
