/*
 * Frees the components container when disposing with a true flag, then always passes the call to
 * the base class.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

public partial class LinkClickHandler: Forms2.DisposableBase
{
	protected override void Dispose(bool on) {
		if(on && components != null) {
			components.Dispose();
		}
		// Base cleanup runs whatever the flag is.
		base.Dispose(on);
	}
}
