/*
 * Opens a fixed ordering web page with the system's URL handler, then exits.
 */
using System;

namespace BuyNowLauncher
{
	class BuyNowLauncher
	{
		[STAThread]
		static void Main(string[] args)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/achieve/orders.htm?source=bnsm");
		}
	}
}
