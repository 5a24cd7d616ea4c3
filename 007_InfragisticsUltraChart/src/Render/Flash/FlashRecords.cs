/*
 * Serializes chart drawing data into Flash (SWF) record bodies by writing typed fields through the
 * Set overloads inherited from FlashElement and RecordHeader. Byte fields (UI8, UI16, RGBA) and
 * bit fields (UBN unsigned, SBN signed, FBN fixed-point) are appended in the order the format
 * requires. Small elements such as style arrays, edge records and matrices are filled first and
 * then embedded in larger records. ShapeWithStyle, PlaceObject2, DefineButton and DefineJPEG call
 * SetRecordHeader only after their body fields have been written.
 */
namespace Infragistics.UltraChart.Render.Flash
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Collections;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	// ELEMENTS

	internal class FillStyleArray : FlashElement
	{
		private ArrayList fillStyles = new ArrayList();

		internal ArrayList FillStyles
		{
			get
			{
				return this.fillStyles;
			}
		}

		internal void AddFillStyle( FillStyle fillStyle )
		{
			this.fillStyles.Add( fillStyle );
		}

		/// <summary>
		/// The count takes one byte below 255; from 255 up, 255 is written as an escape byte and
		/// the real count follows as UI16, so 300 styles give 255 and then 300. The styles then
		/// follow in the order they were added.
		/// </summary>
		internal void Set()
		{
			if ( this.fillStyles.Count >= 255 )
			{
				Set( FieldType.UI8, 255 );
				Set( FieldType.UI16, this.fillStyles.Count );
			}
			else
			{
				Set( FieldType.UI8, this.fillStyles.Count );
			}
			foreach ( FillStyle fillStyle in this.fillStyles )
			{
				Set( fillStyle );
			}
		}
	}

	internal class LineStyleArray : FlashElement
	{
		private ArrayList lineStyles = new ArrayList();

		internal ArrayList LineStyles
		{
			get
			{
				return this.lineStyles;
			}
		}

		internal void AddLineStyle( LineStyle lineStyle )
		{
			this.lineStyles.Add( lineStyle );
		}

		/// <summary>
		/// Uses the same count encoding as FillStyleArray: one byte below 255, otherwise the escape
		/// byte 255 followed by a UI16 count.
		/// </summary>
		internal void Set()
		{
			if ( this.lineStyles.Count >= 255 )
			{
				Set( FieldType.UI8, 255 );
				Set( FieldType.UI16, this.lineStyles.Count );
			}
			else
			{
				Set( FieldType.UI8, this.lineStyles.Count );
			}
			foreach ( LineStyle lineStyle in this.lineStyles )
			{
				Set( lineStyle );
			}
		}
	}

	internal class ShapeRecord : FlashElement
	{
	}

	internal class StraightEdgeRecord : ShapeRecord
	{
		/// <summary>
		/// Writes the edge flag and the straight flag, then a 4-bit width field, then a
		/// general-line flag of 1, so both the x and the y delta are always written.
		/// </summary>
		internal void Set( int x, int y )
		{
			Set( FieldType.UBN, 1, 1 );
			Set( FieldType.UBN, 1, 1 );

			int numDeltaBits = Math.Max( GetNumBits( x, true ), GetNumBits( y, true ) );
			// The 4-bit field stores the bit width minus 2, and the deltas are written in the
			// stored value plus 2 bits. If the wider delta needs 4 bits, 2 is stored and each
			// delta uses 4 bits. Widths of 0 or 1 are stored unchanged.
			numDeltaBits = ( numDeltaBits <= 1 ) ? numDeltaBits : numDeltaBits - 2;

			Set( FieldType.UBN, numDeltaBits, 4 );
			Set( FieldType.UBN, 1, 1 );
			Set( FieldType.SBN, x, numDeltaBits + 2 );
			Set( FieldType.SBN, y, numDeltaBits + 2 );
		}
	}

	internal class CurvedEdgeRecord : ShapeRecord
	{
		internal void Set( int x, int y, int xA, int yA )
		{
			Set( FieldType.UBN, 1, 1 ); // Type flag (1 means edge)
			Set( FieldType.UBN, 0, 1 ); // Edge flag (0 means curved)

			// The width must hold all four deltas, so it is the largest of the four signed bit
			// counts.
			int numDeltaBits = Math.Max( GetNumBits( x, true ), GetNumBits( y, true ) );
			numDeltaBits = Math.Max( GetNumBits( xA, true ), numDeltaBits );
			numDeltaBits = Math.Max( GetNumBits( yA, true ), numDeltaBits );
			numDeltaBits = ( numDeltaBits <= 1 ) ? numDeltaBits : numDeltaBits - 2;

			Set( FieldType.UBN, numDeltaBits, 4 );
			// x and y go first as the control delta, then xA and yA as the anchor delta.
			Set( FieldType.SBN, x, numDeltaBits + 2 );
			Set( FieldType.SBN, y, numDeltaBits + 2 );
			Set( FieldType.SBN, xA, numDeltaBits + 2 );
			Set( FieldType.SBN, yA, numDeltaBits + 2 );
		}
	}

	internal class StyleChangeRecord : ShapeRecord
	{
		/// <summary>
		/// Holds style indexes that Set writes into the one-bit style fields.
		/// </summary>
		int lineStyle = 0;
		int fillStyle0 = 0;
		int fillStyle1 = 0;

		internal int LineStyle
		{
			set
			{
				this.lineStyle = value;
			}
		}

		/// <summary>
		/// Setting the fill style sets both fill slots, but Set writes only fillStyle0.
		/// </summary>
		internal int FillStyle
		{
			set
			{
				this.fillStyle0 = value;
				this.fillStyle1 = value;
			}
		}

		/// <summary>
		/// The flags declare a move-to, a line style and fill style 0, with no fill style 1 and no
		/// new style arrays. The move-to width is written as is in 5 bits, without the minus-2
		/// offset used by edge records.
		/// </summary>
		internal void Set( int x, int y )
		{
			Set( FieldType.UBN, 0, 1 );  // Type flag (0 means not an edge)
			Set( FieldType.UBN, 0, 1 );  // StateNewStyles
			Set( FieldType.UBN, 1, 1 );  // StateLineStyle
			Set( FieldType.UBN, 0, 1 );  // StateFillStyle1
			Set( FieldType.UBN, 1, 1 );  // StateFillStyle0
			Set( FieldType.UBN, 1, 1 );  // StateMoveTo

			int numBits = Math.Max( GetNumBits( x, true ), GetNumBits( y, true ) );

			Set( FieldType.UBN, numBits, 5 );

			Set( FieldType.SBN, x, numBits );
			Set( FieldType.SBN, y, numBits );

			// Each style index is written in a single bit, so only 0 or 1 can be represented.
			Set( FieldType.UBN, this.fillStyle0, 1 );

			Set( FieldType.UBN, this.lineStyle, 1 );
		}
	}

	internal class EndShapeRecord : ShapeRecord
	{
		internal void Set()
		{
			// Writes six zero bits: the non-edge type flag followed by five cleared state flags.
			Set( FieldType.UBN, 0, 1 ); // Type flag ( 0 means StyleChangeRecord)
			Set( FieldType.UBN, 0, 5 ); // all flags zeroes
		}
	}

	internal class MatrixFlash : FlashElement
	{
		internal void Set( Matrix matrix )
		{
			// this code is based on the Flash File specification
			// Matrices are written in '16.16' fixed-point format

			// Scale terms
			int bits = 0;
			// The scale block is written only when either diagonal element differs from 1;
			// otherwise a single 0 flag bit stands in for it.
			if ( matrix.Elements[0] != 1 || matrix.Elements[3] != 1 )
			{
				this.Set( FieldType.UBN, 1, 1 );
				bits = GetNumBits( System.Math.Abs( matrix.Elements[0] ) );
				bits = System.Math.Max( bits, GetNumBits( System.Math.Abs( matrix.Elements[3] ) ) );
				this.Set( FieldType.UBN, bits, 5 );
				this.Set( FieldType.FBN, matrix.Elements[0],  bits );
				this.Set( FieldType.FBN, matrix.Elements[3],  bits );
			}
			else
			{
				this.Set( FieldType.UBN, 0, 1 );
			}
			// Rotate and Skew terms
			if ( matrix.Elements[1] != 0 || matrix.Elements[2] != 0 )
			{
				this.Set( FieldType.UBN, 1, 1 );
				bits = GetNumBits( System.Math.Abs( matrix.Elements[1] ) );
				bits = System.Math.Max( bits, GetNumBits( System.Math.Abs( matrix.Elements[2] ) ) );
				this.Set( FieldType.UBN, bits, 5 );
				this.Set( FieldType.FBN, matrix.Elements[1],  bits );
				this.Set( FieldType.FBN, matrix.Elements[2],  bits );
			}
			else
			{
				this.Set( FieldType.UBN, 0, 1 );
			}
			// Translate terms
			bits = GetNumBits( (int)System.Math.Abs( matrix.Elements[4] * 20 ), true );
			bits = System.Math.Max( bits, GetNumBits( (int)System.Math.Abs( matrix.Elements[5] * 20 ), true ) );
			this.Set( FieldType.UBN, bits, 5 );
			this.Set( FieldType.SBN, (int)( matrix.Elements[4] * 20 ), bits );
			this.Set( FieldType.SBN, (int)( matrix.Elements[5] * 20 ), bits );
			this.SetAligned( );
		}
	}

	// RECORDS

	internal class ShapeWithStyle : FlashElement
	{
		private ArrayList shapeRecords = new ArrayList();
		private FillStyleArray fillStyles = new FillStyleArray();
		private LineStyleArray lineStyles = new LineStyleArray();

		internal virtual FillStyleArray FillStyles
		{
			get
			{
				return this.fillStyles;
			}
		}

		internal LineStyleArray LineStyles
		{
			get
			{
				return this.lineStyles;
			}
		}

		internal void AddShapeRecord( ShapeRecord shapeRecord )
		{
			this.shapeRecords.Add( shapeRecord );
		}

		/// <summary>
		/// Each style array must be serialized with its own Set before it is embedded. The two
		/// 4-bit fields give the bit widths needed for fill and line style indexes, based on the
		/// style counts. Shape records are then written in the order they were added.
		/// </summary>
		internal void Set()
		{
			this.fillStyles.Set();
			this.Set( this.fillStyles );
			this.lineStyles.Set();
			this.Set( this.lineStyles );
			this.Set( FieldType.UBN, GetNumBits( this.fillStyles.FillStyles.Count, false ), 4 );
			this.Set( FieldType.UBN, GetNumBits( this.lineStyles.LineStyles.Count, false ), 4 );

			foreach ( ShapeRecord shapeRecord in this.shapeRecords )
			{
				Set( shapeRecord );
			}
			this.SetAligned();
		}
	}

	internal class PlaceObject2 : RecordHeader
	{
		private int clipDepth = 0;

		internal int ClipDepth 
		{ 
			get 
			{ 
				return this.clipDepth;
			}
			set 
			{ 
				this.clipDepth = value; 
			}
		}

		/// <summary>
		/// The eight flag bits declare a character and no name, ratio, color transform or clip
		/// actions. The clip depth and matrix flags are set only when those fields are written
		/// further down.
		/// </summary>
		internal void Set( int characterID, Matrix matrix )
		{
			this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasClipActions
			if ( this.clipDepth == 0 )
			{
				this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasClipDepth
			}
			else
			{
				this.Set( FieldType.UBN, 1, 1 ); // PlaceFlagHasClipDepth
			}
			this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasName
			this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasRatio
			this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasColorTransform
			if ( matrix.IsIdentity )
			{
				this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagHasMatrix
			}
			else
			{
				this.Set( FieldType.UBN, 1, 1 ); // PlaceFlagHasMatrix
			}
			this.Set( FieldType.UBN, 1, 1 ); // PlaceFlagHasCharacter
			this.Set( FieldType.UBN, 0, 1 ); // PlaceFlagMove

			// characterID fills both the depth slot and the character id, so each placed character
			// sits at a depth equal to its id.
			this.Set( FieldType.UI16, characterID );
			this.Set( FieldType.UI16, characterID );
			if ( matrix.IsIdentity == false )
			{
				MatrixFlash matrixFlash = new MatrixFlash();
				matrixFlash.Set( matrix );
				this.Set( matrixFlash );
			}

			if ( this.clipDepth != 0 )
			{
				this.Set( FieldType.UI16, this.clipDepth );
			}
			
			this.SetRecordHeader( 26 );
		}
	}

	internal class ButtonRecord : FlashElement
	{
		/// <summary>
		/// Writes 4 zero bits and then four state bits. With overState, the pattern is 1,0,1,0;
		/// otherwise it is 1,1,0,1. The same characterID is written twice, and a matrix always
		/// follows, even for identity.
		/// </summary>
		internal void Set( int characterID, Matrix matrix, bool overState )
		{
			this.Set( FieldType.UBN, 0, 4 );
			if ( overState )
			{
				this.Set( FieldType.UBN, 1, 1 );
				this.Set( FieldType.UBN, 0, 1 );
				this.Set( FieldType.UBN, 1, 1 );
				this.Set( FieldType.UBN, 0, 1 );
			}
			else
			{
				this.Set( FieldType.UBN, 1, 1 );
				this.Set( FieldType.UBN, 1, 1 );
				this.Set( FieldType.UBN, 0, 1 );
				this.Set( FieldType.UBN, 1, 1 );
			}
			this.Set( FieldType.UI16, characterID );
			this.Set( FieldType.UI16, characterID );
			MatrixFlash matrixFlash = new MatrixFlash();
			matrixFlash.Set( matrix );
			this.Set( matrixFlash );
		}
	}

	internal class DefineButton : RecordHeader
	{
		internal ArrayList buttonRecords = new ArrayList();

		internal void AddButtonRecord( ButtonRecord buttonRecord )
		{
			this.buttonRecords.Add( buttonRecord );
		}

		/// <summary>
		/// Writes the id, each button record, and a zero byte that ends the records. Next comes one
		/// action byte with a 16-bit length, two null-terminated strings (the URL and an empty
		/// string), and a final zero byte.
		/// </summary>
		internal void Set( int characterID, string url )
		{
			this.Set( FieldType.UI16, characterID );
			foreach ( ButtonRecord buttonRecord in this.buttonRecords )
			{
				Set( buttonRecord );
			}
			this.Set( FieldType.UI8, 0 ); // End of buttonRecords
			
			this.Set( FieldType.UI8, 0x83 ); // Event flags ( 03 means defaults )
			// The length of the url and target string fields. FlashString writes one byte per char plus a
			// terminator, so non-ASCII text will not match this length.
			this.Set( FieldType.UI16, url.Length + 2 );
			{
				FlashString flashString = new FlashString();
				flashString.Set( url );
				this.Set( flashString );
				flashString = new FlashString();
				flashString.Set( "" );
				this.Set( flashString );
				this.Set( FieldType.UI8 , 0 ); // End of events
				this.SetRecordHeader( 7 );
			}
		}
	}

	internal class FlashString : FlashElement
	{
		/// <summary>
		/// Each char is narrowed to one byte and a zero byte terminates the string.
		/// </summary>
		internal void Set( string text )
		{
			char[] chars = text.ToCharArray();
			foreach( char datum in chars )
			{
				this.Set( FieldType.UI8, datum );
			}
			this.Set( FieldType.UI8, 0 );
		}
	}

	internal class Gradient : FlashElement
	{
		private ArrayList colors = new ArrayList();
		private ArrayList ratios = new ArrayList();
		/// <summary>
		/// Always equals the number of entries in colors and ratios, because AddGradientRecord adds
		/// to all three together.
		/// </summary>
		private int numOfRecord = 0;
		internal void AddGradientRecord( System.Drawing.Color color, int ratio )
		{
			this.colors.Add( color );
			this.ratios.Add( ratio );
			this.numOfRecord++;
		}

		/// <summary>
		/// Writes the record count in one byte, then a ratio byte and an RGBA color for each record
		/// in insertion order, so ratios must fit in a byte.
		/// </summary>
		internal void Set()
		{
			this.Set( FieldType.UI8, numOfRecord );
			for ( int i = 0; i < numOfRecord; i ++ )
			{
				this.Set( FieldType.UI8, (int)ratios[i] );
				this.Set( FieldType.RGBA, (System.Drawing.Color)colors[i] );
			}
		}
	}

	internal class DefineJPEG : RecordHeader
	{
		/// <summary>
		/// After the id, four fixed bytes are written, then the image encoded as JPEG into memory
		/// and copied byte by byte, then two fixed bytes.
		/// </summary>
		internal void Set( int characterID, Image image )
		{
			this.Set( FieldType.UI16, characterID );
			this.Set( FieldType.UI8, 0xFF );
			this.Set( FieldType.UI8, 0xD9 );
			this.Set( FieldType.UI8, 0xFF );
			this.Set( FieldType.UI8, 0xD8 );
			MemoryStream memoryStream = new MemoryStream();
			image.Save( memoryStream, ImageFormat.Jpeg );
			byte[] bytes = memoryStream.ToArray();
			foreach ( byte imageByte in bytes )
			{
				this.Set( FieldType.UI8, imageByte );
			}
			this.Set( FieldType.UI8, 0xFF );
			this.Set( FieldType.UI8, 0xD9 );
			this.SetRecordHeader( 21 );
		}
	}

}
