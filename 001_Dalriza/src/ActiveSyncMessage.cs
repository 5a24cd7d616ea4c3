using System;
using System.Text;

/// <summary>
/// A request of the handheld's sync service, or the program's answer to it: a sequence number
/// that names the kind of request and a text payload. On the wire a message is one line: the
/// sequence, a tab and the payload in base 64.
/// </summary>
public class ActiveSyncMessage
{
	private int sequence;
	private string payload = string.Empty;

	public ActiveSyncMessage(int sequence, string payload)
	{
		this.sequence = sequence;
		this.payload = payload ?? string.Empty;
	}

	public int Sequence
	{
		get { return sequence; }
	}

	public string Payload
	{
		get { return payload; }
		set { payload = value ?? string.Empty; }
	}

	/// <summary>A new message of the same sequence and payload (the start of an answer).</summary>
	public static ActiveSyncMessage CopyMessage(ActiveSyncMessage message)
	{
		return message == null ? null : new ActiveSyncMessage(message.sequence, message.payload);
	}

	public string ToLine()
	{
		return sequence + "\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes(payload));
	}

	/// <summary>The message of a line written by ToLine; null for a line that is no message.</summary>
	public static ActiveSyncMessage FromLine(string line)
	{
		int tab = line == null ? -1 : line.IndexOf('\t');
		int seq;
		if (tab < 0 || !int.TryParse(line.Substring(0, tab), out seq))
			return null;
		try
		{
			return new ActiveSyncMessage(seq, Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(tab + 1))));
		}
		catch (FormatException)
		{
			return null;
		}
	}

	public override string ToString()
	{
		return sequence + ": " + payload;
	}
}

/// <summary>A request of the sync service; the handler puts its answer in Response.</summary>
public class ActiveSyncMessageEventArgs : EventArgs
{
	private readonly ActiveSyncMessage request;

	public ActiveSyncMessageEventArgs(ActiveSyncMessage request)
	{
		this.request = request;
	}

	public ActiveSyncMessage Request
	{
		get { return request; }
	}

	public ActiveSyncMessage Response { get; set; }
}
