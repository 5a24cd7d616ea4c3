using System;
using System.Collections;
using Dalriza.Command;

/// <summary>
/// Command handler that accepts delegate-based command messages.
/// The object is used by calling Handle with the command for
/// processing of the message.
/// </summary>
public class CommandHandler
{
	protected Type	handlerType;
	protected Hashtable	handlers;
	protected CommandHandler	next;
	protected IHandlerRegistrar	initializer;

	public CommandHandler(IHandlerRegistrar	registrar, Type	type, CommandHandler	fallback) {
		initializer = registrar;
		handlerType = type;
		next = fallback;
	}

	// Process a command for this object.
	public bool	Handle(object	target, CommandArgs	args, CommandHandleCode	code, object	data) {

		this.EnsureInitialized();

		// Let's see if we can fire one of our own handlers.
		bool handled = HandleCommand(target,args,code,data);

		// See if successful.
		if (!handled && next != null) {
			// We failed to find a dispatching entry our
			// self so lets have our fall back do it.
			handled = next.Handle(target,args,code,data);
		}
		return handled;
	}

	// Create the dispatching table and let the registrar
	// fill it on first use.
	public void  EnsureInitialized() {
		if (handlers == null) {
			handlers = new Hashtable(10);
			// Invoke the callback method.
			if (initializer != null) {
				initializer.Invoke(this);
			}
		}
	}

	// Add a delegate to the command that references a target.  (This does not "clone"
	// the delegate caller)
	public void	AddExecuteHandler(ExecuteHandler	handler, long	id) {
		// Add it to the dispatching table.
		DelegateHandlerEntry	entry = (DelegateHandlerEntry) handlers[id];

		// If not found then create it.
		if (entry == null) {
			entry = new DelegateHandlerEntry();
			handlers[id] = entry;
		}

		// Add the delegate.
		entry.AddExecuteHandler(handler);
	}

	// Add a delegate to the command that references a target.  (This does not "clone"
	// the delegate caller)
	public void	AddUpdateHandler(UpdateHandler	handler, long	id) {
		// Add it to the dispatching table.
		DelegateHandlerEntry	entry = (DelegateHandlerEntry) handlers[id];

		// If not found then create it.
		if (entry == null) {
			entry = new DelegateHandlerEntry();
			handlers[id] = entry;
		}

		// Add the delegate.
		entry.AddUpdateHandler(handler);
	}

	// Add a delegate to the command that references a target.  (This does not "clone"
	// the delegate caller)
	public void	AddNotifyHandler(NotifyHandler	handler, long	id) {
		// Add it to the dispatching table.
		DelegateHandlerEntry	entry = (DelegateHandlerEntry) handlers[id];

		// If not found then create it.
		if (entry == null) {
			entry = new DelegateHandlerEntry();
			handlers[id] = entry;
		}

		// Add the delegate.
		entry.AddNotifyHandler(handler);
	}
	
	protected DelegateHandlerEntry 	GetEntry(long	id) {
		return (DelegateHandlerEntry) handlers[id];
	}

	protected bool 	HandleCommand(object	target, CommandArgs	args, CommandHandleCode	code, object	data) {
		if (args == null)
			return false;

		if (code == CommandHandleCode.UpdateUI) {
			bool updated = false;

			DelegateHandlerEntry updateEntry = GetEntry(args.Id);
			if (updateEntry != null) {
				updated = updateEntry.Update(target, args, data);
			}
			return updated;
		}
		else if (code == CommandHandleCode.CanExecute) {
			return !(GetEntry(args.Id) == null);
		}
		else if (code == CommandHandleCode.Execute) {
			bool executed = false;

			DelegateHandlerEntry executeEntry = GetEntry(args.Id);
			if (executeEntry != null) {
				executed = executeEntry.Execute(target, args, data);
			}
			
			return executed;
		}
		else if (code == CommandHandleCode.NotifyEvent) {
			bool notified = false;

			DelegateHandlerEntry notifyEntry = GetEntry(args.Id);
			if (notifyEntry != null) {
				notified = notifyEntry.Notify(target, args, data);
			}
			
			return notified;
		}
		
		return false;
	}
}

// Represents an object that dispatches commands to a given object.
public class DelegateHandlerEntry
{
	private ArrayList	executeHandlers;
	private ArrayList	executeWithArgsHandlers;
	private ArrayList	updateHandlers;
	private ArrayList	notifyHandlers;

	public DelegateHandlerEntry() 
	{
	}

	// Add an execute delegate to the list of handlers.
	public void	AddExecuteHandler(ExecuteHandler	handler) {
		if (executeHandlers == null) {
			executeHandlers = new ArrayList();
		}
		executeHandlers.Add(handler);
	}

	// Add an execute with arguments delegate to the list of handlers.
	public void	AddExecuteWithArgsHandler(ExecuteWithArgsHandler	handler) {
		if (executeWithArgsHandlers == null) {
			executeWithArgsHandlers = new ArrayList();
		}
		executeWithArgsHandlers.Add(handler);
	}

	// Add an update UI delegate to the list of handlers.
	public void	AddUpdateHandler(UpdateHandler	handler) {
		if (updateHandlers == null) {
			updateHandlers = new ArrayList();
		}
		updateHandlers.Add(handler);
	}

	// Add a notify delegate to the list of handlers.
	public void	AddNotifyHandler(NotifyHandler	handler) {
		if (this.notifyHandlers == null) {
			this.notifyHandlers = new ArrayList();
		}
		this.notifyHandlers.Add(handler);
	}

	// Dispatch the command.
	public bool	Execute(object	target, CommandArgs	args, object	data) {
		bool executed = false;

		// Loop through the handlers and executes them.
		if (executeHandlers != null) {
			foreach (ExecuteHandler handler in executeHandlers) {
				executed = true;		
				handler.Invoke(target, args);
			}
		}			
		if (executeWithArgsHandlers != null) {
			foreach (ExecuteWithArgsHandler handler in executeWithArgsHandlers) {
				bool result = handler.Invoke(target, args, data);
				executed = executed || result;
			}
		}			
		return executed;
	}

	// Dispatch the command.
	public bool	Update(object	target, CommandArgs	args, object	data) {
		if (updateHandlers != null) {
			CommandEventArgs	eventArgs = new CommandEventArgs(args, data);
				
			foreach (UpdateHandler handler in updateHandlers) {
				handler.Invoke(target, eventArgs);
			}
			
			return eventArgs.Handled;
		}
		
		return false;
	}

	// Dispatch the command.
	public bool	Notify(object	target, CommandArgs	args, object	data) {
		if (this.notifyHandlers != null) {
			NotifyArgs	notifyArgs = data as NotifyArgs;
			
			foreach (NotifyHandler handler in this.notifyHandlers) {
				handler.Invoke(target, notifyArgs);
			}
			
			return notifyArgs.Handled;
		}
		
		return false;
	}
}
