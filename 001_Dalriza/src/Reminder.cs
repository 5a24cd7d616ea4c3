using Dalriza.Record;
using Dalriza.Achieve.CRM;

/// <summary>
/// A contact reminder date record.
/// </summary>
public class Reminder : ReminderBase
{
	#region -- constructors --
	public Reminder( PlannerDatabase database ) : 
			base( database ) { InitializeComponent(); /* User defined */ }
	
	public Reminder( Reminder original ) : 
			base( original ) { InitializeComponent(); /* User defined */ }
	
	public Reminder( System.Data.DataRowView view ) : base( view ) { InitializeComponent(); /* User defined */ }
	
	protected Reminder( System.Data.DataRow row ) : base( row ) { }

	private void InitializeComponent()
	{
		// User defined initialization.
	}
	#endregion -- constructors --
}
