/*
 * Disposes ownedResource when on is true and it is set, then always runs the base Dispose.
 */
using Infragistics.Win.UltraWinDock;

public partial class ResourceOwner : Forms2.DisposableBase
{
    protected override void Dispose( bool on)
    {
        if (on && ownedResource != null)
        {
            ownedResource.Dispose();
        }
        base.Dispose(on);
    }
}
