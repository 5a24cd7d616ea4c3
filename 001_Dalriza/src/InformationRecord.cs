/// <summary>
/// Abstract outline item whose view and scheduling hooks do nothing by default, whose capability
/// and cancellation flags report false, and whose completion comes from the underlying record.
/// </summary>
public abstract class InformationRecord : OutlineItem {
public InformationRecord(RecordNode on,RecordBase @or):base(on,@or){}
public virtual void ViewDetailItem(MainForm2 on){}
public virtual void ViewTasks(MainForm2 on){}
public virtual void ScheduleBlock(MainForm2 on){}
public virtual void AddPredecessor(InformationRecord on){
    // Adding a predecessor always fails here unless a subclass overrides it.
    throw new UserMessageException("");
}
    public virtual bool CanRecordWorkExpenses { get { return false; } }
    public virtual bool CanScheduleBlock { get { return false; } }

    public virtual bool IsCompleted { get { return base.GetRecord().GetPriorityCompleted(); } }
        public virtual bool IsCancelled { get { return false; } }
}
