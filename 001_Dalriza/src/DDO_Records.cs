/// <summary>
/// Adds no members, so every selection behaviour comes from RecordSelectorBaseA. Changes to how
/// records are picked belong in the base, not here.
/// </summary>
public class CriteriaSelectorA : RecordSelectorBaseA {
    
    /// <summary>
    /// Passes both arguments through unchanged and checks neither of them, so how a null context or
    /// null criteria is handled depends entirely on the base constructor.
    /// </summary>
    public CriteriaSelectorA(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorB : RecordSelectorBaseB {
    
    public CriteriaSelectorB(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorC : RecordSelectorBaseC {
    
    public CriteriaSelectorC(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

/// <summary>
/// Each selector from here to K follows the same pattern as A. When a base constructor's signature
/// changes, only the selector derived from that base needs to change with it.
/// </summary>
public class CriteriaSelectorD : RecordSelectorBaseD { 
    public CriteriaSelectorD(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorE : RecordSelectorBaseE { 
    public CriteriaSelectorE(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorF : RecordSelectorBaseF {
    
    public CriteriaSelectorF(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorG : RecordSelectorBaseG {
    
    public CriteriaSelectorG(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorH : RecordSelectorBaseH {
    
    public CriteriaSelectorH(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorI : RecordSelectorBaseI {
    
    public CriteriaSelectorI(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorJ : RecordSelectorBaseJ {
    
    public CriteriaSelectorJ(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorK : RecordSelectorBaseK {
    
    public CriteriaSelectorK(RecordContext context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}
