public abstract class InformationRecord : OutlineItem {
public InformationRecord(RecordNode on,RecordEditForm @or):base(on,@or){}
public virtual void ViewDetailItem(MainForm2 on){}
public virtual void ViewTasks(MainForm2 on){}
public virtual void ScheduleBlock(MainForm2 on){}
public virtual void AddPredecessor(InformationRecord on){
    throw new ReviewItemListView("");
}
    public virtual bool CanRecordWorkExpenses { get { return false; } }
    public virtual bool CanScheduleBlock { get { return false; } }

    public virtual bool IsCompleted { get { return base.GetRecord().GetPriorityCompleted(); } }
        public virtual bool IsCancelled { get { return false; } }
}
