using Dalriza.Record;
using Dalriza.Achieve.CRM;

/// <summary>
/// A contact phone number record.
/// </summary>
public class Phone : PhoneBase
{
	#region -- constructors --
	public Phone( PlannerDatabase database ) : 
			base( database ) { InitializeComponent(); /* User defined */ }
	
	public Phone( Phone original ) : 
			base( original ) { InitializeComponent(); /* User defined */ }
	
	public Phone( System.Data.DataRowView view ) : base( view ) { InitializeComponent(); /* User defined */ }
	
	protected Phone( System.Data.DataRow row ) : base( row ) { }

	private void InitializeComponent()
	{
		// User defined initialization.
	}
	#endregion -- constructors --
}
