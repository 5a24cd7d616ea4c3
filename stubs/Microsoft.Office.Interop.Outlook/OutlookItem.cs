// Stand-in for the items of Microsoft.Office.Interop.Outlook (mail client interop, not in the tree): AppointmentItem, TaskItem,
// ContactItem and MailItem of the in-memory store, with the members this tree calls. OutlookItem holds what they share.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public abstract class OutlookItem
    {
        private MAPIFolder folder;

        internal OutlookItem(MAPIFolder folder)
        {
            this.folder = folder;
            UserProperties = new UserProperties();
            Subject = string.Empty;
            Body = string.Empty;
        }

        /// <summary>Empty until the item is first saved.</summary>
        public string EntryID { get; private set; }

        /// <summary>The folder holding the item.</summary>
        public object Parent { get { return folder; } }

        public DateTime LastModificationTime { get; private set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public OlSensitivity Sensitivity { get; set; }

        public UserProperties UserProperties { get; private set; }

        /// <summary>Stores the item in its folder and stamps the modification time.</summary>
        public void Save()
        {
            if (EntryID == null)
            {
                EntryID = Guid.NewGuid().ToString("N");
                folder.Contents.Add(this);
            }
            LastModificationTime = DateTime.Now;
        }

        /// <summary>Removes the item from its folder.</summary>
        public void Delete()
        {
            folder.Contents.Remove(this);
        }

        internal void MoveTo(MAPIFolder target)
        {
            if (EntryID != null)
            {
                folder.Contents.Remove(this);
                target.Contents.Add(this);
            }
            folder = target;
        }
    }

    public class AppointmentItem : OutlookItem
    {
        private RecurrencePattern pattern;

        internal AppointmentItem(MAPIFolder folder) : base(folder)
        {
            Start = DateTime.Now.Date.AddHours(DateTime.Now.Hour + 1);
            End = Start.AddMinutes(30);
            BusyStatus = OlBusyStatus.olBusy;
            BillingInformation = Categories = Companies = Location = Mileage = string.Empty;
            ReminderMinutesBeforeStart = 15;
        }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public bool AllDayEvent { get; set; }

        public string BillingInformation { get; set; }

        public OlBusyStatus BusyStatus { get; set; }

        public string Categories { get; set; }

        public string Companies { get; set; }

        public string Location { get; set; }

        public string Mileage { get; set; }

        public int ReminderMinutesBeforeStart { get; set; }

        public bool ReminderSet { get; set; }

        public OlMeetingStatus MeetingStatus { get; set; }

        public bool IsRecurring { get { return pattern != null; } }

        /// <summary>The item's recurrence; asking for it makes the item recurring.</summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            if (pattern == null)
            {
                pattern = new RecurrencePattern(this);
            }
            return pattern;
        }
    }

    public class TaskItem : OutlookItem
    {
        internal TaskItem(MAPIFolder folder) : base(folder) { }

        public bool Complete { get; set; }
    }

    public class ContactItem : OutlookItem
    {
        internal ContactItem(MAPIFolder folder) : base(folder)
        {
            FirstName = LastName = CompanyName = JobTitle = BusinessTelephoneNumber = MobileTelephoneNumber = string.Empty;
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string JobTitle { get; set; }

        public string BusinessTelephoneNumber { get; set; }

        public string MobileTelephoneNumber { get; set; }
    }

    public class MailItem : OutlookItem
    {
        internal MailItem(MAPIFolder folder) : base(folder)
        {
            SenderName = To = string.Empty;
            MessageClass = "IPM.Note";
            FlagDueBy = NoDate;
        }

        /// <summary>The date the store keeps for "no date".</summary>
        internal static readonly DateTime NoDate = new DateTime(4501, 1, 1);

        public string SenderName { get; set; }

        /// <summary>The recipients' names, separated by "; ".</summary>
        public string To { get; set; }

        /// <summary>"IPM.Note" for a plain mail; "IPM.Note.&lt;form&gt;" for a mail of a custom form.</summary>
        public string MessageClass { get; set; }

        /// <summary>The follow-up flag's due date; NoDate when the mail has none.</summary>
        public DateTime FlagDueBy { get; set; }

        /// <summary>Moves the mail to another folder and returns it.</summary>
        public MailItem Move(MAPIFolder DestFldr)
        {
            MoveTo(DestFldr);
            return this;
        }

        /// <summary>Shows the mail in a window, modal or not.</summary>
        public void Display(object Modal)
        {
            FolderWindow.ShowMail(this, Modal is bool && (bool)Modal);
        }
    }

    public class UserProperties
    {
        private readonly System.Collections.Generic.List<UserProperty> list = new System.Collections.Generic.List<UserProperty>();

        internal UserProperties() { }

        public UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields = null, object DisplayFormat = null)
        {
            if (Find(Name, true) != null)
            {
                throw new COMException("The property " + Name + " already exists.");
            }
            UserProperty p = new UserProperty(Name, Type);
            list.Add(p);
            return p;
        }

        /// <summary>The property of that name, or null.</summary>
        public UserProperty Find(string Name, object Custom = null)
        {
            return list.Find(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class UserProperty
    {
        internal readonly string Name;
        private readonly OlUserPropertyType type;
        private object value;

        internal UserProperty(string name, OlUserPropertyType type)
        {
            Name = name;
            this.type = type;
        }

        /// <summary>The value, kept in the property's type.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                switch (type)
                {
                    case OlUserPropertyType.olDateTime: this.value = Convert.ToDateTime(value); break;
                    case OlUserPropertyType.olYesNo: this.value = Convert.ToBoolean(value); break;
                    case OlUserPropertyType.olNumber: this.value = Convert.ToDouble(value); break;
                    default: this.value = Convert.ToString(value); break;
                }
            }
        }
    }
}
