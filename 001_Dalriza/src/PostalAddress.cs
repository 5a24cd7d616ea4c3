/*
 * Concrete address record whose three constructors pass straight to AddressRecord. The database
 * and copy constructors also call an initializer with no body, which the row constructor does not
 * call. AddressRecord's CopyShallow and CopyDeep create instances of this class.
 */
using System.Data;
using Dalriza.Record;

public class PostalAddress : AddressRecord
{
	#region Constructors

	public PostalAddress( PlannerDatabase database )
		: base( database )
	{
		initializeContactAddressDerived( );
	}

	public PostalAddress( PostalAddress source )
		: base( source )
	{
		initializeContactAddressDerived( );
	}

	public PostalAddress( DataRow row )
		: base( row )
	{
	}

	#endregion Constructors

	#region Appended Members

	private void initializeContactAddressDerived()
	{
	}

	#endregion Appended Members

	public class PostalAddressDefaults : AddressRecord.AddressDefaults
	{
		public PostalAddressDefaults()
		{
		}
	}
}
