using Dalriza;

public class ImpactSummary: Impact {
    
    /// <summary>
    /// Initializes a new instance of the ImpactSummary class.
    /// </summary>
    public ImpactSummary (PlannerDatabase aDatabase) : 
            base(aDatabase) {
        InternalInitialize();
    }
    
    /// <summary>
    /// Initializes a new instance of the ImpactSummary class, using data from another ImpactSummary object.
    /// </summary>
    public ImpactSummary(ImpactSummary aSourceObject) : 
            base(aSourceObject) {
        InternalInitialize();
    }
    
    /// <summary>
    /// Initializes a new instance of the ImpactSummary class, using data from a DataRow object.
    /// </summary>
    public ImpactSummary(System.Data.DataRow aDataRow) : 
            base(aDataRow) {
    }
    
    private void InternalInitialize() {
    }
    
    public string FormatSummary() {
        return string.Format ("{0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}", 
                              this.ResultAreaName, 
                              SyncItemRecord.a,
                              this.Impact, 
                              SyncItemRecord.a,
                              this.Value,
                              SyncItemRecord.a,
                              this.Positive,
                              SyncItemRecord.a,
                              this.Reason,
                              SyncItemRecord.a,
                              this.Mitigation);
    }

    public new class ImpactSummaryBase: Impact.ImpactBase {
    }
}
