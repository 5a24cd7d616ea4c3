/*
 * Email2 is the concrete email record: its constructors forward to EmailRecord, and IsPrimary also
 * tells the owning contact when this address becomes primary.
 */
using Dalriza.Record;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

public class Email2 : EmailRecord
{
    public Email2(PlannerDatabase database)
        : base(database)
    {
        InitializeCustomMembers();
    }

    public Email2(Email2 source)
        : base(source)
    {
        InitializeCustomMembers();
    }

    public Email2(DataRow row)
        : base(row)
    {
    }

    private void InitializeCustomMembers()
    {
    }

    public override bool IsPrimary
    {
        get
        {
            return base.IsPrimary;
        }

        // The flag is stored first, so the contact sees an already-primary record; clearing it, or
        // having no contact, notifies nothing.
        set
        {
            base.IsPrimary = value;
            if (value)
            {
                Contact contact = Contact;
                if (contact != null)
                {
                    contact.SetPrimaryEmailAddress(this);
                }
            }
        }
    }

    public class EmailMarkerEntry : EmailRecord.EmailMarker
    {
        public EmailMarkerEntry()
        {
        }
    }
}
