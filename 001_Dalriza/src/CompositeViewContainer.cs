public class CompositeViewContainer : ViewContainerBase
{
    #region real aggregation methods
    
    protected virtual ViewBase CreateChildView( FormContext doc )
    {
        return new ViewBase();
    }

    protected override void OnViewContainerDataLoaded( bool afterFirstShow )
    {
		if ( this.childView != null )
			this.childView.OnViewContainerDataLoaded( afterFirstShow );
    }
    
    protected new ViewBase IsDetailsEnabled()
    {
        return this.childView;
    }
    
    protected void SetChildView( ViewBase value )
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
    
    private ViewBase childView;
    #endregion -- private vars --
}
