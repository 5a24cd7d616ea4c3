/// <summary>
/// Keeps one ChildView next to the view container and passes the container's data-loaded
/// notification on to it, skipping the call while no child is set. CreateChildView always builds a
/// new ChildView, but only SetChildView fills the field that the forwarding and IsDetailsEnabled
/// read.
/// </summary>
public class CompositeViewContainer : ViewContainerBase
{
    public CompositeViewContainer( ViewContext context ) : base( context )
    {
    }

    #region real aggregation methods
    
    protected override ChildView CreateChildView( ViewContext doc )
    {
        return new ChildView();
    }

    protected override void OnViewContainerDataLoaded( bool afterFirstShow )
    {
		if ( this.childView != null )
			this.childView.OnViewContainerDataLoaded( afterFirstShow );
    }
    
    protected new ChildView IsDetailsEnabled()
    {
        return this.childView;
    }
    
    protected void SetChildView( ChildView value )
    {
        this.childView = value;
    }

    #endregion real aggregation methods
    #region -- Abstract methods behavior --

    protected override void Dispose( bool disposing )
    {
    	base.Dispose( disposing );
    }

    #endregion -- Abstract methods behavior --
    #region -- private vars --
    
    private ChildView childView;
    #endregion -- private vars --
}
