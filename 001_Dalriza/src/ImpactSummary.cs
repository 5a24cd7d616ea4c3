using Dalriza;

public partial class ImpactSummary: Impact {
    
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
                              System.Environment.NewLine,
                              this.Impact, 
                              System.Environment.NewLine,
                              this.Value,
                              System.Environment.NewLine,
                              this.Positive,
                              System.Environment.NewLine,
                              this.Reason,
                              System.Environment.NewLine,
                              this.Mitigation);
    }

    public new class ImpactSummaryBase: Impact.ImpactBase {
    }
}
