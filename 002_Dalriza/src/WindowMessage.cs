using System.Windows.Forms;

public struct WindowMessage
{
	// Specifies the window procedure message.
	private int	msg;
	
	// Specifies a handle to the window whose window procedure receives the 
	// message.
	private System.IntPtr	hWnd;
	
	// Specifies additional information about the message.
	// The exact meaning depends on the msg member.
	private System.IntPtr	wParam;
	
	// Specifies additional information about the message.
	// The exact meaning depends on the msg member.
	private System.IntPtr	lParam;
	
	public void	CopyFrom(ref Message	message) {
		msg = message.Msg;
		hWnd = message.HWnd;
		wParam = message.WParam;
		lParam = message.LParam;
	}

	/// <summary>
	/// Specifies the window procedure message.
	/// </summary>
	public int	Msg {
		get { return msg; }
	}

	/// <summary>
	/// Specifies a handle to the window whose window procedure receives the 
	/// message.
	/// </summary>
	public System.IntPtr	HWnd {
		get { return hWnd; }
	}

	/// <summary>
	/// Specifies additional information about the message.
	/// The exact meaning depends on the Msg member.
	/// </summary>
	public System.IntPtr	WParam {
		get { return wParam; }
	}

	/// <summary>
	/// Specifies additional information about the message.
	/// The exact meaning depends on the Msg member.
	/// </summary>
	public System.IntPtr	LParam {
		get { return lParam; }
	}
}
