/// <summary>
/// Adds no members, so every selection behaviour comes from RecordSelectorBaseA. Changes to how
/// records are picked belong in the base, not here.
/// </summary>
public class CriteriaSelectorA : RecordCollectionBase {
    
    /// <summary>
    /// Passes both arguments through unchanged and checks neither of them, so how a null context or
    /// null criteria is handled depends entirely on the base constructor.
    /// </summary>
    public CriteriaSelectorA(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorB : RecordCollectionBase {
    
    public CriteriaSelectorB(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorC : RecordCollectionBase {
    
    public CriteriaSelectorC(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

/// <summary>
/// Each selector from here to K follows the same pattern as A. When a base constructor's signature
/// changes, only the selector derived from that base needs to change with it.
/// </summary>
public class CriteriaSelectorD : RecordCollectionBase { 
    public CriteriaSelectorD(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorE : RecordCollectionBase { 
    public CriteriaSelectorE(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorF : RecordCollectionBase {
    
    public CriteriaSelectorF(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorG : RecordCollectionBase {
    
    public CriteriaSelectorG(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorH : RecordCollectionBase {
    
    public CriteriaSelectorH(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorI : RecordCollectionBase {
    
    public CriteriaSelectorI(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorJ : RecordCollectionBase {
    
    public CriteriaSelectorJ(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorK : RecordCollectionBase {
    
    public CriteriaSelectorK(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}
