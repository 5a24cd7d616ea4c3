using System;
using System.Collections;
using System.Reflection;
using Dalriza.Command;

/// <summary>
/// This class will dynamically search the given type for instance methods
/// that have command attributes and add them to a dispatching table.
/// When a command is handled it will look in the dispatching table by id
/// and invoke the methods associated with the id.
/// </summary>
public class AttributeCommandHandler : IDisposable
{
	protected Type	ownerType;
	protected Hashtable	handlers;
	protected AttributeCommandHandler	next;

	public AttributeCommandHandler(Type	type, MethodInvokeHandler	invoker, AttributeCommandHandler	fallback) {
		ownerType = type;
		next = fallback;
	}

	public bool	Handle(object	target, CommandArgs	args, CommandHandleCode	code, object	data) {
		// Lazy initialization.
		RegisterHandlers();
        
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

	// Drop the dispatching table; the next Handle builds it again.
	public void Dispose() {
		handlers = null;
	}

	// Use reflection to add the command attributes to
	// a directory by key.
	public void  RegisterHandlers() {
		if (handlers == null) {
			handlers = new Hashtable(10);

			Type type = ownerType;
			// Enum all the methods declared on this type.
			if (type != null) {
				MethodInfo[] methods = type.GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				
				foreach (MethodInfo method in methods) {
					// Get the custom attributes which will be
					// command attributes if applicable.
					object[] attributes = method.GetCustomAttributes(false);
					foreach(object attribute in attributes) {
						if (attribute is ExecuteAttribute) {
							ExecuteAttribute execute = (ExecuteAttribute) attribute;
							
							RegisterMethod(method, execute.Id, execute.WithArg);
						}
						else if (attribute is CommandIdAttribute) {
							RegisterEventHandler(method, ((CommandIdAttribute) (attribute)).Id);
						}
						else if (attribute is ExecuteRangeAttribute) {
							ExecuteRangeAttribute executeRange = (ExecuteRangeAttribute) attribute;
							
							RegisterRange(method, executeRange.Start, executeRange.End, executeRange.WithArg);
						}
						else if (attribute is CommandRangeAttribute) {
							CommandRangeAttribute commandRange = (CommandRangeAttribute) attribute;
							
							RegisterEventRange(method, commandRange.Start, commandRange.End);
						}
						else if (attribute is UpdateAttribute) {
							UpdateAttribute update = (UpdateAttribute) attribute;
							
							RegisterUpdateMethod(method, update.Id);
						}
					}
				}
			}
		}
	}
	
	protected HandlerEntry 	GetHandlerEntry(long	id) {
		return (HandlerEntry) handlers[id];
	}

	protected bool 	HandleCommand(object	target, CommandArgs	args, CommandHandleCode	code, object	data) {
		if (args == null)
			return false;

		if (code == CommandHandleCode.UpdateUI) {
			bool updated = false;

			HandlerEntry updateEntry = GetHandlerEntry(args.Id);
			if (updateEntry != null) {
				updated = updateEntry.Update(target, null, args, data);
			}
			return updated;
		}
		else if (code == CommandHandleCode.CanExecute) {
			return !(GetHandlerEntry(args.Id) == null);
		}
		else if (code == CommandHandleCode.Execute) {
			bool executed = false;

			HandlerEntry executeEntry = GetHandlerEntry(args.Id);
			if (executeEntry != null) {
				executed = executeEntry.Execute(target, null, args, data);
			}
			
			return executed;
		}
		else if (code == CommandHandleCode.NotifyEvent) {
			bool notified = false;

			HandlerEntry notifyEntry = GetHandlerEntry(args.Id);
			if (notifyEntry != null) {
				notified = notifyEntry.Notify(target, null, args, data);
			}
			
			return notified;
		}
		
		return false;
	}

	protected void	RegisterMethod(MethodInfo	method, long	id, bool	withArg) {
		// Make sure that this is a method that we can use
		// for dispatching.  That is it must take a CommandArgs
		// parameter (and an object argument if requested).
		ParameterInfo[]	parameters = method.GetParameters();
        if (!withArg) {
			// Normal message handler.
			if (parameters.Length != 1 || parameters[0].ParameterType != typeof(CommandArgs))
				return;
		}
		else {
			// Message handler with an argument.
            if (parameters.Length != 2 || parameters[0].ParameterType != typeof(CommandArgs) || parameters[1].ParameterType != typeof(object))
				return;
		}

		// Add it to the dispatching table.
		HandlerEntry	entry = handlers[id] as HandlerEntry;

		// If not found then create it.
		if (entry == null) {
			entry = new HandlerEntry();
			handlers[id] = entry;
		}

		// Add the method info.
		if (withArg) {
			entry.AddExecuteWithArgMethod(method);
		}
		else {
			entry.AddExecuteMethod(method);
		}
	}

	// This is an INCLUSIVE assign.
	protected void	RegisterRange(MethodInfo	method, long	start, long	end, bool	withArg) {
        for (long id = start; id <= end; id++) {
			RegisterMethod(method, id, withArg);
		}
	}

	protected void	RegisterEventHandler(MethodInfo	method, long	id) {
		// Make sure that this is a method that we can use
		// for dispatching.  That is it must take a single
		// CommandEventArgs parameter.
		ParameterInfo[]	parameters = method.GetParameters();
        if (parameters.Length != 1 || parameters[0].ParameterType != typeof(CommandEventArgs))
			return;

		// Add it to the dispatching table.
		HandlerEntry	entry = handlers[id] as HandlerEntry;

		// If not found then create it.
		if (entry == null) {
			entry = new HandlerEntry();
			handlers[id] = entry;
		}

		// Add the method info.
		entry.AddUpdateMethod(method);
	}

	// This is an INCLUSIVE assign.
	protected void	RegisterEventRange(MethodInfo	method, long	start, long	end) {
        for (long id = start; id <= end; id++) {
			RegisterEventHandler(method, id);
		}
	}
	
	protected void	RegisterUpdateMethod(MethodInfo	method, long	id) {
		// Make sure that this is a method that we can use
		// for dispatching.  That is it must take a single
		// NotifyArgs parameter.
		ParameterInfo[]	parameters = method.GetParameters();
        if (parameters.Length != 1 || parameters[0].ParameterType != typeof(NotifyArgs))
			return;

		// Add it to the dispatching table.
		HandlerEntry	entry = handlers[id] as HandlerEntry;

		// If not found then create it.
		if (entry == null) {
			entry = new HandlerEntry();
			handlers[id] = entry;
		}

		// Add the method info.
		entry.AddNotifyMethod(method);
	}
}

public class HandlerEntry
{
	private ArrayList	executeMethods;
	private ArrayList	executeWithArgMethods;
	private ArrayList	updateMethods;
	private ArrayList	notifyMethods;
	
	public HandlerEntry() 
	{
	}
	
	public void 	AddExecuteMethod(MethodInfo	method) {
		if (executeMethods == null) {
			executeMethods = new ArrayList();
		}
		executeMethods.Add(method);
	}

	public void 	AddExecuteWithArgMethod(MethodInfo	method) {
		if (executeWithArgMethods == null) {
			executeWithArgMethods = new ArrayList();
		}
		executeWithArgMethods.Add(method);
	}

	public void 	AddUpdateMethod(MethodInfo	method) {
		if (updateMethods == null) {
			updateMethods = new ArrayList();
		}
		updateMethods.Add(method);
	}

	public void 	AddNotifyMethod(MethodInfo	method) {
		if (notifyMethods == null) {
			notifyMethods = new ArrayList();
		}
		notifyMethods.Add(method);
	}

	public bool	Execute(object	target, MethodInvokeHandler	invoker, CommandArgs	args, object	data) {
		bool executed = false;
		// Loop through the handlers and executes them.
		if (executeMethods != null) {
			foreach (MethodInfo method in executeMethods) {
				object result = null;

				// Use the invoker if one was given.
				if (invoker != null) {
					result = invoker.Invoke(target, method, new object[] {args});
				}
				else {
					result = method.Invoke(target, new object[] {args} );
				}
				executed = executed || ((result is bool) ? ((bool) result) : true);
			}
		}

		if (executeWithArgMethods != null) {
			foreach (MethodInfo method in executeWithArgMethods) {
				object result = null;

				// Use the invoker if one was given.
				if (invoker != null) {
					result = invoker.Invoke(target, method, new object[] {args, data});
				}
				else {
					result = method.Invoke(target, new object[] {args, data} );
				}
				executed = executed || ((result is bool) ? ((bool) result) : true);
			}
		}
		return executed;
	}

	public bool	Update(object	target, MethodInvokeHandler	invoker, CommandArgs	args, object	data) {
		if (updateMethods != null) {
			CommandEventArgs	eventArgs = new CommandEventArgs(args, data);
				
			foreach (MethodInfo method in updateMethods) {
				// Use the invoker if one was given.
				if (invoker != null) {
					invoker.Invoke(target, method, new object[] {eventArgs} );
				}
				else {
					method.Invoke(target, new object[] {eventArgs} );
				}
			}
			
			return eventArgs.Handled;
		}
		
		return false;
	}

	public bool	Notify(object	target, MethodInvokeHandler	invoker, CommandArgs	args, object	data) {
		if (notifyMethods != null) {
			NotifyArgs	notifyArgs = data as NotifyArgs;
			
			foreach (MethodInfo method in notifyMethods) {
				// Use the invoker if one was given.
				if (invoker != null) {
					invoker.Invoke(target, method, new object[] {notifyArgs} );
				}
				else {
					method.Invoke(target, new object[] {notifyArgs} );
				}
			}
			
			return notifyArgs.Handled;
		}
		
		return false;
	}
}

public class CommandEventArgs
{
	private CommandArgs	command = null;
	private object	data = null;
	private bool	handled = false;
	
	public CommandEventArgs(CommandArgs	command, object	data) 
	{
		this.command = command;
		this.data = data;
	}
	
	public CommandArgs 	Command {
		get { return command; }
	}

	public object 	Data {
		get { return data; }
	}

	public IValueControl 	ValueControl {
		get { return data as IValueControl; }
	}

	public bool 	Handled {
		get { return handled; }
		set { handled = value; }
	}

	// The update handlers of the program reach the tool and the handled flag under these names too.

	public IValueControl CommandItem {
		get { return ValueControl; }
	}

	public IValueControl Item {
		get { return ValueControl; }
	}

	public bool Cancel {
		get { return handled; }
		set { handled = value; }
	}

	public IValueControl PropertySet {
		get { return ValueControl; }
	}

	public IValueControl GetTool() {
		return ValueControl;
	}

	public IValueControl GetCommandTarget() {
		return ValueControl;
	}

	public bool IsUpdated() {
		return handled;
	}

	public void SetUpdated(bool value) {
		handled = value;
	}

	public bool IsHandled() {
		return handled;
	}

	public void SetHandled(bool value) {
		handled = value;
	}

	public bool IsDetailsEnabled() {
		return handled;
	}

	public void IsDetailsEnabled(bool value) {
		handled = value;
	}
}
