using System;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// This class is a reflection consumer or proxy class for the ChartDesignerDialog class in the UltraChart.Design assembly.
	/// </summary>
	public class ChartDesignerDialogProxy : ProxyBase
	{
		/// <summary>
		/// Passing null as the constructor-or-method name lets the base use a constructor matched
		/// by the given types and parameters.
		/// </summary>
		public ChartDesignerDialogProxy(string assemblyName, Type[] types, object[] parameters)
			: base(assemblyName, "Infragistics.UltraChart.Design.ChartDesignerDialog", null, types, parameters)
		{
		}
		/// <summary>
		/// This method invokes the ShowDialog method of the ChartDesignerDialog in the UltraChart.Design assembly.
		/// </summary>
		public object ShowDialog()
		{
			// The dialog result is returned untyped; callers must cast it, for example to
			// DialogResult.
			return m_Instance.GetType().InvokeMember("ShowDialog",
				System.Reflection.BindingFlags.InvokeMethod, null, m_Instance, new object[] { });
		}
	}
}
