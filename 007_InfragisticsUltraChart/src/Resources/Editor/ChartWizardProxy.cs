using System;
using System.ComponentModel;
using System.Reflection;
namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>
	/// This class is a reflection consumer or proxy class for the ChartWizard class in the UltraChart.Design assembly.
	/// </summary>
	public class ChartWizardProxy : ProxyBase
	{
		/// <summary>
		/// The class name is fixed; only the assembly that contains it varies.
		/// </summary>
		public ChartWizardProxy(string ChartWizardAssemblyName)
			:base(ChartWizardAssemblyName, "Infragistics.UltraChart.Design.ChartWizard")
		{	
		}
		/// <summary>
		/// This method invokes the ShowDialog or ShowDialogOutOfBox method of the ChartWizard within the UltraChart.Design assembly.
		/// </summary>
		public void ShowDialog(object component, bool outOfBox)
		{
			// The out-of-box path binds by name through InvokeMember. The other path binds through
			// the typed IComponent overload below.
			if (outOfBox)
			{
				m_Instance.GetType().InvokeMember("ShowDialogOutOfBox", BindingFlags.InvokeMethod, null, m_Instance, new object[] { component });
			}
			else
			{
				ShowDialog(component);
			}
		}
		/// <summary>
		/// This method invokes the ShowDialog method of the ChartWizard within the UltraChart.Design assembly.
		/// </summary>
		public void ShowDialog(object component)
		{
			// Binding to the IComponent overload avoids ambiguity if ShowDialog is overloaded. If
			// that overload is absent, GetMethod returns null and the call throws.
			m_Instance.GetType().GetMethod("ShowDialog", new Type[] { typeof(IComponent) }).Invoke(m_Instance, new object[] { component });
		}
		/// <summary>
		/// This method gets or sets the proxied Component property on the UltraChart.Design.ChartWizard class.
		/// </summary>
		public object Component
		{
			get
			{
				// The result is returned untyped, exactly as the designer property supplies it.
				return (object)m_Instance.GetType().InvokeMember("Component", BindingFlags.GetProperty, null, m_Instance, null);
			}
			set
			{
				m_Instance.GetType().InvokeMember("Component", BindingFlags.SetProperty, null, m_Instance, new object[] { value });
			}
		}
	}
}
