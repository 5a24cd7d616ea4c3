using System;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinToolbars;

/// <summary>
/// This class is a translator for commands that are associated with tools on a toolbar.
/// It is essencially a wrapper around mapping tool keys to message id's so simplify the
/// use of UI commands in the handler..
/// </summary>
public class ToolbarTranslator
{
	private Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler	processingTool;
	private Type	targetType;
	private bool	continueOnError = true;
	private bool	rethrowErrors = false;
	
	public ToolbarTranslator(
		Type	type,
		bool	continueOnError,
		bool	rethrowErrors) {
		targetType = type;
		this.continueOnError = continueOnError;
		this.rethrowErrors = rethrowErrors;
	}

	// The following method translates the key for the tool into the correct constant
	// so it can be processed by the command handler.
	protected virtual bool 	TranslateTool(ToolBase	tool, out long	id) {
		// Initialize.
		id = -1L;

		// Initialize the event.
		CancelableToolEventArgs eventArgs = new CancelableToolEventArgs(tool);        
		eventArgs.Cancel = false;
    
		// Allow the event to be handled.
		OnProcessingTool(eventArgs);        
    
		// Just return if it was cancelled.
		if (eventArgs.Cancel)
			return false;

		// Try to convert the tool's key to an command id.
		try {
			object value = EnumNames.GetValue(targetType, tool.Key);
			id = (long) value;
			return true;
		}
		catch {
			// Since the object could not be translated to
			// an ID and the caller wants us to throw,
			// rethrow the exception and make them deal with it.
			if (rethrowErrors) {
				throw;
			}
		}

		// We failed to convert the data.
		return false;
	}

	// The event will let the user customize the processing of the key
	// before setting off the message into the application.
	public event Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler
		ProcessingTool{
	    [MethodImpl(MethodImplOptions.Synchronized)]
	    add {processingTool += value;}
	    [MethodImpl(MethodImplOptions.Synchronized)]
	    remove {processingTool -= value;}		
	}

	// This method lets the user handle the tool coming in and decide whether or
	// not they would like to route a tool.
	protected virtual void 	OnProcessingTool(Infragistics.Win.UltraWinToolbars.CancelableToolEventArgs	eventArgs) {
		// Let the subscribers cancel the processing of the tool.
		if (processingTool != null) {
			processingTool(this, eventArgs);
		}

		// Let the tool type decide as well.
		bool process = !eventArgs.Cancel;

		ProcessTool(eventArgs.Tool, ref process);

		eventArgs.Cancel = !process;
	}
	
	protected virtual void 	ProcessTool(ToolBase	tool, ref bool	process) {
		if (process) {
			// Check to see if this is an instance in which we want to process
			// the message based on the type of tool.
			if (tool is ButtonTool || tool is ListTool || tool is StateButtonTool) {
				process = true;
				return;
			}
			process = false;
		}
	}
			
	#region Accessor methods.

	public ToolbarHelpers.TranslateToolDelegate 	TranslateToolHandler {get {return new ToolbarHelpers.TranslateToolDelegate(TranslateTool);}}
	public Type 	TargetType {get {return targetType;} set {targetType = value;}}
	public bool 	ContinueOnError {get {return continueOnError;} set {continueOnError = value;}}
	public bool 	RethrowErrors {get {return rethrowErrors;} set {rethrowErrors = value;}}
	#endregion
}
