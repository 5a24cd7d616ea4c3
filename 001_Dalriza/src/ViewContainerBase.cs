/*
 * Base for toolbar views that keep a DirtyTracker of container data tied to their ViewContext.
 * RestoreLayout takes the tracker from saved layout data, otherwise asks the context for stored
 * data, otherwise creates an empty one. It then hooks DataChanged, so each change is written back
 * to the context unless the context is the default model. OnViewContainerDataLoaded is called with
 * false at the end of RestoreLayout and with true on OnLoad, for subclasses to react to.
 */
using System;
using System.Windows.Forms;

using Dalriza.Command;
using Infragistics.Win;
using Dalriza.Record;
using Dalriza.Achieve.Model;

public abstract class ViewContainerBase : ToolbarViewBase
{
    #region -- constructor --
    
    public ViewContainerBase( ViewContext context ) : base( context, false )
    {
        this.openOnActivate = false;
    }
    
    #endregion -- constructor --
    
    #region -- overwritten from BaseViewContainer --
    
    #region -- RestoreLayout --
    public virtual void RestoreLayout( ContainerLayoutData layoutData )
    {
	    // Layout data whose Object is not a DirtyTracker falls through to the context lookup; any
	    // exception from that lookup is swallowed and leaves containerData unchanged.
	    if (layoutData != null && layoutData.Object is DirtyTracker)
	        this.containerData = (DirtyTracker)layoutData.Object;
	    else
	    {
			if (this.IsDetailsEnabled() != null)
			{
				try
				{
					this.containerData = this.IsDetailsEnabled().GetViewContainerData( ( DocumentViewContainerId )this.ModelViewContainerId );
				}
				catch ( Exception )
				{				
				}
			}
		}

		if ( this.containerData == null )
			this.containerData = new DirtyTracker();

		// Add the event handler to save the data.
		this.containerData.DataChanged += new EventHandler( this.OnContainerDataChanged );

		this.OnViewContainerDataLoaded( false );
    }
    #endregion -- RestoreLayout --
    
    #region -- OnViewContainerDataLoaded --
    protected virtual void OnViewContainerDataLoaded( bool afterFirstShow )
    {
    }
    #endregion -- OnViewContainerDataLoaded --
    
	#region -- OnLoad --
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad (e);
		this.OnViewContainerDataLoaded(true);
	}
	#endregion -- OnLoad --
    
    #region -- GetLayoutData --
    protected virtual DirtyTracker GetLayoutData()
    {
		return this.containerData;
	}
    #endregion -- GetLayoutData --
    #endregion -- overwritten from BaseViewContainer --
    
    
    #region -- SetDocument --
    protected virtual void SetDocument( ViewContext value )
    {
        this.document = value;
    }
    #endregion -- SetDocument --
    
    #region -- Properties --
    
    public ViewContext IsDetailsEnabled()
    {
        return this.document;
    }
    
	public virtual DirtyTracker ViewContainerData 
	{
		get 
		{
			return containerData;
		}
	}
	
	public bool GetInformationForm()
	{
		return this.openOnActivate;
	}

	public void IsDetailsEnabled( bool value )
	{
		this.openOnActivate = value;
	}
	
	protected BeliefCollectionType GetRecordId()
	{
		// Walks up ParentViewContainer from this container and returns the first one that is a
		// BeliefCollectionType, which can be this container itself; returns null when none is
		// found or when this is not an IViewContainer.
		for ( IViewContainer parent = this as IViewContainer; parent != null; parent = parent.ParentViewContainer )
		{
			if ( parent is BeliefCollectionType )
				return (BeliefCollectionType)parent;
		}
		return null;
	}

	#endregion -- properties --
    
    #region -- OnContainerDataChanged --
    
	private void OnContainerDataChanged( object sender, EventArgs e)
	{	
		if ( this.IsDetailsEnabled() != null )
		{
			try
			{
				// Data is not written back while the context is the default model, and any
				// exception from the save is ignored.
				if ( !this.IsDetailsEnabled().IsDefaultModel )
					this.IsDetailsEnabled().SetViewContainerData( ( DocumentViewContainerId )this.ModelViewContainerId, this.ViewContainerData );
			}
			catch ( Exception )
			{				
			}
		}
	}
	#endregion -- OnContainerDataChanged --
    
    #region -- private vars --
    
    private ViewContext document;
    private DirtyTracker containerData;
    private bool openOnActivate = false;
    #endregion -- private vars --		
}
