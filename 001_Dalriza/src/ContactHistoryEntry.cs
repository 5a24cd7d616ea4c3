/*
 * Makes a history entry a host for information forms on top of HistoryRecord. The constructors
 * forward to the base, and the interface members give fixed answers: the entry is not shown in the
 * main form, it can open an information form, and it names fixed container ids and the form type.
 */
using Dalriza.Record;
using System;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

public class ContactHistoryEntry : HistoryRecord, IInformationFormHost
{
    public ContactHistoryEntry(PlannerDatabase database)
        : base(database)
    {
        InitializeCustomMembers();
    }

    public ContactHistoryEntry(ContactHistoryEntry source)
        : base(source)
    {
        InitializeCustomMembers();
    }

    /// <summary>
    /// Unlike the other two constructors, the row constructor does not call
    /// InitializeCustomMembers.
    /// </summary>
    public ContactHistoryEntry(DataRow row)
        : base(row)
    {
    }

    private void InitializeCustomMembers()
    {
    }

    #region IInformationFormHost Members

    public bool CanDisplayInMainForm
    {
        get
        {
            return false;
        }
    }

    public int FindDisplayViewContainerId
    {
        get
        {
            return 8;
        }
    }

    public bool CanOpenInformationForm
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Hands back this entry's RecordId with container 140 and RecordListForm as the form type;
    /// only the id varies between entries.
    /// </summary>
    public void GetInformationFormDetails(out object id, out int containerId, out Type formType)
    {
        id = RecordId;
        containerId = 140;
        formType = typeof(RecordListForm);
    }

    #endregion

    public class ContactHistoryMarker : HistoryRecord.HistoryMarker
    {
        public ContactHistoryMarker()
        {
        }
    }
}
