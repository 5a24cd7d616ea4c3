/*
 * Builds SWF file bytes from ordered lists of typed fields. Each FlashElement collects BasicType
 * values through Set calls, and CompressBytes packs their bits most significant first into bytes.
 * Wherever an aligned marker sits, the partly filled byte is flushed. Composite elements such as
 * Rect, Header and the styles nest by appending other elements' field lists. RecordHeader
 * subclasses add their body fields first; SetRecordHeader then measures the body and puts a tag
 * header in front of it. FlashDocument begins with a Header and a white background record, and
 * GetSize(true) caches the packed bytes so that later output reuses them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Render.Flash
{
	#region FlashElement
	internal class FlashElement
	{
		/// <summary>
		/// The order of this list is the order of the bits in the output.
		/// </summary>
		private ArrayList basicTypes = new ArrayList();

        internal ArrayList BasicTypes
        {
            get { return basicTypes; }
        }

		public FlashElement()
		{}

		/// <summary>
		/// Appends a marker flagged as aligned; when CompressBytes reaches it, the partly filled
		/// byte is flushed so that the next field starts on a byte boundary.
		/// </summary>
		internal void SetAligned()
		{
			BasicType type = new BasicType();
			type.SetAligned();
			this.basicTypes.Add(type);
		}
		/// <summary>
		/// Copies another element's field references onto the end of this list, which is how
		/// elements nest; the source keeps its own list.
		/// </summary>
		internal void Set(FlashElement element)
		{
			foreach(BasicType type in element.BasicTypes)
			{
				this.BasicTypes.Add(type);
			}
		}

		internal void Set(FieldType type, long val)
		{
			BasicType basicType = new BasicType();
			basicType.Set(type, val);
			basicTypes.Add(basicType);
		}

        internal void Set(FieldType type, float val, int numOfBits)
        {
            BasicType basicType = new BasicType();
            basicType.Set(type, val, numOfBits);
            this.basicTypes.Add(basicType);
        }

		internal void Set(FieldType type, Color val)
		{
			BasicType basicType = new BasicType();
			basicType.Set(type, val);
			basicTypes.Add(basicType);
		}
        internal void Set(FieldType type, long val, int bitsNum)
        {
            BasicType basicType = new BasicType();
            basicType.Set(type, val, bitsNum);
            this.basicTypes.Add(basicType);
        }

        internal void Add(ArrayList bytes, ref int position)
        {
            this.CompressBytes(bytes, ref position);
        }

        internal void CompressBytes(ArrayList bytes, ref int position)
        {
			byte[] compressed;
			bool firstByte;
			int numBits;
            // Bytes cached by GetSize(true) are appended as they are, with no packing.
            if(buffer != null)
            {
                bytes.AddRange(buffer);
                return;
            }

            byte first;
			// position counts the bits already used in the partly filled byte first; when resuming
			// mid-byte, packing continues from the list's last byte.
			if(position != 0)
				first = (byte)bytes[bytes.Count-1];
			else
				first = 0;

            foreach(BasicType type in this.basicTypes)
            {
                firstByte = true;
                if (type.Aligned && position!=0)
                {
                    position = 0;
                    bytes.Add(first);
                    first = 0;
                }
                foreach(byte second in type.ByteArray)
                {
					// The first byte of a field carries only its leftover high bits: a 13-bit
					// field stored in two bytes contributes 13 - 8 = 5 bits, then 8 from the next
					// byte.
					numBits = type.Size-((type.ByteArray.Count-1)*8);
                    if(!firstByte)
                        numBits = 8;
                    firstByte = false;

                    compressed = CompressTwoBytes(first, second, ref position, numBits);

                    // Two bytes back means the current byte filled and spilled over: the first
                    // byte is complete, and the second holds the spill unless position wrapped to
                    // 0.
                    if(compressed.Length == 2)
                    {
                        bytes.Add(compressed[0]);
                        if(position == 0)
                        { 
                            bytes.Add(compressed[1]);
                            first = 0;
                        }
                        else
                        {
                            first = compressed[1];
                        }
                    }
                    else if(position==0)
                    {
                        bytes.Add(compressed[0]);
                        first = 0;
                    }
                    else
                    {
                        first = compressed[0];
                    }
                }

            }
		    // A final partial byte is written with its unused low bits left as zeros.
		    if(position  != 0)
			    bytes.Add(first);

        }


        //\Flashes/ --------------------------------------------------------------
        //WARNING: second will be destroyed
	    internal byte[] CompressTwoBytes(byte first, byte second, ref int position, int secondSize)
	    {
		    // Keeps only the low secondSize bits; a size of 5 masks with 255>>3 = 0x1F.
		    second &= (byte)(255>>(8-secondSize));	

		    position = position+secondSize;

		    //whole second byte fits in byteArray
		    if(position==8) 
		    {
			    byte[] bytes = new byte[1];

			    // Exact fit: with position 3 plus 5 bits the total is 8, so second is ORed in
			    // unshifted and position returns to 0.
			    bytes[0] = (byte)((first) | (second >> (position-8)));
			    
			    position = position-8;
			    return bytes;
			    
		    }
		    //first remaining bits spans until the third byte
		    else if(position>8)
		    {
			    byte[] bytes = new byte[2];

			    // Spill: with position 6 and 4 bits, position becomes 10. The top 2 bits go into
			    // first (second >> 2), the low 2 bits go to the top of a new byte (second << 6),
			    // and position is left at 2.
			    bytes[0] = (byte)((first) | (second >> (position-8)));

			    bytes[1] = (byte)(second << (16-position));

			    position = position-8;
			    return bytes;
		    }
		    //part of second byte is in byteArray
		    else
		    {
			    byte[] bytes = new byte[1];

			    // Partial fill: with position 2 and 3 bits, position becomes 5, and second shifts
			    // left by 3 to sit right after the bits already used.
			    bytes[0] = (byte)((first) | (second << (8-position)));

			    return bytes;
		    }

	    }

		//\Flashes/ --------------------------------------------------------------
		internal int GetNumBits(long val, bool signed)
		{
			// Counts bits up to the highest set bit of |val|, plus one sign bit when signed; zero
			// always reports 1. For example, 10000 has top byte 0x27 at shift 8, giving 6 + 8 = 14
			// bits, or 15 signed.
			if(val == 0) return 1;
			if(val<0) val = val*-1;

			byte curByte;

			int numBits = 0;
			for(int i = 0; i < 8; i++)
			{
				int shiftNum = (7-i)*8;
				curByte = (byte)(val >> shiftNum);
				numBits = GetNumBits(curByte);
				if(numBits != 0)
				{ 
					numBits+=shiftNum;
					break;
				}
			}
            if (signed)
				numBits++;
			return numBits;
		}

		//\Flashes/ --------------------------------------------------------------
		internal int GetNumBits(float val)
		{
			// Treats val as 16.16 fixed point: 1.5 becomes 98304 (0x18000), whose top nonzero byte
			// 0x01 sits at shift 16, giving 17 bits plus a sign bit = 18.
			return GetNumBits((long)(int)(val*65536), true);
		}

		//\Flashes/ --------------------------------------------------------------
		private int GetNumBits(byte val)
		{
			// A zero byte returns 0 so that the caller keeps scanning lower bytes.
			if(val==0) return 0;
			else if(val<2) return 1;
			else if(val<4) return 2;
			else if(val<8) return 3;
			else if(val<16) return 4;
			else if(val<32) return 5;
			else if(val<64) return 6;
			else if(val<128) return 7;
			else return 8;
		}


        /// <summary>
        /// While this cache is set, CompressBytes and GetCompressed return it, so fields added
        /// after GetSize(true) are not emitted.
        /// </summary>
        private ArrayList buffer=null;
        protected internal int GetSize(bool storeBuffer)
        {
            ArrayList list = new ArrayList();
            int position= 0;
            // Packs into a fresh list from bit position 0; the count returned is the packed length
            // in bytes.
            this.CompressBytes(list, ref position);

            if(storeBuffer)
                buffer = list;
            else
                buffer = null;
            return list.Count;
        }
        protected internal int GetSize()
        {
            return GetSize(false);
        }


        protected internal ArrayList GetCompressed()
		{
            if(buffer != null)
                return buffer;
            ArrayList list = new ArrayList();
            int position= 0;
            this.CompressBytes(list, ref position);
            return list;
		}
	}
	#endregion
	#region Rect
	internal class Rect : FlashElement
	{
		public Rect()
		{}

		internal void Set(Rectangle rect)
		{
			// Pixels become twips: an X of 5 becomes 100.
			rect.X *=20; //original properties have twips
			rect.Y *=20;
			rect.Width*=20;
			rect.Height*=20;
			
			// One bit width must fit all four values. For 0,0,500,500 the values scale to 0 and
			// 10000; 10000 needs 15 signed bits, so 15 goes into the 5-bit count field.
			int maxBitCount = GetNumBits(rect.X, true);
			
			maxBitCount = Math.Max(GetNumBits(rect.Y, true), maxBitCount);
			maxBitCount = Math.Max(GetNumBits(rect.X + rect.Width, true), maxBitCount);
			maxBitCount = Math.Max(GetNumBits(rect.Y + rect.Height, true), maxBitCount);

			Set(FieldType.UBN, maxBitCount, 5);

			// Written in the order Xmin, Xmax, Ymin, Ymax, then aligned to a byte boundary.
			Set(FieldType.SBN, rect.X, maxBitCount);
			Set(FieldType.SBN, rect.X+rect.Width, maxBitCount);
			Set(FieldType.SBN, rect.Y, maxBitCount);
			Set(FieldType.SBN, rect.Y+rect.Height, maxBitCount);
			SetAligned();
		}

		internal void Set(RectangleF rectF)
		{
			Rectangle rect = new Rectangle();

			// Fractions are truncated after scaling: 2.37 becomes (int)47.4 = 47 twips.
			rect.X = (int)(rectF.X*20);
			rect.Y = (int)(rectF.Y*20);
			rect.Width = (int)(rectF.Width*20);
			rect.Height = (int)(rectF.Height*20);

			int maxBitCount = GetNumBits(rect.X, true);
			
			maxBitCount = Math.Max(GetNumBits(rect.Y, true), maxBitCount);
			maxBitCount = Math.Max(GetNumBits(rect.X + rect.Width, true), maxBitCount);
			maxBitCount = Math.Max(GetNumBits(rect.Y + rect.Height, true), maxBitCount);

			Set(FieldType.UBN, maxBitCount, 5);

			Set(FieldType.SBN, rect.X, maxBitCount);
			Set(FieldType.SBN, rect.X+rect.Width, maxBitCount);
			Set(FieldType.SBN, rect.Y, maxBitCount);
			Set(FieldType.SBN, rect.Y+rect.Height, maxBitCount);
			SetAligned();
		}

	}
	#endregion
	#region Muj vlastni.
	internal class FlashDocument : FlashElement
	{
        private int shapeID = 0;
        internal int ShapeID { get { return shapeID; } set { shapeID = value; } }

        private FlashContainer flashContainer = null;
        internal FlashContainer FlashContainer { get { return flashContainer; } set { flashContainer = value; } }

        public FlashDocument()
		{}
        internal void Set(int width, int height)
        {
            Header header = new Header();
            header.Set(width, height, 0);

            // Later records are appended after the header and the background record.
            this.Set(header);

			BackgroundColor color = new BackgroundColor();
			color.Set(System.Drawing.Color.White);
			this.Set(color);
        }
	}
    #endregion


    #region Header
    internal class Header : FlashElement
    {
        public Header()
        {
        }

        internal void Set(int width, int height, long size)
        {
            Set(FieldType.UI8, 70);//F
            Set(FieldType.UI8, 87);//W
            Set(FieldType.UI8, 83);//S
            Set(FieldType.UI8, 6);

//SWF does not contain compressed data
			Set(FieldType.UI32, size);

			//Frame size
			Rect rect = new Rect();
			// The frame rectangle starts at byte 8, after the four UI8 bytes and the UI32 size;
			// CloseFile writes the measured total size into bytes 4 to 7.
			rect.Set(new Rectangle(0, 0, width, height));
			Set(rect);

			//frame rate in low, hack.
			Set(FieldType.UI8, 0);
			Set(FieldType.UI8, 12);

			//count of Frames
			Set(FieldType.UI16, 1);
			this.SetAligned();
        }
    }
    #endregion


    #region RecordHeader
    internal class RecordHeader : FlashElement
    {
        internal RecordHeader()
        {
        }
		internal void SetRecordHeader(int tag)
		{
			// Must run after all body fields are set, because size is the packed length of the
			// body alone. Bodies up to 62 bytes get a 16-bit header with the size in its low 6
			// bits; 63 or more write 63 there, followed by a UI32 size.
			int size = GetSize();

			FlashElement newHeader = new FlashElement();
			ArrayList bytes = null;
			if(size > 62)
			{
				newHeader.Set(FieldType.UBN, tag, 10);
				newHeader.Set(FieldType.UBN, 63, 6);
				newHeader.Set(FieldType.UI32, size);
			}
			else
			{
				newHeader.Set(FieldType.UBN, tag, 10);
				newHeader.Set(FieldType.UBN, size, 6);
			}

            // Packing yields the 16-bit tag/length high byte first, and the swap puts the low byte
            // first. Tag 9 with size 3 gives 9*64 + 3 = 0x0243, which is stored as 0x43 0x02.
            bytes = newHeader.GetCompressed();
        
            //little endian to big endian
            byte val = (byte)bytes[0];
            bytes[0] = bytes[1];
            bytes[1] = val;

            //create new header
            newHeader.BasicTypes.Clear();
            // Re-adding the bytes as UI8 fields keeps the header byte-sized. The body's fields are
            // then appended, and the combined list replaces this element's body-only list.
            foreach(byte b in bytes)
                newHeader.Set(FieldType.UI8, b);

			//set header
			newHeader.Set(this);

			//clear the object we are trying to store
			this.BasicTypes.Clear();

			//copy header
			this.Set(newHeader);
		}

    }


	internal class BackgroundColor : RecordHeader
	{
        public BackgroundColor()
		{}

		internal void Set(System.Drawing.Color color)
		{
			// The colour is written as RGB, then wrapped in record tag 9.
			this.Set(FieldType.RGB, color);
			this.SetRecordHeader(9);
		}
	}

    internal class EndTag : RecordHeader
    {
        public EndTag()
        {
        }

        internal void Set()
        {
            SetRecordHeader(0);
        }
    }

	internal class ShowFrame : RecordHeader
    {
        public ShowFrame()
        {
        }

        internal void Set()
        {
            SetRecordHeader(1);
        }
    }

	internal class DefineShape3 : RecordHeader
	{
		private ShapeWithStyle shape = new ShapeWithStyle();

        internal ShapeWithStyle Shape { get { return shape; } }

		public DefineShape3()
		{}

		internal void Set(int shapeID, Rectangle boundRect)
		{
			Set(shapeID, new RectangleF(boundRect.X, boundRect.Y, boundRect.Width, boundRect.Height));
		}

		internal void Set(int shapeID, RectangleF boundRect)
		{
			// The body is the shape id, the bounds converted to twips by Rect, then the
			// shape-with-style fields, all wrapped in tag 32.
			Set(FieldType.UI16, shapeID);
			Rect bounds = new Rect();
			bounds.Set(boundRect);
			Set(bounds);

			shape.Set();
			Set(shape);
			this.SetRecordHeader(32);
		}
	}


	internal class FillStyle : FlashElement
	{
		public FillStyle()
		{}

		internal void Set(System.Drawing.Color color)
		{
			// Solid fill: a type byte of 0, then an RGBA colour.
			Set(FieldType.UI8, 0);
			Set(FieldType.RGBA, color);
		}

        internal void Set(int imageID)
        {
            MatrixFlash matrix = new MatrixFlash();
            Matrix mat = new Matrix();
            mat.Scale(19.9F, 19.9F);
            matrix.Set(mat);

			Set(FieldType.UI8, 64);
			Set(FieldType.UI16, imageID);
			Set(matrix);
		}

		internal void Set(GradientStyle gradientStyle, System.Drawing.Color color1, System.Drawing.Color color2, RectangleF rectangle)
		{
            Gradient gradient = new Gradient();
            MatrixFlash matrix = new MatrixFlash();
            Matrix mat = new Matrix();
            // The gradient matrix is centred on the rectangle, then scaled and rotated according
            // to the style.
            mat.Translate(rectangle.X+rectangle.Width/2, rectangle.Y+rectangle.Height/2);

            // (20/32767) scaling factor 
            // 0.0006103702
            float seconnd = 0.0006103702F;
            // Width and height become scale factors: a width of 200 gives 200 * 0.0006103702 ≈
            // 0.122.
            rectangle.Width *= seconnd;
            rectangle.Height *= seconnd;
            
			// Horizontal styles scale by the width. Vertical styles scale by the height and rotate
			// 90 degrees. Diagonal styles and Default scale by the larger side and rotate -45 or
			// 45. Bump styles place color1 at ratio 0x80 between two color2 stops.
			if(gradientStyle == GradientStyle.Horizontal)
			{
				Set(FieldType.UI8, 0x10);//linear gradient

                mat.Scale(rectangle.Width, rectangle.Width);

                gradient.AddGradientRecord(color1, 0);//first =color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
			}
            else if(gradientStyle == GradientStyle.Vertical)
			{
				Set(FieldType.UI8, 0x10);//linear gradien

                mat.Scale(rectangle.Height, rectangle.Height);
                mat.Rotate(90);

                gradient.AddGradientRecord(color1, 0);//first =color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
			}
            else if(gradientStyle == GradientStyle.BackwardDiagonal || gradientStyle == GradientStyle.Default)
            {
                Set(FieldType.UI8, 0x10);//linear gradien

                float width_or_heigth = Math.Max(rectangle.Height, rectangle.Width);
                mat.Scale(width_or_heigth, width_or_heigth);
                mat.Rotate(-45);

                gradient.AddGradientRecord(color1, 0);//first =color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
            }
            else if(gradientStyle == GradientStyle.ForwardDiagonal)
            {
                Set(FieldType.UI8, 0x10);//linear gradien

                float width_or_heigth = Math.Max(rectangle.Height, rectangle.Width);
                mat.Scale(width_or_heigth, width_or_heigth);
                mat.Rotate(45);

                gradient.AddGradientRecord(color1, 0);//first =color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
            }
            else if(gradientStyle == GradientStyle.HorizontalBump)
			{
				Set(FieldType.UI8, 0x10);//linear gradient

                mat.Scale(rectangle.Width, rectangle.Width);

                gradient.AddGradientRecord(color2, 0);//first =color2
                gradient.AddGradientRecord(color1, 0x80);//middle=color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
			}
            else if(gradientStyle == GradientStyle.VerticalBump)
			{
				Set(FieldType.UI8, 0x10);//linear gradient

                mat.Scale(rectangle.Height, rectangle.Height);
                mat.Rotate(90);

                gradient.AddGradientRecord(color2, 0);//first =color2
                gradient.AddGradientRecord(color1, 0x80);//middle=color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
			}
			else
			{
				// Every style not matched above gets a radial gradient scaled by the larger side.
				Set(FieldType.UI8, 0x12);//radial gradient

                float width_or_heigth = Math.Max(rectangle.Height, rectangle.Width);
                mat.Scale(width_or_heigth, width_or_heigth);

                gradient.AddGradientRecord(color1, 0);//first =color1
                gradient.AddGradientRecord(color2, 0xff);//last=color2
			}

            // The fields land in order: type byte, matrix, then the gradient records.
            matrix.Set(mat);

			Set(matrix);

			gradient.Set();
			Set(gradient);
		}
	}

	internal class LineStyle : FlashElement
	{
		public LineStyle()
		{}

        internal void Set(int width, System.Drawing.Color color)
		{
			// A width in pixels becomes twips, so 2 becomes 40.
			Set(FieldType.UI16, width*20);
			Set(FieldType.RGBA, color);
		}
			
	}
	#endregion
}
