using System;

using TXTextControl;

/// <summary>
/// Der ReportWrapper für TextContol.
/// </summary>
public class TextControlReport : Report2
{
	private TXTextControl.TextControl xTextControl;

	// ------------------------------------------------------------

	public TextControlReport()
	{
		xTextControl = new TXTextControl.TextControl();
		xTextControl.CreateControl();
	}

	// ------------------------------------------------------------

	public override void LoadTemplate( string path )
	{
		xTextControl.Clear();
		xTextControl.Load( path, StreamType.RichTextFormat );
	}

	// ------------------------------------------------------------

	public override void LoadTemplateFromString( string text )
	{
		xTextControl.Clear();
		xTextControl.Load( text, StringStreamType.RichTextFormat );
	}

	// ------------------------------------------------------------

	public override int LoadSubReport( Report2 subReport )
	{
		if ( subReport is TextControlReport )
		{
			string rtf;

			( ( TextControlReport ) subReport ).TextControl.Save( out rtf, StringStreamType.RichTextFormat );

			TextControl.Selection.Start = GetPosition();
			TextControl.Selection.Length = 0;
			TextControl.Selection.Load( rtf, StringStreamType.RichTextFormat );

			SetPosition( TextControl.Selection.Start );
		}
		return GetPosition();
	}

	// ------------------------------------------------------------

	public override void SetLeftIndent( int mm )
	{
		mm = DialogHelper.Units.MillimetersToTwips( mm );
		xTextControl.ParagraphFormat.LeftIndent = mm;
	}

	// ------------------------------------------------------------

	public override void DeleteNextChar( int length )
	{
		xTextControl.Selection.Start = GetPosition();
		xTextControl.Selection.Length = length;
		xTextControl.Selection.Text = "";
	}

	// ------------------------------------------------------------

	protected override void Dispose( bool disposing )
	{
		if ( disposing && xTextControl != null )
		{
			xTextControl.Dispose();
			xTextControl = null;
		}

		base.Dispose( disposing );
	}

	// ------------------------------------------------------------

	/// <summary>
	/// This method is called right after the field object is created
	/// while the report is parsing the template. 
	/// 
	/// Override this method if you want to customize the fields from 
	/// the template. (short default values, unique names etc.)
	/// </summary>
	protected virtual ReportField CompleteFieldCreation( ReportField field, string matchString, int fieldStart )
	{
		field.Parse( matchString, fieldStart );
		return field;
	}

	// ------------------------------------------------------------

	protected override ReportField FindNextField( ref int start )
	{
		int fieldStart = xTextControl.Find( StringDecoder.DecodeString( "\u0001{" ), start, FindOptions.NoMessageBox );
		if ( fieldStart >= 0 )
		{
			int fieldEnd = xTextControl.Find( StringDecoder.DecodeString( "{\u0007" ), fieldStart, FindOptions.NoMessageBox );
			if ( fieldEnd >= 0 )
			{
				fieldEnd = fieldEnd + 2;

				xTextControl.Selection.Start = fieldStart;
				xTextControl.Selection.Length = fieldEnd - fieldStart;

				int type = 0;
				string sel = xTextControl.Selection.Text;
				ReportField newField = ReportField.CreateField( sel, ref type, fieldStart, fieldEnd );

				// let inheriting classes finish the creation and parsing
				newField = CompleteFieldCreation( newField, sel, type );

				start = fieldEnd;
				return newField;
			}
		}
		return null;
	}

	// ------------------------------------------------------------

	protected override int SubstituteField( ReportField field, int increment )
	{
		int newIncrement = field.GetStart();

		xTextControl.Selection.Start = field.GetStart();
		xTextControl.Selection.Length = field.GetEnd() - field.GetStart();
		object value = GetFieldValue( field );

		if ( value == null )
			xTextControl.Selection.Text = "";
		else
		{
			string replaceident = GetFieldValueString( field, value );

			if ( replaceident != null )
			{
				xTextControl.Selection.Text = replaceident;

				// avoid problems due to different character escaping
				newIncrement += GetDisplayLength( replaceident );
			}
			else
			{
				xTextControl.Selection.Text = "";
			}
		}
		return newIncrement;
	}

	// ------------------------------------------------------------

	/// <summary>
	/// Works around the different character escaping methods by
	/// reducing the length of the text by the surplus characters
	/// of each escape sequence it contains.
	/// </summary>
	protected int GetDisplayLength( string replaceident )
	{
		if ( ( DialogHelper.EscapeSequence.Length > 1 ) && ( replaceident.IndexOf( DialogHelper.EscapeSequence ) >= 0 ) )
		{
			char fixedOneChar = ( DialogHelper.EscapeSequence[ 0 ] );
			int replaceCount = 0;
			foreach ( char c in replaceident )
			{
				if ( c.Equals( fixedOneChar ) )
					replaceCount++;
			}

			return ( replaceident.Length - ( replaceCount * ( DialogHelper.EscapeSequence.Length - 1 ) ) );
		}
		return replaceident.Length;
	}

	// ------------------------------------------------------------

	protected override int SubstituteSpecialField( ReportField field, int increment )
	{
		int newIncrement = field.GetStart();

		xTextControl.Selection.Start = field.GetStart();
		xTextControl.Selection.Length = field.GetEnd() - field.GetStart();
		object value = GetFieldValue( field );

		if ( value == null )
			xTextControl.Selection.Text = "";
		else
		{
			string replaceident = GetFieldValueString( field, value );

			if ( replaceident != null && replaceident.Length > 0 )
			{
				xTextControl.Selection.Text = "";
				xTextControl.Selection.Load( replaceident, StringStreamType.RichTextFormat );
				newIncrement += xTextControl.Selection.Length;
			}
			else
			{
				xTextControl.Selection.Text = "";
			}
		}
		return newIncrement;
	}

	// ------------------------------------------------------------

	protected override void CompleteReportProcessing()
	{
	}

	// ------------------------------------------------------------

	protected override int SkipReport( int increment, int nextIfStart )
	{
		TextControl.Selection.Start = increment;
		TextControl.Selection.Length = nextIfStart - increment;
		TextControl.Selection.Text = "";

		return increment;
	}

	// ------------------------------------------------------------

	public virtual TXTextControl.TextControl TextControl
	{
		get { return xTextControl; }
	}
}
