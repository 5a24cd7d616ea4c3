/*
 * Address adds nothing to AddressRecord: each constructor forwards to the matching base
 * constructor, and the custom-member hook is empty.
 */
using Dalriza.Record;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

public class Address : AddressRecord
{
    public Address(PlannerDatabase database)
        : base(database)
    {
        InitializeCustomMembers();
    }

    public Address(Address source)
        : base(source)
    {
        InitializeCustomMembers();
    }

    /// <summary>
    /// Unlike the other two constructors, the row constructor does not call
    /// InitializeCustomMembers.
    /// </summary>
    public Address(DataRow row)
        : base(row)
    {
    }

    private void InitializeCustomMembers()
    {
    }

    public class AddressMarkerEntry : AddressRecord.AddressMarker
    {
        public AddressMarkerEntry()
        {
        }
    }
}
