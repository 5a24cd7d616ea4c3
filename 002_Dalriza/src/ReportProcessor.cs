using System;
using System.Collections;

// ==================================================================

/// <summary>
/// Base class for applications using reporting/letters
/// to process reports/letters.
/// </summary>
public class ReportProcessor
{
	private string xString;
	private Report2 xMainReport;
	private bool xStreamData = false;
	private Hashtable xTemplates = new Hashtable();
	private string xMainObjectName = null;
	private System.Collections.ArrayList xSubReportCounts = new System.Collections.ArrayList();

	// --------------------------------------------------------------

	public ReportProcessor(  )
	{
	}

	// --------------------------------------------------------------

	public virtual string GetTemplate( string name )
	{
		return ( string ) xTemplates[ name ];
	}

	// --------------------------------------------------------------

	public virtual void SetTemplate( string name,
		string template )
	{
		xTemplates[ name ] = template;
	}

	// --------------------------------------------------------------

	/// <summary>
	/// Starts processing of the report with the main template.
	/// </summary>
	public virtual void ProcessReport( Report2 mainReport, ReportDataSource dataSource )
	{
		MainReport = mainReport;

		LoadTemplate( MainReport, GetTemplateName() );

		MainReport.ProcessReport( dataSource );
	}

	// --------------------------------------------------------------

	/// <summary>
	/// Starts processing of the letter using the data of the given object.
	/// </summary>
	public virtual void ProcessObjectReport( object mainObject,
		Report2 mainReport, ReportDataSource dataSource )
	{
		MainObject = mainObject;

		MainReport = mainReport;

		LoadTemplate( MainReport, GetTemplateName() );

		MainReport.ProcessReport( dataSource );
	}

	// ------------------------

	/// <summary>
	/// Takes a field and an arbitrary query result and returns the 
	/// formatted text for this field and value combination.
	/// </summary>
	public virtual string GetFieldValueString( ReportField field, object value )
	{
		if ( value is System.DateTime )
		{
			System.DateTime dtDate = ( System.DateTime ) value;
			if ( GridRecord.IsValidDate( dtDate ) )
			{
				return dtDate.ToString( GetDateFormat() );
			}
			return StringDecoder.DecodeString( "\u001454?" );
		}
		else if ( value == null )
		{
			return String.Empty;
		}
		return value.ToString();
	}

	// --------------------------------------------------------------

	protected virtual void LoadTemplate( Report2 reportWrapper,
		string templateName )
	{
		if ( GetUseStringTemplates() )
			reportWrapper.LoadTemplateFromString( GetTemplate( templateName ) );
		else
			reportWrapper.LoadTemplate( GetTemplate( templateName ) );
	}

	// --------------------------------------------------------------

	protected virtual int AddRecordSubReports( Report2 reportWrapper,
		System.Collections.ArrayList recordList,
		string fieldName,
		string subReportTemplate,
		int nextStart )
	{
		xSubReportCounts.Clear();
		xSubReportCounts.Add( 0 );

		int returnValue = nextStart;

		Report2 subReport;
		foreach ( GridRecord record in recordList )
		{
			subReport = reportWrapper.CreateSubReport( true );
			try
			{
				subReport.SetReportObject( fieldName, record );

				// load the template
				LoadTemplate( subReport, subReportTemplate );

				int outlineLevel = GetRecordSubreportOutlineLevel( record );
				// set an indent size in mm for the subreport
				subReport.SetLeftIndent( Math.Min( 5 * outlineLevel, 100 ) );

				if ( outlineLevel > xSubReportCounts.Count - 1 )
				{
					// add new numbers for outline levels that have been created
					for ( int i = xSubReportCounts.Count - 1; i < outlineLevel; i++ )
					{
						// add to-be-closed marker for all new outline levels except 
						// the current one
						// mark the current one as a possibility for the other marker
						if ( i < outlineLevel - 1 )
						{
							xSubReportCounts.Add( 1 );
						}
						else
						{
							xSubReportCounts.Add( 0 );
						}
					}
				}
				else
				{
					if ( xSubReportCounts.Count > outlineLevel + 1 )
					{
						// remove own numbers that remain after the end of the last chain
						for ( int i = xSubReportCounts.Count; i > outlineLevel + 1; i-- )
						{
							xSubReportCounts.RemoveAt( xSubReportCounts.Count - 1 );
						}
					}
				}

				if ( xSubReportCounts.Count > outlineLevel )
				{
					int n = ( int ) xSubReportCounts[ outlineLevel ];
					n++;
					xSubReportCounts[ outlineLevel ] = n;
				}

				// process the subreport
				subReport.ProcessReport( reportWrapper.GetDataSource() );

				// insert the subreport and remember the next start
				returnValue = reportWrapper.LoadSubReport( subReport );
			}
			finally
			{
				if ( subReport != null )
					subReport.Dispose();
			}
		}
		return returnValue;
	}

	protected virtual int GetRecordSubreportOutlineLevel( GridRecord record )
	{
		return record.GetOutlineLevel( false );
	}

	// --------------------------------------------------------------

	/// <summary>
	/// The main report with main template that is used for the letter.
	/// </summary>
	public virtual Report2 MainReport
	{
		get { return xMainReport; }
		set
		{
			xMainReport = value;
			if ( value != null )
			{
				value.SetReportProcessor( this );
			}
		}
	}

	// --------------------------------------------------------------

	public virtual object MainObject
	{
		get { return null; }
		set { }
	}

	// --------------------------------------------------------------

	public bool GetUseStringTemplates()
	{
		return xStreamData;
	}

	public void SetUseStringTemplates( bool value )
	{
		xStreamData = value;
	}

	// --------------------------------------------------------------

	public string GetTemplateName()
	{
		return xString;
	}

	public void SetTemplateName( string value )
	{
		xString = value;
	}

	// --------------- DateFormat accessors -----------------------

	public string GetDateFormat()
	{
		return xMainObjectName;
	}

	public void SetDateFormat( string value )
	{
		xMainObjectName = value;
	}

	// ------------------------------------------------------------

	[ReportBinding( "SubReportCountString" )]
	public virtual string SubReportCountString
	{
		get
		{
			if ( xSubReportCounts.Count > 0 )
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				foreach ( int count in xSubReportCounts )
				{
					stringBuilder.Append( count.ToString() );
					stringBuilder.Append( StringDecoder.DecodeString( "t" ) );
				}

				stringBuilder.Remove( stringBuilder.Length - 1, 1 );

				return stringBuilder.ToString();
			}

			return String.Empty;
		}
	}
}

// ==================================================================

[AttributeUsage( AttributeTargets.Method )]
public class LookupNameAttribute : Attribute
{
	string xString;

	public LookupNameAttribute( string name )
	{
		xString = name;
	}

	// ------------------------------------------------------------        

	public string Name
	{
		get { return xString; }
	}
}
