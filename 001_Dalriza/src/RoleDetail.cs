using Dalriza;

public class RoleDetail: DreamTeamRole {
    
    /// <summary>
    /// Initializes a new instance of the RoleDetail class.
    /// </summary>
    public RoleDetail (PlannerDatabase aDatabase) : 
            base(aDatabase) {
        InternalInitialize();
    }
    
    /// <summary>
    /// Initializes a new instance of the RoleDetail class, using data from another RoleDetail object.
    /// </summary>
    public RoleDetail(RoleDetail aSourceObject) : 
            base(aSourceObject) {
        InternalInitialize();
    }
    
    /// <summary>
    /// Initializes a new instance of the RoleDetail class, using data from a DataRow object.
    /// </summary>
    public RoleDetail(System.Data.DataRow aDataRow) : 
            base(aDataRow) {
    }
    
    private void InternalInitialize() {
    }

    public new class RoleDetailBase: DreamTeamRole.RoleBase {
    }
}
