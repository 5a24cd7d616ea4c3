/*
 * Holds one Outlook Exceptions COM object and releases it once, through either Dispose or the
 * finalizer, after which the Exceptions property returns null.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Office.Interop.Outlook;

public class ExceptionsWrapper : IDisposable
{
	private Exceptions exceptions;
	private bool disposed = false;
	public ExceptionsWrapper(Exceptions exceptions)
	{
		this.exceptions = exceptions;
	}
	~ExceptionsWrapper()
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
				if (exceptions != null)
				{
					Marshal.ReleaseComObject(exceptions);
					exceptions = null;
				}

			}
			catch (System.Exception)
			{}

		}	
		// Set even when the release throws, so a failed release is never retried by later Dispose
		// calls or the finalizer.
		disposed = true;
		
	}
	public bool IsDisposed
	{
		get
		{
			return disposed;
		}
	}
	public Exceptions Exceptions
	{
		get
		{
			return exceptions;
		}
	}
}
