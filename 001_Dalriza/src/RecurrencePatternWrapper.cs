/*
 * Holds one Outlook RecurrencePattern COM object and releases it once, through either Dispose or
 * the finalizer, after which RecurrencePattern and Value both return null. The ExceptionsWrapper
 * property reads the pattern's Exceptions collection and creates a new ExceptionsWrapper on every
 * access, so each call yields a separate disposable wrapper.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Outlook;

public class RecurrencePatternWrapper : IDisposable
{
	private RecurrencePattern recurrencePattern;
    private bool disposed = false;
	public RecurrencePatternWrapper(RecurrencePattern pattern)
	{
		recurrencePattern = pattern;
	}
	~RecurrencePatternWrapper()
	{
		Dispose(false);
	}
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
    	if (!disposed)
    	{
    		try
    		{
    			if (recurrencePattern != null)
    			{
    				Marshal.ReleaseComObject(recurrencePattern);
    				recurrencePattern = null;
    			}
    
    		}
    		catch (System.Exception)
    		{}
    
    	}	
    	disposed = true;
	}
	public bool IsDisposed
	{
		get
		{
    		return disposed;
		}
	}
	public RecurrencePattern RecurrencePattern
	{
		get
		{
    		return recurrencePattern;
		}
	}
	/// <summary>The wrapped pattern (RecurrencePattern).</summary>
	public RecurrencePattern Value
	{
		get { return recurrencePattern; }
	}

	public ExceptionsWrapper ExceptionsWrapper
	{
		get
		{
		    if (recurrencePattern != null)
		    {
		    	Exceptions exceptions = recurrencePattern.Exceptions;
		    	if (exceptions != null)
		    	{
			        return new ExceptionsWrapper(exceptions);
		    	}
		    }
			// Reached when the pattern was already released or Outlook returned no Exceptions
			// collection.
			return null;
		}
	}
}
