using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// The program's end of the handheld sync: while enabled it listens on the loopback port of its
/// service id for the sync service of the handheld's desktop software. Each request line is
/// handed to the registered handlers on the thread that made the server (the dialog's), and
/// their answer goes back as one line; a request nobody answers gets an empty line.
/// </summary>
public class ActiveSyncServer
{
	/// <summary>The loopback port the sync service connects to.</summary>
	public const int SyncServiceId = 47811;

	private readonly string name;
	private readonly int port;
	private readonly SynchronizationContext owner;
	private TcpListener listener;
	private ObjectEventHandler handlers;

	public ActiveSyncServer(string name, int serviceId)
	{
		this.name = name;
		this.port = serviceId;
		this.owner = SynchronizationContext.Current;
	}

	public string Name
	{
		get { return name; }
	}

	/// <summary>Adds a handler of the requests.</summary>
	public void ActiveSyncMessageReceived(ObjectEventHandler handler)
	{
		handlers += handler;
	}

	/// <summary>Removes a handler of the requests.</summary>
	public void ActiveSyncMessageReceived2(ObjectEventHandler handler)
	{
		handlers -= handler;
	}

	/// <summary>Whether the server listens; switching it off closes the port.</summary>
	public bool Enabled
	{
		get { return listener != null; }
		set
		{
			if (value == Enabled)
				return;
			if (value)
			{
				listener = new TcpListener(IPAddress.Loopback, port);
				listener.Start();
				Thread thread = new Thread(Listen);
				thread.IsBackground = true;
				thread.Start(listener);
			}
			else
			{
				listener.Stop();
				listener = null;
			}
		}
	}

	/// <summary>Hands a request to the handlers and returns their answer (null when none answers).</summary>
	public ActiveSyncMessage Dispatch(ActiveSyncMessage request)
	{
		ActiveSyncMessageEventArgs e = new ActiveSyncMessageEventArgs(request);
		ObjectEventHandler h = handlers;
		if (h != null)
		{
			if (owner != null)
				owner.Send(delegate { h(this, e); }, null);
			else
				h(this, e);
		}
		return e.Response;
	}

	private void Listen(object state)
	{
		TcpListener l = (TcpListener) state;
		try
		{
			while (true)
			{
				using (TcpClient client = l.AcceptTcpClient())
				using (NetworkStream stream = client.GetStream())
				try
				{
					StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
					StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						ActiveSyncMessage request = ActiveSyncMessage.FromLine(line);
						ActiveSyncMessage response = request != null ? Dispatch(request) : null;
						writer.WriteLine(response != null ? response.ToLine() : string.Empty);
						writer.Flush();
					}
				}
				catch (IOException)
				{
					// the service went away; wait for the next one
				}
			}
		}
		catch (SocketException)
		{
			// the listener was stopped
		}
		catch (ObjectDisposedException)
		{
		}
	}
}
