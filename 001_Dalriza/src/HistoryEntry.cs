/*
 * Concrete history entry record that adds a text form of Duration to the column-backed fields of
 * HistoryEntryBase; every constructor passes straight to the base, and only the DataRow one skips
 * the empty InitializeComponent hook.
 */
using Dalriza.Record;
using Dalriza.Command;
using Dalriza.Achieve.CRM;

/// <summary>
/// A history entry record.
/// </summary>
public class HistoryEntry : HistoryEntryBase
{
	#region -- constructors --
	public HistoryEntry( PlannerDatabase database ) : 
			base( database ) { InitializeComponent(); /* User defined */ }
	
	public HistoryEntry( HistoryEntry original ) : 
			base( original ) { InitializeComponent(); /* User defined */ }
	
	public HistoryEntry( System.Data.DataRowView view ) : base( view ) { InitializeComponent(); /* User defined */ }
	
	protected HistoryEntry( System.Data.DataRow row ) : base( row ) { }

	private void InitializeComponent()
	{
		// User defined initialization.
	}
	#endregion -- constructors --

	#region DurationText field

	[RecurringCalendarEvent( "DurationText" )]
	public virtual string DurationText
	{
		get
		{
			// The int cast drops fractional minutes, so a duration of 90.7 minutes is formatted as
			// 90.
			return DurationParser.Format( ( int )Duration.TotalMinutes );
		}

		set
		{
			Duration = DurationParser.Parse( value, true );
		}
	}

	#endregion //DurationText field
}
