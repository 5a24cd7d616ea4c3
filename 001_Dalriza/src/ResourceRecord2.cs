/*
 * ResourceRecord2 adds nothing to ResourcePool: each of its three constructors runs the base
 * constructor and then the empty Initialize, and its nested Metadata only extends the pool marker.
 */
using Dalriza.Record;

public class ResourceRecord2 : ResourcePool 
{ 
    public ResourceRecord2(PlannerDatabase con) : base(con) { this.Initialize(); } 
    public ResourceRecord2(ResourceRecord2 copyData) : base(copyData) { this.Initialize(); }    
    public ResourceRecord2(System.Data.DataRow dr) : base(dr) { this.Initialize(); } 

    private void Initialize() { }

    public class Metadata : ResourcePool.ResourcePoolMarker
    {
        public Metadata() : base() { }
    }
}
