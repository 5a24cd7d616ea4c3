// The designer field of ResourceOwner that its Dispose releases.
public partial class ResourceOwner
{
    private System.IDisposable ownedResource;
}
