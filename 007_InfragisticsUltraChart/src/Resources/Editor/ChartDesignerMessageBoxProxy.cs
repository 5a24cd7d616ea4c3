namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// This class is a reflection consumer or proxy class for the MessageBox class in the UltraChart.Design assembly.
	/// </summary>
	internal class ChartDesignerMessageBoxProxy : ProxyBase
	{
		/// <summary>
		/// The base class resolves the named type in the given assembly and keeps the created
		/// instance in m_Instance; every call below goes through that instance by reflection.
		/// </summary>
		public ChartDesignerMessageBoxProxy(string assemblyName)
			: base(assemblyName, "Infragistics.UltraChart.Design.MessageBox")
		{
			
		}
		/// <summary>
		/// This method invokes the MessageBoxYesNo method in the UltraChart.Design assembly
		/// </summary>
		public bool MessageBoxYesNo(string message, string caption)
		{
			// The cast assumes the designer method returns a bool; any other return type fails
			// here with an InvalidCastException.
			return (bool)m_Instance.GetType().InvokeMember("MessageBoxYesNo",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { message, caption });
		}
		/// <summary>
		/// This method invokes the MessageBoxShow method in the UltraChart.Design assembly.
		/// </summary>
		public void MessageBoxShow(string message, string caption)
		{
			// Any return value from the designer method is discarded.
			m_Instance.GetType().InvokeMember("MessageBoxShow",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { message, caption });
		}
	}
}
