/// <summary>
/// Defines eleven subclasses of RecordCollectionBase, lettered A through K, none with members of
/// its own. Each constructor passes its PlannerDatabase and RecordSelectCriteria straight to the
/// base constructor, so whatever the base does with them is each class's whole behavior. The
/// classes differ only by type.
/// </summary>
public class CriteriaSelectorA : RecordCollectionBase {
    
    /// <summary>
    /// No check or copy happens here: a null context or null criteria reaches the base constructor
    /// as given.
    /// </summary>
    public CriteriaSelectorA(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorB : RecordCollectionBase {
    
    public CriteriaSelectorB(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorC : RecordCollectionBase {
    
    public CriteriaSelectorC(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorD : RecordCollectionBase { 
    /// <summary>
    /// Same as the other constructors. Adding a parameter here means the base call must still
    /// receive context first and criteria second, matching the base signature.
    /// </summary>
    public CriteriaSelectorD(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorE : RecordCollectionBase { 
    public CriteriaSelectorE(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorF : RecordCollectionBase {
    
    public CriteriaSelectorF(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorG : RecordCollectionBase {
    
    /// <summary>
    /// The base constructor runs before this empty body, so any base state is already set when the
    /// constructor returns.
    /// </summary>
    public CriteriaSelectorG(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorH : RecordCollectionBase {
    
    public CriteriaSelectorH(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorI : RecordCollectionBase {
    
    public CriteriaSelectorI(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorJ : RecordCollectionBase {
    
    public CriteriaSelectorJ(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}

public class CriteriaSelectorK : RecordCollectionBase {
    
    /// <summary>
    /// Like every selector here, this one adds nothing beyond the base, so it can be swapped for
    /// any sibling without changing behavior.
    /// </summary>
    public CriteriaSelectorK(PlannerDatabase context, Dalriza.Record.RecordSelectCriteria selectCriteria) : 
            base(context, selectCriteria) {
    }
}
